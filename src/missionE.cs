/*
 * Tracks a mission for the object this script is on. Collisions with listed regular targets,
 * special targets and ships raise three hit counts, and Update turns those counts into HUD text,
 * colors and banner fades. Start hides the overlays, finds HUD objects by name and packs the
 * inspector fields into the arrays that OnCollisionEnter scans. Update runs a clock until the ship
 * count reaches shipCounter, then shows a results overlay and loads scene 0 on a click in the
 * back-button area. fadeIn and fadeOut share one timer, and OnGUI draws a rotating mini-map icon.
 */
using UnityEngine;

[System.Serializable]
public class missionE : MonoBehaviour {
	
	/// <summary>
	/// Regular targets, gathered into targetC in Start; the collision loop reads the first
	/// targetCounter slots by index, so targetCounter must be at most 25.
	/// </summary>
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	public GameObject target9;
	public GameObject target10;
	public GameObject target11;
	public GameObject target12;
	public GameObject target13;
	public GameObject target14;
	public GameObject target15;
	public GameObject target16;
	public GameObject target17;
	public GameObject target18;
	public GameObject target19;
	public GameObject target20;
	public GameObject target21;
	public GameObject target22;
	public GameObject target23;
	public GameObject target24;
	public GameObject target25;
	
	/// <summary>
	/// Special targets for targetSC; the loop over them reads targetSCounter slots, so that count
	/// must be at most 5.
	/// </summary>
	public GameObject targetS1;
	public GameObject targetS2;
	public GameObject targetS3;
	public GameObject targetS4;
	public GameObject targetS5;
	
	private GameObject[] targetC;
	private GameObject[] targetSC;
	private GameObject[] shipC;
	
	/// <summary>
	/// Thresholds set in the inspector; each one is both the goal for its hit count and the number
	/// of array slots scanned.
	/// </summary>
	public int targetCounter;
	public int targetSCounter;
	public int shipCounter;
	
	/// <summary>
	/// hit counts regular targets, hit2 special targets and hit3 ships.
	/// </summary>
	private int hit = 0;
	private int hit2 = 0;
	private int hit3 = 0;
	
	/// <summary>
	/// When flag equals hit the banner fades in, and when flag drops below hit it fades out; both
	/// start at 1 so the first hit triggers a fade.
	/// </summary>
	private int flag = 1;
	private int flag2 = 1;
	
	/// <summary>
	/// Set by a collision and cleared once that banner's fade-out ends.
	/// </summary>
	private bool hiter = false;
	private bool hiter2 = false;
	
	/// <summary>
	/// fadeSpeed is the seconds one full fade takes; timeLeft counts down from it and is shared by
	/// both banners and both directions.
	/// </summary>
	private float fadeSpeed = 0.5f;
	private float timeLeft = 0.5f;
	
	/// <summary>
	/// Found by name in Start and used every frame, so the scene needs objects with these exact
	/// names.
	/// </summary>
	private GameObject logo;
	private GameObject logoS;
	private GameObject over;
	private GameObject backmenu2;
	private GameObject counter;
	private GameObject timeCounter;
	
	public GameObject mission;
	public GameObject missionS;
	
	public GameObject talk5;
	public GameObject talk0;
	
	
	public GameObject ship1;
	public GameObject ship2;
	public GameObject ship3;
	public GameObject ship4;
	public GameObject ship5;
	
	private bool gameOver = false;
	
	private string timeText;
	private float startTime;
	private int minutes;
	private int seconds;
	private int hundredths;
	
	private float roleRotation; //rotation of the drone
	public Texture2D mapIcon;  // marker on the mini-map
	
