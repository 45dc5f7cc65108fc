/*
 * Controls the main menu: ButtonPlay starts a start-game animation that fades the menu out, hides
 * its containers and clears GameStop, then fades in GUIT[2] and GUIG[6]. GameStop starts true, and
 * while it stays true Update also picks which of GUITra[4] and GUITra[5] is shown, based on
 * GameAds' cooldown. GameAds reads GameStop to decide whether its panel may open itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {
#region
	public GameAds GameAds;
#endregion
	
	
	public List<RectTransform> GUITra;
	public List<Graphic> GUIG;
	public List<Text> GUIT;

	public bool GameStop = true;
	
#region
	public bool animStartGame;
	private int etap_AnimStartGame;
#endregion
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	public void ButtonPlay()
	{
		// The guard ignores presses while the animation runs, so the NumberRound count in
		// PlayerPrefs rises once per start.
		if(!animStartGame){animStartGame = true;
		PlayerPrefs.SetInt("NumberRound",PlayerPrefs.GetInt("NumberRound") + 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(animStartGame)
		{
			AnimStartGame();
		}
		
		
		// During play both stay hidden, as the start animation left them.
		if(!GameStop){return;}
		
		// In the menu GUITra[4] is shown only when ads are enabled and the GameAds cooldown has
		// expired; otherwise GUITra[5] is shown in its place.
		if(AdColonyConFig.instance.isAds)
		{
			if(GameAds.TimeNewAds <= 0)
			{
				GUITra[4].gameObject.SetActive(true);
		        GUITra[5].gameObject.SetActive(false);
			}else{
				GUITra[4].gameObject.SetActive(false);
		        GUITra[5].gameObject.SetActive(true);
			}
		}else{
			GUITra[4].gameObject.SetActive(false);
		    GUITra[5].gameObject.SetActive(true);
		}
	}
	
	
	private void AnimStartGame()
	{
		if(etap_AnimStartGame == 0)
		{
			// Fades alpha by 4 per second, so from 1 it reaches 0 after a quarter second; GUIT[2]
			// and GUIG[6] are left out because the next stage fades them in.
			GUIT[0].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIT[1].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIT[3].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIT[4].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			
			GUIG[0].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[1].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[2].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[3].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[4].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[5].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[7].color -= new Color(0,0,0,4.0f * Time.deltaTime);
			
			// Only GUIG[5] decides when the fade is done; every faded colour is then set to
			// exactly 0 alpha, removing the overshoot below zero.
			if(GUIG[5].color.a <= 0.0f){GUIT[0].color = new Color(GUIT[0].color.r,GUIT[0].color.g,GUIT[0].color.b,0);
			GUIT[1].color = new Color(GUIT[1].color.r,GUIT[1].color.g,GUIT[1].color.b,0);
			GUIT[3].color = new Color(GUIT[3].color.r,GUIT[3].color.g,GUIT[3].color.b,0);
			GUIT[4].color = new Color(GUIT[4].color.r,GUIT[4].color.g,GUIT[4].color.b,0);
			
			GUIG[0].color = new Color(GUIG[0].color.r,GUIG[0].color.g,GUIG[0].color.b,0);
			GUIG[1].color = new Color(GUIG[1].color.r,GUIG[1].color.g,GUIG[1].color.b,0);
			GUIG[2].color = new Color(GUIG[2].color.r,GUIG[2].color.g,GUIG[2].color.b,0);
			GUIG[3].color = new Color(GUIG[3].color.r,GUIG[3].color.g,GUIG[3].color.b,0);
			GUIG[4].color = new Color(GUIG[4].color.r,GUIG[4].color.g,GUIG[4].color.b,0);
			GUIG[5].color = new Color(GUIG[5].color.r,GUIG[5].color.g,GUIG[5].color.b,0);
			GUIG[7].color = new Color(GUIG[7].color.r,GUIG[7].color.g,GUIG[7].color.b,0);
			
				GUITra[0].gameObject.SetActive(false);
				GUITra[1].gameObject.SetActive(false);
				GUITra[2].gameObject.SetActive(false);
				GUITra[3].gameObject.SetActive(false);
				GUITra[4].gameObject.SetActive(false);
				GUITra[5].gameObject.SetActive(false);
				
				// From here Update skips the ad-button choice and GameAds no longer opens itself.
				GameStop = false;
				
				etap_AnimStartGame = 1;
			}
		}else if(etap_AnimStartGame == 1)
		{
			GUIT[2].color += new Color(0,0,0,4.0f * Time.deltaTime);
			GUIG[6].color += new Color(0,0,0,1.0f * Time.deltaTime);
			
			// Both targets must be met: from 0 alpha GUIT[2] reaches 1 after 0.25 s and GUIG[6]
			// reaches 0.39 after about 0.39 s, and both are then clamped.
			if(GUIG[6].color.a >= 0.39f)
			{
				if(GUIT[2].color.a >= 1)
				{
					GUIT[2].color = new Color(GUIT[2].color.r,GUIT[2].color.g,GUIT[2].color.b,1);
					GUIG[6].color = new Color(GUIG[6].color.r,GUIG[6].color.g,GUIG[6].color.b,0.39f);
					etap_AnimStartGame = 2;
				}
			}
		}else if(etap_AnimStartGame == 2)
		{

			etap_AnimStartGame = 0;
			animStartGame = false;
		}
	}
}
