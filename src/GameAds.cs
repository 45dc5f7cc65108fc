/*
 * Runs a rewarded-ad panel that slides up from below its parent with a half-transparent backdrop.
 * While the panel is closed TimeNewAds counts down; after it reaches zero TimeOpen counts down,
 * and at zero the panel opens itself if MenuManager.GameStop is set and ads are enabled. With the
 * panel open and TimeNewAds expired, a finished ad (AdColonyConFig.Finish) pays 20 stars and
 * restarts the cooldown at 300 seconds. AdsButton only raises a flag that OnGUI consumes, and
 * closing clears Finish so the reward is granted once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameAds : MonoBehaviour {
#region
	public MenuManager MenuManager;
	
	public List<Graphic> GUIG;
	public List<RectTransform> GUIR;
	private delegate void OnButtonClicked();
#endregion
	
	public bool button;
	public float TimeNewAds,TimeOpen;
	
#region
	public bool animWindowOn, animWindowOff;
	public int etap_AnimWindowOn;
	private float TransformY,StaticTransformY;
	private int etap_AnimWindowOff;
#endregion
	
	private void Start () {
		TimeNewAds = 30.0f;
		
	#region GUI Position
		// Parks the panel at the closed position: minus half of GUIR[0]'s height, minus half of
		// GUIR[2]'s height and GUIR[2]'s y; e.g. heights 800 and 400 with y 0 give -600.
		// AnimWindowOff closes to the same target.
		GUIR[1].localPosition = 
		new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y / -2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y),GUIR[1].localPosition.z);
		GUIG[0].color = new Color(1,1,1,0);
	#endregion
		
		TimeOpen = 180.0f;
	}
	
	
	public void AdsButton()
	{
		if(AdColonyConFig.instance.isAds && !AdColonyConFig.instance.Finish)
		{
			button = true;
		}
	}
	
	
	
	
	private void Update () {
		
	#region Ads
		if(animWindowOn && !animWindowOff){AnimWindowOn();} 
		if(animWindowOn && animWindowOff){AnimWindowOff();}
	#endregion
		
		Optimization();
		
		// TimeOpen only starts running once the cooldown is used up.
		if(TimeNewAds <= 0)
		{
			TimeOpen -= Time.deltaTime;
		}
		
		if(TimeOpen <= 0 && MenuManager.GameStop)
		{
			if(AdColonyConFig.instance.isAds){animWindowOn = true;}
		}
		
		// The cooldown pauses while the panel is open.
		if(!animWindowOn){TimeNewAds -= Time.deltaTime;}
		
		
		if(animWindowOn)
		{
			// With the panel open but the cooldown still running, GUIR[4] to GUIR[7] keep their
			// last state.
			if(TimeNewAds <= 0)
		    {
				if(AdColonyConFig.instance.isAds)
				{
					if(AdColonyConFig.instance.Finish)
					{
						// Resetting the cooldown makes this branch false on the next frame, so the
						// 20 stars are added once.
						TimeNewAds = 300.0f;
						
						GUIR[4].gameObject.SetActive(false);
						GUIR[5].gameObject.SetActive(true);
						
						GUIR[6].gameObject.SetActive(false);
						GUIR[7].gameObject.SetActive(false);
						
						Statistics.StarsAdd(20);
					}else{
						GUIR[4].gameObject.SetActive(true);
						GUIR[5].gameObject.SetActive(false);
						
						GUIR[6].gameObject.SetActive(true);
						GUIR[7].gameObject.SetActive(false);
					}
				}else{
					GUIR[4].gameObject.SetActive(true);
					GUIR[5].gameObject.SetActive(false);
									
					GUIR[6].gameObject.SetActive(false);
					GUIR[7].gameObject.SetActive(true);
				}
			}
		}else{
			GUIR[4].gameObject.SetActive(true);
			GUIR[5].gameObject.SetActive(false);
			
			GUIR[6].gameObject.SetActive(false);
			GUIR[7].gameObject.SetActive(true);
		}
	}
	
	public void OpenButton()
	{
		animWindowOn = true;
	}
	
	public void CloseButton()
	{
		animWindowOff = true;
	}
	
	private void AnimWindowOn()
	{
		if(etap_AnimWindowOn == 0)
		{
			TransformY = GUIR[1].localPosition.y;
			GUIG[0].color = new Color(1,1,1,0);
			
			etap_AnimWindowOn = 1;
		}else if(etap_AnimWindowOn == 1)
		{
			GUIG[0].color += new Color(0,0,0,2.0f * Time.deltaTime);
			if(GUIG[0].color.a >= 0.5f)
			{
				GUIG[0].color = new Color(1,1,1,0.5f);
			}
			
			
			// Eases toward 0 by removing 13.2·dt of the remaining distance each frame; at 60 fps
			// that is about 22%, so -600 becomes about -468.
			TransformY -= (TransformY * 13.200001f * Time.deltaTime);
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			
			// The ease never reaches 0 exactly, so it snaps once within 0.1 and stage 2 marks the
			// panel as fully open.
			if(TransformY > -0.1f)
			{
				TransformY = 0.0f;
				GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
				etap_AnimWindowOn = 2;
			}
		}
	}
	
	private void AnimWindowOff()
	{
		if(etap_AnimWindowOff == 0)
		{
			// Restarts the auto-open delay each time the panel closes.
			TimeOpen = 300.0f;
			
			TransformY =  GUIR[1].localPosition.y;
			StaticTransformY =	TransformY;
			etap_AnimWindowOff = 1;
		}
		else if(etap_AnimWindowOff == 1)
		{

			GUIG[0].color -= new Color(0,0,0,2.0f * Time.deltaTime);
			if(GUIG[0].color.a <= 0.0f)
			{
				GUIG[0].color = new Color(1,1,1,0.0f);
			}
			
			// Falls faster the further it has moved from where closing began, starting at 0.5·24 =
			// 12 units per second.
			TransformY -= (StaticTransformY - TransformY + 0.5f) * 24.0f * Time.deltaTime;
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			
			if(TransformY <= GUIR[0].sizeDelta.y / -2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y))
			{
				// Clearing Finish here stops the reward from being paid again on the next open.
				AdColonyConFig.instance.Finish = false;
				GUIR[4].gameObject.SetActive(false);
				GUIR[5].gameObject.SetActive(false);
				
				GUIR[6].gameObject.SetActive(false);
				GUIR[7].gameObject.SetActive(false);
				
				etap_AnimWindowOff = 2;
			}
		}else if(etap_AnimWindowOff == 2)
		{
			 GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y / 
			-2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y),GUIR[1].localPosition.z);
			
			etap_AnimWindowOff = 0;
			etap_AnimWindowOn = 0;
			animWindowOff = false;
			animWindowOn = false;	
		}
	}
	
	private void Optimization()
	{
		if(animWindowOn)
		{
			GUIR[3].gameObject.SetActive(true);
		}else{
			GUIR[3].gameObject.SetActive(false);
		}
	}
	
	
	void OnGUI()
	{
		if(button)
		{
			AdColonyConFig.instance.PlayAdColonyVideo();
			button = false;
		}
	}
}