	/// <summary>
	/// Every overlay starts at alpha 0, so Update can reveal each one just by raising its alpha.
	/// </summary>
	public void Start () {
		startTime = Time.time;
		timeLeft = fadeSpeed;

		Color missionColor = mission.guiTexture.color;
		missionColor.a = 0;
		mission.guiTexture.color = missionColor;
		Color missionSColor = missionS.guiTexture.color;
		missionSColor.a = 0;
		missionS.guiTexture.color = missionSColor;
		
		logo = GameObject.Find("targetCounter");
		logoS = GameObject.Find("targetSCounter");
		over = GameObject.Find("over");
		backmenu2 = GameObject.Find("backmenu2");
		counter = GameObject.Find("counter");
		timeCounter = GameObject.Find("timeCounter");
		
		// Order matters, because the collision loops only check the first targetCounter or
		// targetSCounter entries.
		targetC = new GameObject[] {target1,target2,target3,target4,target5,target6,target7,target8,target9,target10,target11,target12,target13,target14,target15,
                        target16,target17,target18,target19,target20,target21,target22,target23,target24,target25};
        targetSC = new GameObject[] {targetS1,targetS2,targetS3,targetS4,targetS5};
        shipC = new GameObject[] {ship1,ship2,ship3,ship4,ship5};
		
		Color overColor = over.guiTexture.color;
		overColor.a = 0;
		over.guiTexture.color = overColor;
		Color backmenuColor = backmenu2.guiTexture.color;
		backmenuColor.a = 0;
		backmenu2.guiTexture.color = backmenuColor;
		Color counterColor = counter.guiText.material.color;
		counterColor.a = 0;
		counter.guiText.material.color = counterColor;
		Color talk0Color = talk0.guiTexture.color;
		talk0Color.a = 0;
		talk0.guiTexture.color = talk0Color;
	}
	
