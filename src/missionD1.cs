/*
 * Runs a timed mission on the object it sits on. Collisions with listed targets are counted, each
 * count flashes a banner that fades in and out, and on-screen counters show the tallies. Start
 * hides the overlays and packs the inspector slots into arrays that OnCollisionEnter scans, and
 * Update reads the counters that OnCollisionEnter and missionD2 raise. Ships only count once
 * hitSuccess equals targetCounter+2. At shipCounter ship hits the clock stops, the end overlay
 * shows the final time, and a click in one screen area loads scene 0.
 */
using UnityEngine;

[System.Serializable]
public class missionD1 : MonoBehaviour
{
	public	GameObject	target1;
	public	GameObject	target2;
	public	GameObject	target3;
	public	GameObject	target4;
	public	GameObject	target5;
	public	GameObject	target6;
	public	GameObject	target7;
	public	GameObject	target8;
	public	GameObject	target9;
	public	GameObject	target10;
	public	GameObject	target11;
	public	GameObject	target12;
	public	GameObject	target13;
	public	GameObject	target14;
	public	GameObject	target15;
	public	GameObject	target16;
	public	GameObject	target17;
	public	GameObject	target18;
	public	GameObject	target19;
	public	GameObject	target20;

	public	GameObject	targetS1;
	public	GameObject	targetS2;
	public	GameObject	targetS3;
	public	GameObject	targetS4;
	public	GameObject	targetS5;

	public	GameObject	ship1;
	public	GameObject	ship2;
	public	GameObject	ship3;
	public	GameObject	ship4;
	public	GameObject	ship5;

	private	GameObject[] targetC;
	private	GameObject[] targetSC;
	private	GameObject[] shipC;

	/// <summary>
	/// Raised here for each target hit and also by missionD2, so it can exceed targetCounter; the
	/// +2 checks below compare against that combined total.
	/// </summary>
	internal	int hitSuccess;
	private	int hit =0;
	private	int hit2 =0;
	private	int hit3 =0;
	/// <summary>
	/// These say how many array slots are live: targetCounter above 20, or either of the other two
	/// above 5, makes OnCollisionEnter index past its array and throw IndexOutOfRangeException.
	/// </summary>
	public	int targetCounter;
	public	int targetSCounter;
	public	int shipCounter;

	/// <summary>
	/// flag and flag2 track each banner's phase against hit and hit2: equal means fading in, one
	/// less means fading out, one more means the flash is done.
	/// </summary>
	private	int	flag=1;		
	private	int	flag2=1;
			/// <summary>
			/// Both banners' fades draw on this single timeLeft countdown, which is reset to
			/// fadeSpeed whenever a fade overshoots its end.
			/// </summary>
			private float fadeSpeed =0.5f;
			private float timeLeft =0.5f;
				private GameObject	logo;
				private GameObject	logoS;
			private bool	hiter=false;
			private bool	hiter2=false;
				public GameObject	mission;
				public GameObject	missionS;
				private GameObject	over;
				private GameObject backmenu2;
				public GameObject	talk4;
				public GameObject	talk0;

				private GameObject counter;

				private	bool	gameOver=false;

				private GameObject timeCounter;
				private string timeText;
				private float startTime;
				private	int minutes;
				private	int seconds;
				private	int hundredths;

				private float roleRotation;
public	Texture2D	mapIcon;

	void Start()
	{
		startTime=Time.time;
		timeLeft = fadeSpeed;

		// Every overlay starts fully transparent, and Update later raises alpha to show it.
		Color color=mission.guiTexture.color;
		color.a=0;
		mission.guiTexture.color=color;
		Color colorS=missionS.guiTexture.color;
		colorS.a=0;
		missionS.guiTexture.color=colorS;

		// Looked up by name, so if the scene lacks one of these objects Find returns null and the
		// guiText or guiTexture access that follows throws.
		logo=GameObject.Find("targetCounter");
		logoS=GameObject.Find("targetSCounter");
		over=GameObject.Find("over");
		Color colorO=over.guiTexture.color;
		colorO.a=0;
		over.guiTexture.color=colorO;
		backmenu2=GameObject.Find("backmenu2");
		Color colorB=backmenu2.guiTexture.color;
		colorB.a=0;
		backmenu2.guiTexture.color=colorB;
		counter=GameObject.Find("counter");
		Color colorC=counter.guiText.material.color;
		colorC.a=0;
		counter.guiText.material.color=colorC;
		timeCounter=GameObject.Find("timeCounter");
		Color ColorT=talk0.guiTexture.color;
		ColorT.a=0;
		talk0.guiTexture.color=ColorT;
		
		// Arrays keep inspector order, so the counters limit each scan to the first N slots.
		targetC=new GameObject[]{target1,target2,target3,target4,target5,target6,target7,target8,target9,target10,target11,target12,target13,target14,target15,target16,target17,target18,target19,target20};
		targetSC=new GameObject[]{targetS1,targetS2,targetS3,targetS4,targetS5};
		shipC=new GameObject[]{ship1,ship2,ship3,ship4,ship5};

	}

