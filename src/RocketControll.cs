/*
 * Turns this object about its Z axis toward the object named Birds, at up to 60 degrees per
 * second. Each frame LookAtSpeed aims the helper transform LookAtPlayer straight at the target. It
 * compares that transform's local Z angle with this object's own and steps along the shorter arc.
 */
using UnityEngine;

public class RocketControll : MonoBehaviour {
    public Transform Player;
    public Transform LookAtPlayer;

    public float roznica;
    // Use this for initialization
    void Start () {
        // The target is looked up by name on start, replacing any value set in the inspector; a
        // scene object named Birds must exist.
        Player = GameObject.Find("Birds").transform;
    }
	
	// Update is called once per frame
	void Update () {
        LookAtSpeed(gameObject.transform, LookAtPlayer, Player.position, 60);
    }
    void LookAtSpeed(Transform RotationObject, Transform Direction, Vector3 LookAt ,float Speed)
    {

        Direction.LookAt(LookAt);
        Debug.DrawLine(RotationObject.position, LookAt, Color.blue);

        float RLeft = 0;
        float RRight = 0;

        // Example: target 30 and own 350 give -320, so RLeft = 360 - 320 = 40 and RRight = 320.
        // The 40-degree positive turn is chosen.
        if(Direction.localRotation.eulerAngles.z - RotationObject.localRotation.eulerAngles.z > 0)
        {
            RLeft = Direction.localRotation.eulerAngles.z - RotationObject.localRotation.eulerAngles.z;
            RRight = 360 - RLeft;
        }
        else
        {
            RLeft = 360 - (RotationObject.localRotation.eulerAngles.z - Direction.localRotation.eulerAngles.z);
            RRight = 360 - RLeft;
        }

        Debug.Log("L: " + RRight + "R: " + RLeft);
        // Casting to int truncates the difference, so turning stops once the two angles are less
        // than one degree apart.
        if ((int)(Direction.localRotation.eulerAngles.z - RotationObject.localRotation.eulerAngles.z) != 0)
        {
            if(RLeft < RRight)
            {
                RotationObject.Rotate(new Vector3(0, 0, Speed * Time.deltaTime));
            }
            else
            {
                RotationObject.Rotate(new Vector3(0, 0, -Speed * Time.deltaTime));
            }
        }
    }

    
}
