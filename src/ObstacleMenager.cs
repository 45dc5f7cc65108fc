/*
 * Handles what happens when this object hits a kill obstacle. The trigger callback raises animKill
 * and, while more than one heart is left, switches off that obstacle's colliders. Update then runs
 * AnimKill once per frame through four stages kept in etap_AnimKill: fade GUIG[0] in, take a
 * heart, fade it out, clear the flag. Losing the last heart stops the game, saves the best score
 * and calls LoadLevel, which rebuilds the starting scene and resets other components on this
 * object.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class ObstacleMenager : MonoBehaviour {

    public Text Record;
    public MenuManager MenuManager;
    public PointManager PointManager; 
    public Statistics Statistics;
    public List<Graphic> GUIG;
    public bool animKill;
    /// <summary>
    /// Stage of AnimKill, 0 to 3. It returns to 0 only in stage 3, so raising animKill again
    /// mid-sequence carries on from the current stage instead of restarting.
    /// </summary>
    int etap_AnimKill = 0;
    public List<GameObject> GameObjectReload;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(animKill == true)
        {
            AnimKill();
        }
	}

    void AnimKill()
    {
        // Alpha rises by 9 per second, so a fade from 0 takes about 0.11 s. At 60 fps each frame
        // adds roughly 0.15, and about seven frames reach 1. The color is then snapped to opaque
        // white, which also resets its RGB.
        if(etap_AnimKill == 0)
        {
            GUIG[0].color += new Color(0, 0, 0, 9 * Time.deltaTime);
            if (GUIG[0].color.a >= 1)
            {
                GUIG[0].color = new Color(1, 1, 1, 1);
                etap_AnimKill = 1;
            }
        }
        else if(etap_AnimKill == 1)
        {
            // The heart is taken once, in the single frame spent in stage 1. With one heart left
            // the count drops to 0 and the run ends; any other count is just decremented.
            if(Statistics.HeartCount == 1)
            {
                Statistics.HeartCount -= 1;
                MenuManager.GameStop = true;
                // PlayerPrefs.GetInt returns 0 when BestResult was never saved, so any positive
                // score on a first run is a record; an equal score is not.
                if (PointManager.Points > PlayerPrefs.GetInt("BestResult"))
                {
                    Record.text = "NEW RECORD: " + PointManager.Points;
                    PlayerPrefs.SetInt("BestResult", PointManager.Points);
                }
                else
                {
                    Record.text = "RESULT: " + PointManager.Points;
                }

                LoadLevel();
            }
            else
            {
                Statistics.HeartCount -= 1;
            }
            etap_AnimKill = 2;
        }
        else if(etap_AnimKill == 2)
        {
            // Mirror of stage 0: alpha falls by 9 per second and is snapped to transparent white
            // at 0.
            GUIG[0].color -= new Color(0, 0, 0, 9 * Time.deltaTime);
            if (GUIG[0].color.a <= 0)
            {
                GUIG[0].color = new Color(1, 1, 1, 0);
                etap_AnimKill = 3;
            }
        }
        else if(etap_AnimKill == 3)
        {
            etap_AnimKill = 0;
            animKill = false;
        }
    }

    /// <summary>
    /// Restores the starting layout: destroys objects tagged ObjectDelete, spawns GameObjectReload
    /// entries 0 to 2, and moves the existing entries 3 and 4 back to fixed positions. It then
    /// resets counters and UI. It needs GenerateTeren, PointManager and BirdControll on this same
    /// object, and objects named Menu and Canvas in the scene.
    /// </summary>
    void LoadLevel()
    {
        foreach (GameObject destroyObject in GameObject.FindGameObjectsWithTag("ObjectDelete"))
        {
            Destroy(destroyObject);
        }

        // Each instance gets an explicit name, replacing the "(Clone)" suffix Unity adds to
        // instantiated objects.
        Instantiate(GameObjectReload[0], new Vector3(0, 0, 0), new Quaternion(0,0,0,0)).name = "Terrain";

        Instantiate(GameObjectReload[1], new Vector3(16.57f, 0, 0), new Quaternion(0, 0, 0, 0)).name = "Terrain (1)";

        Instantiate(GameObjectReload[2], new Vector3(9, 2.5f, 0), new Quaternion(0, 0, 0, 0)).name = "Obstacle";

        GameObjectReload[3].transform.position = new Vector3(1.44f, -1.4f, 0);
        GameObjectReload[3].transform.rotation = new Quaternion(0, 0, 0, 0);

        GameObjectReload[4].transform.position = new Vector3(1.44f, 0, -1);

        gameObject.GetComponent<GenerateTeren>().IdTerrain = 1;
        gameObject.GetComponent<GenerateTeren>().IdObstacle = 1;

        MenuManager MenuM = GameObject.Find("Menu").GetComponent<MenuManager>();

        // Only alpha changes and each element keeps its RGB. GUIT entry 2 and GUIG entry 6 become
        // transparent, and the rest become fully visible.
        MenuM.GUIT[0].color = new Color(MenuM.GUIT[0].color.r, MenuM.GUIT[0].color.g, MenuM.GUIT[0].color.b, 1);
        MenuM.GUIT[1].color = new Color(MenuM.GUIT[1].color.r, MenuM.GUIT[1].color.g, MenuM.GUIT[1].color.b, 1);
        MenuM.GUIT[2].color = new Color(MenuM.GUIT[2].color.r, MenuM.GUIT[2].color.g, MenuM.GUIT[2].color.b, 0);
        MenuM.GUIT[3].color = new Color(MenuM.GUIT[3].color.r, MenuM.GUIT[3].color.g, MenuM.GUIT[3].color.b, 1);
        MenuM.GUIT[4].color = new Color(MenuM.GUIT[4].color.r, MenuM.GUIT[4].color.g, MenuM.GUIT[4].color.b, 1);


        MenuM.GUIG[0].color = new Color(MenuM.GUIG[0].color.r, MenuM.GUIG[0].color.g, MenuM.GUIG[0].color.b, 1);
        MenuM.GUIG[1].color = new Color(MenuM.GUIG[1].color.r, MenuM.GUIG[1].color.g, MenuM.GUIG[1].color.b, 1);
        MenuM.GUIG[2].color = new Color(MenuM.GUIG[2].color.r, MenuM.GUIG[2].color.g, MenuM.GUIG[2].color.b, 1);
        MenuM.GUIG[3].color = new Color(MenuM.GUIG[3].color.r, MenuM.GUIG[3].color.g, MenuM.GUIG[3].color.b, 1);
        MenuM.GUIG[4].color = new Color(MenuM.GUIG[4].color.r, MenuM.GUIG[4].color.g, MenuM.GUIG[4].color.b, 1);
        MenuM.GUIG[5].color = new Color(MenuM.GUIG[5].color.r, MenuM.GUIG[5].color.g, MenuM.GUIG[5].color.b, 1);
        MenuM.GUIG[6].color = new Color(MenuM.GUIG[6].color.r, MenuM.GUIG[6].color.g, MenuM.GUIG[6].color.b, 0);
        MenuM.GUIG[7].color = new Color(MenuM.GUIG[7].color.r, MenuM.GUIG[7].color.g, MenuM.GUIG[7].color.b, 1);

        MenuM.GUITra[0].gameObject.SetActive(true);
        MenuM.GUITra[1].gameObject.SetActive(true);
        MenuM.GUITra[2].gameObject.SetActive(true);
        MenuM.GUITra[3].gameObject.SetActive(true);
        MenuM.GUITra[4].gameObject.SetActive(true);
        MenuM.GUITra[5].gameObject.SetActive(true);

        gameObject.GetComponent<PointManager>().Points = 0;
        gameObject.GetComponent<PointManager>().PointText.text = "0";

        gameObject.GetComponent<GenerateTeren>().AddPositionX = 0;

        gameObject.GetComponent<BirdControll>().animatorBird.SetBool("Fly", true);

        GameObject.Find("Canvas").GetComponent<Shop>().SetModeUpgrade();
    }
    /// <summary>
    /// A KillObstacle hit always starts the animation. Colliders are disabled only while more than
    /// one heart remains. Whether UpObstacle or DownObstacle was hit, all four colliders under the
    /// same parent are switched off, so that group cannot take another heart.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "KillObstacle")
        {
            animKill = true;
            if (Statistics.HeartCount > 1)
            {
                if (other.name == "UpObstacle")
                {
                    other.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
                    other.gameObject.transform.parent.transform.FindChild("DownObstacle").GetComponent<PolygonCollider2D>().enabled = false;
                    other.gameObject.transform.parent.transform.FindChild("Up").GetComponent<PolygonCollider2D>().enabled = false;
                    other.gameObject.transform.parent.transform.FindChild("Down").GetComponent<PolygonCollider2D>().enabled = false;
                }
                else if (other.name == "DownObstacle")
                {
                    other.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
                    other.gameObject.transform.parent.transform.FindChild("UpObstacle").GetComponent<PolygonCollider2D>().enabled = false;
                    other.gameObject.transform.parent.transform.FindChild("Up").GetComponent<PolygonCollider2D>().enabled = false;
                    other.gameObject.transform.parent.transform.FindChild("Down").GetComponent<PolygonCollider2D>().enabled = false;
                }
            }
        }

    }
}