	void Update()
	{
		if(gameOver==false)
		{
			seconds=Mathf.FloorToInt(Time.time-startTime);
			hundredths=Mathf.FloorToInt((Time.time-startTime)*100);

			// minutes only ever rises by one per frame, which keeps up with real time as long as a frame
			// lasts under a minute.
			if((seconds-minutes*60)>=60)
				minutes=minutes+1;
			
			// Splits elapsed time into minutes, seconds (seconds-minutes*60) and hundredths
			// (hundredths-seconds*100), zero-padding each below 10. Example: 65.07 s gives
			// seconds=65, hundredths=6507, minutes=1, so "01:05:07".
			if(minutes<10 && (seconds-minutes*60)<10 && (hundredths-seconds*100)<10)//timeText="00:00:00"
				timeText="0"+minutes+":"+"0"+(seconds-minutes*60)+":"+"0"+(hundredths-seconds*100);
			else if(minutes<10 && (seconds-minutes*60)<10 && (hundredths-seconds*100)>=10)//timeText="00:00:00"
				timeText="0"+minutes+":"+"0"+(seconds-minutes*60)+":"+(hundredths-seconds*100);
			else if(minutes<10 && (seconds-minutes*60)>=10 && (hundredths-seconds*100)<10)
				timeText="0"+minutes+":"+(seconds-minutes*60)+":"+"0"+(hundredths-seconds*100);
			else if(minutes<10 && (seconds-minutes*60)>=10 && (hundredths-seconds*100)>=10)
				timeText="0"+minutes+":"+(seconds-minutes*60)+":"+(hundredths-seconds*100);
	
			else if(minutes>=10 && (seconds-minutes*60)<10 && (hundredths-seconds*100)<10)
				timeText=minutes+":"+"0"+(seconds-minutes*60)+":"+"0"+(hundredths-seconds*100);
			else if(minutes>=10 && (seconds-minutes*60)<10 && (hundredths-seconds*100)>=10)
				timeText=minutes+":"+"0"+(seconds-minutes*60)+":"+(hundredths-seconds*100);
			else if(minutes>=10 && (seconds-minutes*60)>=10 && (hundredths-seconds*100)<10)
				timeText=minutes+":"+(seconds-minutes*60)+":"+"0"+(hundredths-seconds*100);
			else if(minutes>=10 && (seconds-minutes*60)>=10 && (hundredths-seconds*100)>=10)
				timeText=minutes+":"+(seconds-minutes*60)+":"+(hundredths-seconds*100);

			timeCounter.guiText.text=timeText;
	
			// minutes counts whole minutes, so the clock turns red from 5:00 on.
			if(minutes>=5)
				timeCounter.guiText.material.color=Color.red;
		}

		// Red marks a tally as complete, and nothing here sets the color back.
		if(hit>=targetCounter)
		{
			logo.guiText.material.color=Color.red;
		}
		if(hit2>=targetSCounter)
		{
			logoS.guiText.material.color=Color.red;
		}

		// The target readout shows hitSuccess, which includes missionD2's increments, not hit.
		logo.guiText.text=" "+hitSuccess;
		logoS.guiText.text=" "+hit2;

		// Exact equality: once hitSuccess passes targetCounter+2, neither this block nor the ship
		// counting in OnCollisionEnter applies, though the alpha values already set remain.
		if(hitSuccess==targetCounter+2)//  【本次任务目标完成】
		{
			Color colorT0=talk0.guiTexture.color;
			colorT0.a=0.5f;
			talk0.guiTexture.color=colorT0;
			Color colorT4=talk4.guiTexture.color;
			colorT4.a=0;
			talk4.guiTexture.color=colorT4;
		}

		// Checked every frame, so with shipCounter 0 the mission ends on the first frame; from
		// then on gameOver freezes the clock and the last timeText is copied into counter.
		if(hit3>=shipCounter)
		{
			gameOver=true;
			transform.Translate(0,0,0);
			Color colorO=over.guiTexture.color;
			colorO.a=0.5f;
			over.guiTexture.color=colorO;
			Color colorB=backmenu2.guiTexture.color;
			colorB.a=0.5f;
			backmenu2.guiTexture.color=colorB;
			
			Color colorC=counter.guiText.material.color;
			colorC.a=1;
			counter.guiText.material.color=colorC;
			counter.guiText.text=timeText;
		
			// Mouse y counts up from the screen bottom; on a 1280x720 screen the clickable box
			// spans x 760 to 920 and y 257 to 307.
			if(Input.GetMouseButtonDown(0))
			{
             	if(Input.mousePosition.x>Screen.width*0.5f+120)
              	if(Input.mousePosition.x<Screen.width*0.5f+280)
				if(Input.mousePosition.y>Screen.height*0.6f-175)
	            if(Input.mousePosition.y<Screen.height*0.6f-125)
	            	Application.LoadLevel(0);   
            }
		}

		// Trace for the first S hit: hit2=1 equals flag2=1, so fadeIn runs until alpha passes 1.
		// Then (int)(1-deltaTime) truncates to 0, fadeOut runs until alpha drops below 0, and
		// flag2 becomes 2 to wait for the next hit.
		if(hiter2==true)
		{
			if(flag2==hit2)
				fadeIn(missionS);
			if(missionS.guiTexture.color.a>1)
				flag2=(int)(flag2-Time.deltaTime);
			if(flag2<=hit2-1)
				fadeOut(missionS);
			if(missionS.guiTexture.color.a<0)
			{
				flag2=hit2+1;
				hiter2=false;
			}
		}

		// Same cycle for the main banner, driven by hit and flag.
		if(hiter==true)
		{
			if(flag==hit)
				fadeIn(mission);
			if(mission.guiTexture.color.a>1)
				flag=(int)(flag-Time.deltaTime);
			if(flag<=hit-1)
				fadeOut(mission);
			if(mission.guiTexture.color.a<0)
			{
				flag=hit+1;
				hiter=false;
			}
		}
	}

