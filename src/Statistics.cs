using UnityEngine;

/// <summary>
/// The stars, saved across runs, and the hearts left in the round.
/// </summary>
public class Statistics : MonoBehaviour {
	/// <summary>
	/// The hearts a round starts with, set by the scene; at least 1.
	/// </summary>
	public int HeartStart = 3;
	public int HeartCount;
	
	// Use this for initialization
	void Start () {
		HeartCount = HeartStart;
	}
	
	public static void StarsAdd(int stars)
	{
		PlayerPrefs.SetInt("Stars",PlayerPrefs.GetInt("Stars") + stars);
	}
}