	public void Update () {
		// The clock stops on game over, so the last text in timeText stays as the final mission time
		// shown on the results screen.
		if(!gameOver){
	    seconds = Mathf.FloorToInt(Time.time - startTime);  //seconds
	    // hundredths - seconds*100 gives hundredths within the current second, e.g. 73.456 s
	    // elapsed gives seconds = 73, hundredths = 7345, so 45 hundredths and 13 seconds after one
	    // minute: "01:13:45".
	    hundredths = Mathf.FloorToInt(100*(Time.time - startTime));  //hundredths
	    
	    // minutes counts whole minutes and rises by at most one per frame, so the seconds shown
	    // are seconds minus minutes*60; each branch below zero-pads minutes, seconds and
	    // hundredths to two digits.
	    if((seconds - (minutes*60)) >= 60)  //minutes
	      minutes++;
	      
	    if(minutes<10 && (seconds - (minutes*60))<10 && hundredths - (seconds*100)<10)
	      timeText = "0"+minutes+":0"+(seconds - (minutes*60))+":0"+(hundredths - (seconds*100));
	    else if( minutes<10 && seconds - (minutes*60)<10 && hundredths - (seconds*100)>=10)
	      timeText = "0"+minutes+":0"+(seconds - (minutes*60))+":"+(hundredths - (seconds*100));
      else if(minutes<10 && seconds - (minutes*60)>=10 && hundredths - (seconds*100)<10)
	      timeText = "0"+minutes+":"+(seconds - (minutes*60))+":0"+(hundredths - (seconds*100));
	    else if(minutes<10 && seconds - (minutes*60)>=10 && hundredths - (seconds*100)>=10)
	      timeText = "0"+minutes+":"+(seconds - (minutes*60))+":"+(hundredths - (seconds*100));
	      
	    else if( minutes>=10 && seconds - (minutes*60)<10 && hundredths - (seconds*100)<10)
	      timeText = minutes+":0"+(seconds - (minutes*60))+":0"+(hundredths - (seconds*100));
      else if( minutes>=10 && seconds - (minutes*60)<10 && hundredths - (seconds*100)>=10)
	      timeText = minutes+":0"+(seconds - (minutes*60))+":"+(hundredths - (seconds*100));
      else if( minutes>=10 && seconds - (minutes*60)>=10 && hundredths - (seconds*100)<10)
	      timeText = minutes+":"+(seconds - (minutes*60))+":0"+(hundredths - (seconds*100));
      else if( minutes>=10 && seconds - (minutes*60)>=10 && hundredths - (seconds*100)>=10)
	      timeText = minutes+":"+(seconds - (minutes*60))+":"+(hundredths - (seconds*100));
	      
	    timeCounter.guiText.text = timeText+"";
	    // The clock turns red at five minutes and stays red, as nothing here sets it back.
	    if(minutes>=5){								//elapsed time
	    	timeCounter.guiText.material.color = Color.red;
			}
			}
	    // These markers turn red once their count reaches its goal; nothing later resets the
	    // color.
	    if(hit >= targetCounter)				//targets marker
			logo.guiText.material.color = Color.red;
			
		if(hit2 >= targetSCounter)				//special targets marker
			logoS.guiText.material.color = Color.red;
    
	  logo.guiText.text = " "+hit;				//current targets hit
	  logoS.guiText.text = " "+hit2;			//current special targets hit
		
		// While every regular target is down, talk0 stays half visible and talk5 hidden; this
		// reapplies on every frame.
		if(hit==targetCounter){							//messages
				
			Color talk0Color = talk0.guiTexture.color;
			talk0Color.a = 0.5f;
			talk0.guiTexture.color = talk0Color;
			Color talk5Color = talk5.guiTexture.color;
			talk5Color.a = 0;
			talk5.guiTexture.color = talk5Color;
		}

		// Reaching the ship goal sets gameOver, which freezes the clock, and the results overlay
		// then shows the last timeText.
		if(hit3 >= shipCounter){						//mission complete
			gameOver = true;
			transform.Translate(0,0,0);
			
			Color overColor = over.guiTexture.color;
			overColor.a = 0.5f;
			over.guiTexture.color = overColor;
			Color backmenuColor = backmenu2.guiTexture.color;
			backmenuColor.a = 0.5f;
			backmenu2.guiTexture.color = backmenuColor;
			
			Color counterColor = counter.guiText.material.color;
			counterColor.a = 1;
			counter.guiText.material.color = counterColor;
			counter.guiText.text = timeText;

		    // Input.mousePosition counts from the bottom-left, so on a 1000x800 screen the button
		    // spans x 620 to 780 and y 305 to 355.
		    if( (Input.GetMouseButtonDown(0)) && ((Input.mousePosition.x >= ((Screen.width*0.5f)+120)) && (Input.mousePosition.x <= ((Screen.width*0.5f)+280)) && (Input.mousePosition.y >= ((Screen.height*0.6f)-175)) && (Input.mousePosition.y <= ((Screen.height*0.6f)-125))))
		    { 
		    	Application.LoadLevel(0);
		    }
		}
		
		// First special hit, hit2 = 1 and flag2 = 1: fadeIn raises alpha past 1, flag2 truncates
		// to 0, fadeOut runs until alpha goes below 0, then flag2 = 2 waits for the next hit.
		if(hiter2==true){
		  	if(flag2==hit2){
					fadeIn(missionS);
			}
			if(missionS.guiTexture.color.a > 1)
	    {
	   		// Casting to int truncates, so one frame past full alpha drops flag2 a whole step
	   		// and starts the fade-out.
	   		flag2 = (int)(flag2 - 1*Time.deltaTime);    
	    }
	    if( flag2 <= (hit2-1)){
				fadeOut(missionS);
			}
			if(missionS.guiTexture.color.a < 0){
		   		flag2 = hit2+1;
		   		hiter2 = false;
			}
	  }
	  
		// The regular-target banner follows the same fade cycle as above, driven by flag and hit.
		if(hiter==true){
		  	if(flag==hit){
					fadeIn(mission);
			}
			if(mission.guiTexture.color.a > 1)
	    {
	   		flag = (int)(flag - 1*Time.deltaTime);    
	    }
	    if( flag <= (hit-1)){
				fadeOut(mission);
			}
			if(mission.guiTexture.color.a < 0){
		   		flag = hit+1;
		   		hiter = false;
			}
	  }

	}
	
