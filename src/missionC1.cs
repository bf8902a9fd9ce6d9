/*
 * Runs one level's mission: it times the run, shows on-screen counts of main and secondary
 * targets, fades a mission panel in and out after each secondary target, and ends the game once
 * enough ships are touched after all main targets are struck. Secondary targets and ships are
 * counted in OnCollisionEnter, while hit is raised from outside. Update reads all three counters
 * each frame to drive the HUD, the hint dialogue and the game-over screen.
 */
using UnityEngine;

[System.Serializable]
//一关的任务管理
public class missionC1 : MonoBehaviour {
	public GameObject ship1,ship2,ship3,ship4,ship5;
	public GameObject targetS1,targetS2,targetS3,targetS4,targetS5;
	
	/// <summary>
	/// Filled from the five inspector slots in Start; targetSCounter and shipCounter are loop
	/// bounds over these arrays, so neither may exceed 5.
	/// </summary>
	private GameObject[] targetSC;
	private GameObject[] shipC;
	
	/// <summary>
	/// Raised by missionC2 through GetComponent; this class only reads it.
	/// </summary>
	internal int hit = 0;
	private int hit2 = 0;
	private int hit3 = 0;
	
	/// <summary>
	/// The hit2 value the panel fade waits for; see the hiter2 block in Update.
	/// </summary>
	private int flag2 = 1;
	
	private float fadeSpeed = 0.5f;
	/// <summary>
	/// Shared by fadeIn and fadeOut, so only one fade may run at a time; each resets it to
	/// fadeSpeed when its alpha overshoots.
	/// </summary>
	private float timeLeft = 0.5f;
	private GameObject logo;
	private GameObject logoS;
	private bool hiter2 = false;
	private GameObject over;
	private GameObject backmenu2;
	private GameObject counter;
	private GameObject timeCounter;
	
	public int targetCounter;
	public int targetSCounter;
	public int shipCounter;
	
	public GameObject missionS;
	public GameObject talk3;
	public GameObject talk0;
	
	private bool gameOver = false;

	private string timeText;
	private float startTime;
	private int minutes = 0;
	private int totalSeconds;
	private int totalCentiseconds;

