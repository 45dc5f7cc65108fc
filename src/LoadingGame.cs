/*
 * Warms up every menu panel during loading by running each through one full open and close at ten
 * times speed, behind a loading cover. The panels go in the order Options, Tutorial, Shop,
 * TableStatistics, Author, GameAds, three stages each: raise animWindowOn, wait for
 * etap_AnimWindowOn to reach 2, raise animWindowOff, then wait until the panel clears both flags.
 * Then the normal time scale is restored, the cover fades out and this object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingGame : MonoBehaviour {
#region
	public Options Options;
	public Tutorial Tutorial;
	public Shop Shop;
	public TableStatistics TableStatistics;
	public Author Author;
	public GameAds GameAds;
#endregion
	
	
	public Graphic GUIG;
	public Text GUIT;
	public RectTransform GUITra;
	public float time;
	public int etap;
	
	// Use this for initialization
	void Start () {
	Time.timeScale = 10.0f;
	}
	
	// Update is called once per frame
	void Update () {
	// Time.deltaTime is scaled by timeScale, so dividing by it counts real seconds: at 60 fps and
	// scale 10, 0.167 / 10 adds about 0.0167.
	time += (1.0f / Time.timeScale * Time.deltaTime);

		if(etap == 0)
		{
			Time.timeScale = 10.0f;
			etap = 1;
		}else if(etap == 1)
		{
			if(!Options.animWindowOn){Options.animWindowOn = true;}
			if(Options.etap_AnimWindowOn == 2)
			{
				etap = 2;
			}
		}else if(etap == 2)
		{
			if(!Options.animWindowOff){Options.animWindowOff = true;}
			etap = 3;
		}else if(etap == 3)
		{
			if(!Options.animWindowOff && !Options.animWindowOn)
			{
				etap = 4;
			}
		}else if(etap == 4)
		{
			if(!Tutorial.animWindowOn){Tutorial.animWindowOn = true;}
			if(Tutorial.etap_AnimWindowOn == 2)
			{
				etap = 5;
			}
		}else if(etap == 5)
		{
			if(!Tutorial.animWindowOff){Tutorial.animWindowOff = true;}
			etap = 6;
		}else if(etap == 6)
		{
			if(!Tutorial.animWindowOff && !Tutorial.animWindowOn)
			{
				etap = 7;
			}
		}else if(etap == 7)
		{
			if(!Shop.animWindowOn){Shop.animWindowOn = true;}
			if(Shop.etap_AnimWindowOn == 2)
			{
				etap = 8;
			}
		}else if(etap == 8)
		{
			if(!Shop.animWindowOff){Shop.animWindowOff = true;}
			etap = 9;
		}else if(etap == 9)
		{
			if(!Shop.animWindowOff && !Shop.animWindowOn)
			{
				etap = 10;
			}
		}else if(etap == 10)
		{
			if(!TableStatistics.animWindowOn){TableStatistics.animWindowOn = true;}
			if(TableStatistics.etap_AnimWindowOn == 2)
			{
				etap = 11;
			}
		}else if(etap == 11)
		{
			if(!TableStatistics.animWindowOff){TableStatistics.animWindowOff = true;}
			etap = 12;
		}else if(etap == 12)
		{
			if(!TableStatistics.animWindowOff && !TableStatistics.animWindowOn)
			{
				etap = 13;
			}
		}else if(etap == 13)
		{
			if(!Author.animWindowOn){Author.animWindowOn = true;}
			if(Author.etap_AnimWindowOn == 2)
			{
				etap = 14;
			}
		}else if(etap == 14)
		{
			if(!Author.animWindowOff){Author.animWindowOff = true;}
			etap = 15;
		}else if(etap == 15)
		{
			if(!Author.animWindowOff && !Author.animWindowOn)
			{
				etap = 16;
			}
		}else if(etap == 16)
		{
			if(!GameAds.animWindowOn){GameAds.animWindowOn = true;}
			if(GameAds.etap_AnimWindowOn == 2)
			{
				etap = 17;
			}
		}else if(etap == 17)
		{
			if(!GameAds.animWindowOff){GameAds.animWindowOff = true;}
			etap = 18;
		}else if(etap == 18)
		{
			if(!GameAds.animWindowOff && !GameAds.animWindowOn)
			{
				etap = 19;
			}
		}else if(etap == 19 && time >= 1.0f)
		{
			// Stage 19 also waits until at least one real second has passed since loading began,
			// even if all panels finished sooner.
			if(Time.timeScale != 1.0f)
			{
				Time.timeScale = 1.0f;
				etap = 20;
			}
		}else if(etap == 20)
		{
				// The text fades at 8 per second and the cover at 4, so from full alpha they are
				// gone after 0.125 and 0.25 seconds; the object is removed only once both are at
				// or below zero.
				GUIT.color -= new Color(0,0,0,8.0f * Time.deltaTime);
				GUIG.color -= new Color(0,0,0,4.0f * Time.deltaTime);
			if(GUIT.color.a <= 0.0f)
			{
				if(GUIG.color.a <= 0.0f)
			    {
				    GUITra.gameObject.SetActive(false);
				    Destroy(gameObject);
				}
			}
		}
	}
}
