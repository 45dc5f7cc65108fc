using UnityEngine;

/// <summary>
/// The bird: flies on along x while a round runs.
/// </summary>
public class BirdControll : MonoBehaviour {
	public Animator animatorBird;
	public MenuManager MenuManager;
	public float Speed = 3.0f;
	
	// Update is called once per frame
	void Update () {
		if(!MenuManager.GameStop)
		{
			transform.position += new Vector3(Speed * Time.deltaTime, 0, 0);
		}
	}
}
