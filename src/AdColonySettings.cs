/*
 * On Start, creates a GameObject named Main with an AdColonyConFig component and initializes it
 * with the version, Android app and zone ids and gif flag.
 */
using UnityEngine;


[System.Serializable]
public class OnV4VCResultData
{
    public string Name;
    public bool Success;
    public int Amount;
}

public class AdColonySettings : MonoBehaviour
{
    public string version;

    public string iOS_appId;
    public string iOS_zoneId1;
    public string Android_appId;
    public string Android_zoneId1;

    public bool gifs; // false = gifs disabled; true = gifs enabled
	
	void Start ()
    {
        // The name lookup keeps a second settings object from creating another Main.
        if (GameObject.Find("Main") == null)
        {
            GameObject AndroidconFigGameObject = new GameObject("Main");
            AdColonyConFig script = AndroidconFigGameObject.AddComponent<AdColonyConFig>();
            script.name = "Main";
            script.Initialize(version, Android_appId, Android_zoneId1, gifs);
        }
    }
}
