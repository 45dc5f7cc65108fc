using UnityEngine;

public class CameraFollow : MonoBehaviour {

    public Transform target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
        // Runs in LateUpdate so the bird has already moved this frame; only x follows, height and
        // depth stay fixed.
        transform.position = new Vector3(target.position.x, transform.position.y, transform.position.z);
    }
}