	void OnCollisionEnter(Collision collision)
	{
	//目标
		int	i;
		for(i=0;i<targetCounter;i++)
		{
			// The object test skips slots that were destroyed or never assigned, so each target
			// counts once.
			if(targetC[i])
	    		if(collision.gameObject==targetC[i])
	        	{
					Destroy(targetC[i]);
		   			hit+=1;
		   			hitSuccess+=1;
		   			
		   			// Starts the banner flash that Update drives.
		   			hiter=true;
	        	}
        }

        for(i=0;i<targetSCounter;i++)
        {
			if(targetSC[i])
	    		if(collision.gameObject==targetSC[i])
	        	{
					Destroy(targetSC[i]);
		   			hit2+=1;

		   			hiter2=true;
	        	}
        }
        
	//非目标空间
        if(hitSuccess==targetCounter+2)
        {
        	for(i=0;i<shipCounter;i++)
        	{
        	if(i<shipCounter)
			if(shipC[i])
	    		if(collision.gameObject==shipC[i])			    			
				{
					hit3+=1;	
					// Ships are not destroyed; nulling the slot keeps a repeated collision from
					// counting again.
					shipC[i]=null;
				}
			}
		}

	}

	/// <summary>
	/// Alpha is 1 minus the remaining share of timeLeft: with fadeSpeed 0.5 and a 0.1 s frame,
	/// timeLeft 0.4 gives alpha 0.2. It rises past 1 on the last step, which resets timeLeft here
	/// and tells Update to start fading out.
	/// </summary>
	public void	fadeIn(object missionX)
	{
		GUITexture missionTexture=((GameObject)missionX).guiTexture;
		if(missionTexture.color.a<1)
		{
			timeLeft		-=	Time.deltaTime;
			float progress	=	timeLeft/fadeSpeed;
			float alpha	=	1-progress;
			Color color=missionTexture.color;
			color.a=alpha;
			missionTexture.color=color;			
		}

		if(missionTexture.color.a>1)
			timeLeft=fadeSpeed;
	}

	/// <summary>
	/// Mirror of fadeIn: alpha equals the remaining share of timeLeft, so it falls from about 1 to
	/// just below 0, the value Update waits for to end the flash.
	/// </summary>
	public void	fadeOut(object missionX)
	{
		GUITexture missionTexture=((GameObject)missionX).guiTexture;
		if(missionTexture.color.a>0)
		{
			timeLeft		-=	Time.deltaTime;
			float progress	=	timeLeft/fadeSpeed;
			float alpha	=	progress;
			Color color=missionTexture.color;
			color.a=alpha;
			missionTexture.color=color;			
		}

		if(missionTexture.color.a<0)
			timeLeft=fadeSpeed;
	}

	void OnGUI()
	{
		roleRotation=this.transform.eulerAngles.z;
		// The pivot is the centre of the 32x32 icon rect (left edge minus 235 plus 16, top edge
		// plus 4 plus 16), so the icon spins in place against the object's z rotation.
		GUIUtility.RotateAroundPivot(-roleRotation,new Vector2(Screen.width*0.5f-219,Screen.height*0.8f+20));
		GUI.DrawTexture(new Rect(Screen.width*0.5f-235,Screen.height*0.8f+4,32,32),mapIcon);
	}
}