	public void Start () {
		startTime = Time.time;
		timeLeft = fadeSpeed;
		Color missionColor = missionS.guiTexture.color;
		missionColor.a = 0;
		missionS.guiTexture.color = missionColor;
		
		// Each Find needs an object with exactly that name in the scene; the alpha writes below
		// hide the pieces that appear only on later events.
		logo = GameObject.Find("targetCounter");
		logoS = GameObject.Find("targetSCounter");
		
		over = GameObject.Find("over");
		backmenu2 = GameObject.Find("backmenu2");
		
		counter = GameObject.Find("counter");
		timeCounter = GameObject.Find("timeCounter");
		
		targetSC = new GameObject[]{targetS1,targetS2,targetS3,targetS4,targetS5};
		shipC = new GameObject[]{ship1,ship2,ship3,ship4,ship5};
		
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
		if(!gameOver){
			totalSeconds = Mathf.FloorToInt(Time.time - startTime);
			totalCentiseconds = Mathf.FloorToInt((Time.time - startTime) * 100);
			
			// Rolls over at most one minute per frame; at 75.42 s, totalSeconds is 75, so minutes
			// becomes 1 and the seconds part is 15.
			if((totalSeconds-minutes*60) >= 60){
				minutes += 1;
			}
			
			// Eight branches zero-pad each field under 10; continuing the example, the centisecond
			// part is 7542 - 7500 = 42, giving 01:15:42.
			if(minutes < 10 && (totalSeconds-minutes*60) < 10 && (totalCentiseconds-totalSeconds*100) < 10){
				timeText = "0" + minutes + ":" + "0" + (totalSeconds-minutes*60) + ":" + "0" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes < 10 && (totalSeconds-minutes*60) < 10 && (totalCentiseconds-totalSeconds*100) >= 10){
				timeText = "0" + minutes + ":" + "0" + (totalSeconds-minutes*60) + ":" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes < 10 && (totalSeconds-minutes*60) >= 10 && (totalCentiseconds-totalSeconds*100) < 10){
				timeText = "0" + minutes + ":" + (totalSeconds-minutes*60) + ":" + "0" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes < 10 && (totalSeconds-minutes*60) >= 10 && (totalCentiseconds-totalSeconds*100) >= 10){
				timeText = "0" + minutes + ":" + (totalSeconds-minutes*60) + ":" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes >= 10 && (totalSeconds-minutes*60) < 10 && (totalCentiseconds-totalSeconds*100) < 10){
				timeText = minutes + ":" + "0" + (totalSeconds-minutes*60) + ":" + "0" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes >= 10 && (totalSeconds-minutes*60) < 10 && (totalCentiseconds-totalSeconds*100) >= 10){
				timeText = minutes + ":" + "0" + (totalSeconds-minutes*60) + ":" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes >= 10 && (totalSeconds-minutes*60) >= 10 && (totalCentiseconds-totalSeconds*100) < 10){
				timeText = minutes + ":" + (totalSeconds-minutes*60) + ":" + "0" + (totalCentiseconds-totalSeconds*100);
			}else if(minutes >= 10 && (totalSeconds-minutes*60) >= 10 && (totalCentiseconds-totalSeconds*100) >= 10){
				timeText = minutes + ":" + (totalSeconds-minutes*60) + ":" + (totalCentiseconds-totalSeconds*100);
			}
			
			timeCounter.guiText.text = timeText;
			
			if(minutes >= 5){
				timeCounter.guiText.material.color = Color.red;
			}
		}
		
		if(hit >= targetCounter){
			logo.guiText.material.color = Color.red;
		}
		
		if(hit2 >= targetSCounter){
			logoS.guiText.material.color = Color.red;
		}
		
		logo.guiText.text = " " + hit;
		logoS.guiText.text = " " + hit2;
		
		//完成任务，获得关卡的提示对话
		if(hit == targetCounter){
			Color talk0Color = talk0.guiTexture.color;
			talk0Color.a = 0.5f;
			talk0.guiTexture.color = talk0Color;
			Color talk3Color = talk3.guiTexture.color;
			talk3Color.a = 0;
			talk3.guiTexture.color = talk3Color;
		}
		
		//游戏结束，显示目前的时间
		if(hit3 >= shipCounter){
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
			
			// Hit test on a 160 by 50 pixel box right of screen centre; a click inside loads the
			// first scene in the build.
			if(Input.GetMouseButtonDown(0)
				&& Input.mousePosition.x > Screen.width*0.5f + 120
				&& Input.mousePosition.x < Screen.width*0.5f + 280
				&& Input.mousePosition.y > Screen.height*0.6f - 175
				&& Input.mousePosition.y < Screen.height*0.6f - 125){
				Application.LoadLevel(0);
			}
		}
		
		//暂时显示关卡内容背景板
		if(hiter2 == true){
			if(flag2 == hit2){
				fadeIn(missionS);
			}
			
			if(missionS.guiTexture.color.a > 1){
				flag2 = (int)(flag2 - Time.deltaTime);
			}
			
			if(flag2 <= hit2-1){
				fadeOut(missionS);
			}
			
			if(missionS.guiTexture.color.a < 0){
				flag2 = hit2 + 1;
				hiter2 = false;
			}
		}
	}
	
	
	public void OnCollisionEnter (Collision collision) {
		for(var i=0;i<targetSCounter;i++){
			if(targetSC[i] && collision.gameObject==targetSC[i]){
				Destroy(targetSC[i]);
				
				hit2 += 1;
				hiter2 = true;
			}
		}
		
		// Ships count only after every main target is struck; nulling the slot keeps the same ship
		// from counting twice.
		if(hit == targetCounter){
			for(var j=0;j<shipCounter;j++){
				if(j < shipCounter && shipC[j] && collision.gameObject==shipC[j]){
					hit3 += 1;
					shipC[j] = null;
				}
			}
		}
	}
	
	/// <summary>
	/// Alpha rises as 1 - timeLeft/fadeSpeed; with fadeSpeed 0.5, 0.25 s in gives 0.5. It passes 1
	/// once timeLeft goes negative, which both the reset here and Update test for.
	/// </summary>
	public void fadeIn(GameObject missionX){
		if(missionX.guiTexture.color.a < 1){
			timeLeft -= Time.deltaTime;
			float ratio = timeLeft/fadeSpeed;
			float t = 1-ratio;
			Color fadeColor = missionX.guiTexture.color;
			fadeColor.a = t;
			missionX.guiTexture.color = fadeColor;
		}
		
		if(missionX.guiTexture.color.a > 1){
			timeLeft = fadeSpeed;
		}
	}
	
	/// <summary>
	/// Alpha is timeLeft/fadeSpeed, falling from 1 until it goes below 0, which triggers the reset
	/// and ends the sequence in Update.
	/// </summary>
	public void fadeOut(GameObject missionX){
		if(missionX.guiTexture.color.a > 0){
			timeLeft -= Time.deltaTime;
			float ratio = timeLeft/fadeSpeed;
			float t = ratio;
			Color fadeColor = missionX.guiTexture.color;
			fadeColor.a = t;
			missionX.guiTexture.color = fadeColor;
		}
		
		if(missionX.guiTexture.color.a < 0){
			timeLeft = fadeSpeed;
		}
	}
	
	public Texture2D mapIcon;
	
	private float roleRotation;
	
	public void OnGUI(){
		roleRotation = this.transform.eulerAngles.z;
		// The pivot is the icon's centre (-235 + 16 and 4 + 16), so the 32 pixel icon turns in
		// place against the object's z rotation.
		GUIUtility.RotateAroundPivot(-roleRotation,new Vector2(Screen.width*0.5f - 219,Screen.height*0.8f + 20));
		GUI.DrawTexture(new Rect(Screen.width*0.5f - 235,Screen.height*0.8f + 4,32,32),mapIcon);
	}
}
