/*
 * Scores each touched object tagged Point once: adds a point and a star, shows the count, then
 * destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointManager : MonoBehaviour {
	
	public Text PointText;
	public int Points;
	
	
	void OnTriggerEnter2D(Collider2D other)
    {
		if(other.gameObject.tag == "Point")
		{
			Points += 1;
			
			PointText.text = "" + Points;
			
			Statistics.StarsAdd(1);
			
			Destroy(other.gameObject);
		}
    }
}
