/// <summary>
/// Tutorial panel: opens and closes like Options.
/// </summary>
public class Tutorial : Panel {
}
