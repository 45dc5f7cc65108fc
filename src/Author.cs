/*
 * Animates a UI window. Opening fades the overlay graphic to half alpha, eases the panel to y
 * zero, then scrolls a content rect upward in a loop. Closing fades the overlay out and
 * accelerates the panel back to a hidden y derived from GUIR[0] and GUIR[2]. The buttons only set
 * flags, Update advances per-frame stage counters, and the last close stage resets both stages and
 * both flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Author : MonoBehaviour {
	public List<Graphic>GUIG;
	public List<RectTransform>GUIR;

	public bool animWindowOn;
	public bool animWindowOff;

	public int etap_AnimWindowOn;
	float TransformY;
	float StaticTransformY;
	int etap_AnimWindowOff;

	void Start () {
		// Hidden y is minus half of GUIR[0]'s height, minus half of GUIR[2]'s height plus its y;
		// heights 1000 and 200 with y 0 give -500 - 100 = -600.
		GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,(GUIR[0].sizeDelta.y/-2f)-(GUIR[2].sizeDelta.y/2f+GUIR[2].localPosition.y),GUIR[1].localPosition.z);
		GUIG[0].color = new Color(1f,1f,1f,0f);
	}
	
	void Update()
	{
		if(animWindowOn==true&&animWindowOff==false)
		{
			AnimWindowOn();
		}
		if(animWindowOn==true&&animWindowOff==true)
		{
			AnimWindowOff();
		}
		Optimization();

		if(animWindowOn==true)
		{
			Moveing();
		}
	}
	
	void Optimization()
	{
		if(animWindowOn==true)
		{
			GUIR[3].gameObject.SetActive(true);
		}
		else{
			GUIR[3].gameObject.SetActive(false);
		}
	}

	public void OpenButton(){animWindowOn = true;}
	public void CloseButton(){animWindowOff = true;}
	private void AnimWindowOn()
	{
		if(etap_AnimWindowOn==0)
		{
			GUIR[4].localPosition = new Vector3(GUIR[4].localPosition.x,-380f,GUIR[4].localPosition.z);
			TransformY = GUIR[1].localPosition.y;
			GUIG[0].color = new Color(1f,1f,1f,0f);
			etap_AnimWindowOn=1;
		}
		else if(etap_AnimWindowOn==1)
		{
			GUIG[0].color += new Color(0f,0f,0f,2f* Time.deltaTime);
			if(GUIG[0].color.a >=0.5f)
			{
				GUIG[0].color = new Color(1f,1f,1f,0.5f);
			}
			// Each frame removes 13.2 times deltaTime of the remaining offset, so from -600 at 60
			// fps the first step moves about 132 toward zero.
			TransformY-= TransformY*13.200001f*Time.deltaTime;
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			// The ease never lands on zero exactly, so it snaps within 0.1, shows the content and
			// enters stage 2.
			if(TransformY > -0.1f)
			{
				TransformY = 0f;
				GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
				GUIR[4].gameObject.SetActive(true);
				etap_AnimWindowOn=2;
			}
		}
	}
	
	
	private void AnimWindowOff()
	{
		if(etap_AnimWindowOff==0)
		{
			GUIR[4].gameObject.SetActive(false);
			TransformY = GUIR[1].localPosition.y;
			StaticTransformY = TransformY;
			etap_AnimWindowOff=1;
		}
		else if(etap_AnimWindowOff==1)
		{
			GUIG[0].color -= new Color(0f,0f,0f,2f* Time.deltaTime);
			if(GUIG[0].color.a <=0f)
			{
				GUIG[0].color = new Color(1f,1f,1f,0f);
			}
			// Speed is the distance already travelled plus 0.5, times 24, so the panel starts
			// slowly and accelerates.
			TransformY-= (((StaticTransformY-TransformY)+0.5f)*24f)*Time.deltaTime;
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,TransformY,GUIR[1].localPosition.z);
			if(TransformY <= (GUIR[0].sizeDelta.y/-2f)-(GUIR[2].sizeDelta.y/2f+GUIR[2].localPosition.y))
			{
				etap_AnimWindowOff=2;
			}
		}
		else if(etap_AnimWindowOff==2)
		{
			GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x,(GUIR[0].sizeDelta.y/-2f)-(GUIR[2].sizeDelta.y/2f+GUIR[2].localPosition.y),GUIR[1].localPosition.z);
			etap_AnimWindowOff =0;
			etap_AnimWindowOn = 0;
			animWindowOff = false;
			animWindowOn = false;
		}
	}
	
	void Moveing()
	{
		if(etap_AnimWindowOn==2)
		{
			// Content rises 40 units per second and wraps from 1750 back to -400.
			GUIR[4].localPosition+= new Vector3(0f,40f*Time.deltaTime,0f);
			if(GUIR[4].localPosition.y >=1750f)
			{
				GUIR[4].localPosition = new Vector3(GUIR[4].localPosition.x,-400f,GUIR[4].localPosition.z);
			}
		}
	}
}