	public void OnCollisionEnter (Collision collision){
    // Once Unity has destroyed a target, its slot compares equal to null and stops matching.
    for (int i=0; i < targetCounter; i++){
    		if(targetC[i] != null && collision.gameObject==targetC[i]){
	      Destroy(targetC[i]);
	      hit +=1;
	      hiter = true;
	    }
    }

    // Special targets are handled like regular ones but count into hit2 and start the missionS
    // banner.
    for (int j=0; j < targetSCounter; j++){
    		if(j<targetSCounter && targetSC[j] != null && collision.gameObject==targetSC[j]){
	      Destroy(targetSC[j]);
	      hit2 +=1;
	      hiter2 = true;
	    }
    }
   
   // Ships only count after every regular target is hit; a ship that counted is cleared from shipC,
   // so touching it again adds nothing.
   if (hit==targetCounter){
    	for (int f=0; f < shipCounter; f++){
    		if(f<shipCounter && shipC[f] != null && collision.gameObject==shipC[f]){
	      hit3 +=1;
	      shipC[f] = null;
	    }
	    }
    }
	}
	/// <summary>
	/// Alpha is 1 - timeLeft/fadeSpeed; with fadeSpeed 0.5 and timeLeft 0.3, alpha is 0.4. When
	/// alpha passes 1, the timer refills so fadeOut starts from full. The argument is cast with as,
	/// so anything other than a GameObject becomes null.
	/// </summary>
	public void fadeIn(object missionX){
		GameObject fadeTarget = missionX as GameObject;
		
    if(fadeTarget.guiTexture.color.a<1)
    {
   		timeLeft -= Time.deltaTime; 
       float barFade = timeLeft / fadeSpeed;
       float color1 = 1 - barFade;
       Color fadeColor = fadeTarget.guiTexture.color;
       fadeColor.a = color1;
       fadeTarget.guiTexture.color = fadeColor;
    }
    if(fadeTarget.guiTexture.color.a>1){
    	
   		timeLeft = fadeSpeed;
    }
	}
	
	/// <summary>
	/// Alpha follows timeLeft/fadeSpeed and drops below 0 when the timer runs out; the timer is
	/// then refilled for the next fadeIn.
	/// </summary>
	public void fadeOut(object missionX)
  {
  	GameObject fadeTarget = missionX as GameObject;
  	
    if(fadeTarget.guiTexture.color.a>0)
    {
    	timeLeft -= Time.deltaTime; 
       // Alpha follows timeLeft / fadeSpeed; fadeIn refilled the timer, so it falls from 1.
       float barFade = timeLeft / fadeSpeed;
       float color2 = barFade;
       Color fadeColor = fadeTarget.guiTexture.color;
       fadeColor.a = color2;
       fadeTarget.guiTexture.color = fadeColor;
    }
    if(fadeTarget.guiTexture.color.a<0){
				
   		timeLeft = fadeSpeed;
    }
  }
  
  /// <summary>
  /// The pivot is the center of the 32 by 32 icon rectangle (x offset -235 + 16 = -219, y offset 4
  /// + 16 = 20), so the icon turns in place. The negative angle counters the object's z rotation,
  /// and the rotation applies to GUI drawing after it in this call.
  /// </summary>
  public void OnGUI(){

		///////////////////////// MINI-MAP /////////////////////
		roleRotation = transform.eulerAngles.z;
		
		GUIUtility.RotateAroundPivot(-roleRotation, new Vector2(Screen.width*0.5f - 219, Screen.height*0.8f + 20));
		GUI.DrawTexture(new Rect(Screen.width*0.5f - 235, Screen.height*0.8f + 4, 32, 32), mapIcon);
		////////////////////////////////////////
	}
}
