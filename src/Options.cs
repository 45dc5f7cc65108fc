/*
 * Settings panel with the same slide-up window and backdrop as GameAds, without ad timers, plus a
 * sound toggle stored in PlayerPrefs under Volume. Volume 0 shows the On sprite and 1 the Off
 * sprite, read at Start and flipped by VolumeButton. The animation flags and etap_AnimWindowOn are
 * public so LoadingGame can drive the panel and wait for stage 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable so a list of sprite pairs can be edited in the Inspector.
/// </summary>
[System.Serializable]
public class GraphicTarget {
    public Sprite On;
	public Sprite Off;
}

public class Options : MonoBehaviour {
	public List<Graphic> GUIG;
	public List<Image> GUII;
	public List<RectTransform> GUIR;
	public List<GraphicTarget> GraphicTarget;
	

	public bool animWindowOn, animWindowOff;
	public int etap_AnimWindowOn;
	private float TransformY,StaticTransformY;
	private int etap_AnimWindowOff;
	
	
	// Use this for initialization
	void Start () {
		
	#region GUI Position
		GUIR[1].localPosition = 
		new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y / -2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y),GUIR[1].localPosition.z);
		GUIG[0].color = new Color(1,1,1,0);
	#endregion
		
	#region SoundSprite
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows the On sprite.
		if(PlayerPrefs.GetInt("Volume") == 0){GUII[0].sprite = GraphicTarget[0].On;}
		else{GUII[0].sprite = GraphicTarget[0].Off;}
	#endregion
	}
	
	// Update is called once per frame
	void Update () {
	
	#region Options
		if(animWindowOn && !animWindowOff){AnimWindowOn();} 
		if(animWindowOn && animWindowOff){AnimWindowOff();}
	#endregion
		Optimization();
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
	
	
		public void OpenButton()
	{
		animWindowOn = true;
	}
	
	public void CloseButton()
	{
		animWindowOff = true;
	}
	
	public void VolumeButton()
	{
		// Any stored value other than 0 is treated as the Off state and turned back to 0.
		if(PlayerPrefs.GetInt("Volume") == 0)
		{
		PlayerPrefs.SetInt("Volume",1);
		GUII[0].sprite = GraphicTarget[0].Off;
		}else{
		PlayerPrefs.SetInt("Volume",0);
		GUII[0].sprite = GraphicTarget[0].On;
		}
	}

#region AnimWindow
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
			
			
			// Same ease as in GameAds: each frame removes 13.2·dt of the remaining distance,
			// snapping to 0 once within 0.1.
			TransformY -= (TransformY * 13.200001f * Time.deltaTime);
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			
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
			
			// Speeds up with distance travelled, from 12 units per second at the start of closing.
			TransformY -= (StaticTransformY - TransformY + 0.5f) * 24.0f * Time.deltaTime;
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			
			if(TransformY <= GUIR[0].sizeDelta.y / -2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y))
			{
				etap_AnimWindowOff = 2;
			}
		}else if(etap_AnimWindowOff == 2)
		{
			 GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y / 
			-2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y),GUIR[1].localPosition.z);
			
			// Clearing both flags and counters is what LoadingGame waits for, and it lets the next
			// open start from stage 0.
			etap_AnimWindowOff = 0;
			etap_AnimWindowOn = 0;
			animWindowOff = false;
			animWindowOn = false;	
		}
	}
#endregion
}
