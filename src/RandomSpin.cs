/*
 * Gives the Rigidbody a random spin on Start: each axis is drawn between the min and max angular
 * velocity and its sign is flipped with even odds. Pause zeroes the spin and Resume restores the
 * same stored vector.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody))]
public class RandomSpin : MonoBehaviour {

	[HideInInspector]
	public float minAngularVelocity;
	[HideInInspector]
	public float maxAngularVelocity;
	private Vector3 randomAngularVelocity;

	void Start () {
		// User must preset these values
		float lowerLimit =  minAngularVelocity;
		if (lowerLimit < 0.0f) {
			lowerLimit = 0.0f;
		}
				
		randomAngularVelocity.x = Random.Range (minAngularVelocity, maxAngularVelocity);
		randomAngularVelocity.y = Random.Range (minAngularVelocity, maxAngularVelocity);
		randomAngularVelocity.z = Random.Range (minAngularVelocity, maxAngularVelocity);
		
		
		if (Random.value < 0.5f) 
			randomAngularVelocity.x *= -1.0f;
		if (Random.value < 0.5f) 
			randomAngularVelocity.y *= -1.0f;
		if (Random.value < 0.5f) 
			randomAngularVelocity.z *= -1.0f;
		
		GetComponent <Rigidbody>().angularVelocity = randomAngularVelocity;
	}

	public void Pause() {
		GetComponent <Rigidbody>().angularVelocity = Vector3.zero; 
	}
	
	public void Resume() {
		// Resume reapplies the value chosen in Start, replacing any spin physics has produced
		// since.
		GetComponent <Rigidbody>().angularVelocity = randomAngularVelocity;
	}
}
