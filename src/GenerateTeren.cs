using UnityEngine;

/// <summary>
/// Keeps the level going ahead of the bird: a terrain piece every 16.57 along x, and an obstacle
/// before each new piece.
/// </summary>
public class GenerateTeren : MonoBehaviour {
	public GameObject Terrain;
	public GameObject Obstacle;
	
	public int IdTerrain = 1;
	public int IdObstacle = 1;
	public float AddPositionX;
	
	// Update is called once per frame
	void Update () {
		// The last piece stands at 16.57 + AddPositionX (LoadLevel places Terrain (1) at 16.57 with
		// AddPositionX 0); once the bird reaches it, the next piece is placed 16.57 further on, with
		// an obstacle between, as LoadLevel places one at 9 between the first two.
		if(transform.position.x >= 16.57f + AddPositionX)
		{
			AddPositionX += 16.57f;
			
			Instantiate(Terrain, new Vector3(16.57f + AddPositionX, 0, 0), new Quaternion(0, 0, 0, 0));
			IdTerrain += 1;
			
			Instantiate(Obstacle, new Vector3(9 + AddPositionX, 2.5f, 0), new Quaternion(0, 0, 0, 0));
			IdObstacle += 1;
		}
	}
}
