using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slide-up panel with the same slide and fade as Options; Tutorial, Shop and TableStatistics are
/// built on it.
/// </summary>
public class Panel : MonoBehaviour {
	public List<Graphic> GUIG;
	public List<RectTransform> GUIR;

	public bool animWindowOn, animWindowOff;
	public int etap_AnimWindowOn;
	private float TransformY,StaticTransformY;
	private int etap_AnimWindowOff;
	
	
	// Use this for initialization
	void Start () {
		// Parks the window just below the visible area, as Options does.
		GUIR[1].localPosition = 
		new Vector3(GUIR[1].localPosition.x,GUIR[0].sizeDelta.y / -2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y),GUIR[1].localPosition.z);
		GUIG[0].color = new Color(1,1,1,0);
	}
	
	// Update is called once per frame
	protected virtual void Update () {
		if(animWindowOn && !animWindowOff){AnimWindowOn();} 
		if(animWindowOn && animWindowOff){AnimWindowOff();}
		
		// GUIR[3] shows only while the panel is open.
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
			
			// The offset shrinks by 13.2*dt each frame until within 0.1 of 0.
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
			
			TransformY -= (StaticTransformY - TransformY + 0.5f) * 24.0f * Time.deltaTime;
			
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			
			// The end point matches the off-screen position set in Start.
			if(TransformY <= GUIR[0].sizeDelta.y / -2.0f - (GUIR[2].sizeDelta.y / 2.0f + GUIR[2].localPosition.y))
			{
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
#endregion
}
