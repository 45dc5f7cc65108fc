using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Statistics panel: opens and closes like Options, and shows the rounds played, the best result
/// and the stars saved.
/// </summary>
public class TableStatistics : Panel {
	public List<Text> GUIT;
	
	protected override void Update () {
		base.Update();
		
		if(animWindowOn)
		{
			GUIT[0].text = "" + PlayerPrefs.GetInt("NumberRound");
			GUIT[1].text = "" + PlayerPrefs.GetInt("BestResult");
			GUIT[2].text = "" + PlayerPrefs.GetInt("Stars");
		}
	}
}
