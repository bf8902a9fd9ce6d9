/*
 * Runs a collision-driven mission on the object this component sits on. Touching a listed target
 * or bonus target destroys it, raises a counter and starts a fade of its banner. Ships count only
 * while hitSuccess is exactly one past targetCounter. Update shows the elapsed time until the ship
 * count reaches shipCounter. It then freezes the time, shows the end screen and loads scene 0 on a
 * click inside a fixed rectangle. OnGUI draws a map icon turned against the object's z rotation.
 */
using UnityEngine;

[System.Serializable]
public class missionB1 : MonoBehaviour {

	public GameObject target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20,
					targetS1, targetS2, targetS3, targetS4, targetS5, ship1, ship2, ship3, ship4, ship5;
	/// <summary>
	/// Built in Start from the inspector fields. The loops index them up to targetCounter,
	/// targetSCounter and shipCounter, so those must not exceed 20, 5 and 5.
	/// </summary>
	private GameObject[] targetC, targetSC, shipC;
	/// <summary>
	/// Raised here for listed targets and also by missionB2, so it can run ahead of hit.
	/// </summary>
	internal int hitSuccess;
	/// <summary>
	/// flag and flag2 hold the hit number whose banner fade is pending. After a fade ends they are
	/// set to the hit count plus one.
	/// </summary>
	private int hit, hit2, hit3, flag = 1, flag2 = 1;
	/// <summary>
	/// timeLeft is one countdown shared by both banners' fades.
	/// </summary>
	private float fadeSpeed = 0.5f, timeLeft = 0.5f;
	private GameObject logo, logoS;
	private bool hiter, hiter2;
	private GameObject over, backmenu2;
	private GameObject counter, timeCounter;
	
	public int targetCounter, targetSCounter, shipCounter;
	public GameObject mission, missionS;
	public GameObject talk2, talk0;
	private bool gameOver;
	private string timeText;
	private float startTime;
	private int minutes, seconds, hundredths;
	private float roleRotation;
	public Texture2D mapIcon;

	
	public void Start () {
		startTime = Time.time;
		timeLeft = fadeSpeed;
		
		SetAlpha(mission.guiTexture, 0);
		SetAlpha(missionS.guiTexture, 0);
		
		logo = GameObject.Find("targetCounter");
		logoS = GameObject.Find("targetSCounter");
		over = GameObject.Find("over");
		backmenu2 = GameObject.Find("backmenu2");
		counter = GameObject.Find("counter");
		timeCounter = GameObject.Find("timeCounter");
		
		targetC = new GameObject[] { target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20 };
		targetSC = new GameObject[] { targetS1, targetS2, targetS3, targetS4, targetS5 };
		shipC = new GameObject[] { ship1, ship2, ship3, ship4, ship5 };
		
		SetAlpha(over.guiTexture, 0);
		SetAlpha(backmenu2.guiTexture, 0);
		SetAlpha(counter.guiText.material, 0);
		SetAlpha(talk0.guiTexture, 0);
	}
	
	public void Update () {
		if (gameOver == false) {
			// Whole seconds since Start; seconds - minutes * 60 is the seconds within the current
			// minute.
			seconds = Mathf.FloorToInt(Time.time - startTime);
			// Hundredths of a second since Start, so hundredths - seconds * 100 is the 0-99
			// hundredths field. At 75.437 s: seconds = 75, hundredths = 7543, minutes = 1, text
			// "01:15:43".
			hundredths = Mathf.FloorToInt((Time.time - startTime) * 100);
		
			// minutes rises by at most one per frame, which is enough while frames are shorter than a
			// minute.
			if (seconds - minutes * 60 >= 60) minutes++;
			
			// Each field below 10 gets a leading zero; minutes of 10 or more print as they are.
			if (minutes < 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 < 10) timeText = "0" + minutes + ":" + "0" + (seconds - minutes * 60) + ":" + "0" + (hundredths - seconds * 100);
			else if (minutes < 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 >= 10) timeText = "0" + minutes + ":" + "0" + (seconds - minutes * 60) + ":" + (hundredths - seconds * 100);
			else if (minutes < 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 < 10) timeText = "0" + minutes + ":" + (seconds - minutes * 60) + ":" + "0" + (hundredths - seconds * 100);
			else if (minutes < 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 >= 10) timeText = "0" + minutes + ":" + (seconds - minutes * 60) + ":" + (hundredths - seconds * 100);
			else if (minutes >= 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 < 10) timeText = minutes + ":" + "0" + (seconds - minutes * 60) + ":" + "0" + (hundredths - seconds * 100);
			else if (minutes >= 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 >= 10) timeText = minutes + ":" + "0" + (seconds - minutes * 60) + ":" + (hundredths - seconds * 100);
			else if (minutes >= 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 < 10) timeText = minutes + ":" + (seconds - minutes * 60) + ":" + "0" + (hundredths - seconds * 100);
			else if (minutes >= 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 >= 10) timeText = minutes + ":" + (seconds - minutes * 60) + ":" + (hundredths - seconds * 100);
			
			timeCounter.guiText.text = timeText;
			if (minutes >= 5) timeCounter.guiText.material.color = Color.red;
		}
		
		// The colour follows hit, but the text shows hitSuccess, which also includes missionB2's
		// hits.
		if (hit >= targetCounter) logo.guiText.material.color = Color.red;
		if (hit2 >= targetSCounter) logoS.guiText.material.color = Color.red;
		logo.guiText.text = " " + hitSuccess;
		logoS.guiText.text = " " + hit2;
		
		// This is an equality test, so any further hitSuccess increase undoes it here and also
		// stops ship counting in OnCollisionEnter.
		if (hitSuccess == targetCounter + 1) {
			SetAlpha(talk0.guiTexture, 0.5f);
			SetAlpha(talk2.guiTexture, 0);
		}
		
		// The timer freezes here, and timeText, the last time text, is shown on the end screen.
		if (hit3 >= shipCounter) {
			gameOver = true;
			transform.Translate(0, 0, 0);
			SetAlpha(over.guiTexture, 0.5f);
			SetAlpha(backmenu2.guiTexture, 0.5f);
			SetAlpha(counter.guiText.material, 1);
			counter.guiText.text = timeText;
			// Input.mousePosition starts at the bottom left. On a 1024 by 768 screen the button
			// spans x 632 to 792 and y 285.8 to 335.8.
			if (Input.GetMouseButtonDown(0)) {
				if (Input.mousePosition.x > Screen.width * 0.5f + 120) {
					if (Input.mousePosition.x < Screen.width * 0.5f + 280) {
						if (Input.mousePosition.y > Screen.height * 0.6f - 175) {
							if (Input.mousePosition.y < Screen.height * 0.6f - 125) {
								Application.LoadLevel(0);
							}
						}
					}
				}
			}
		}
		
		if (hiter2 == true) {
			if (flag2 == hit2) fadeIn(missionS);
			// timeLeft goes negative, so alpha overshoots past 1. That drops flag twice over two
			// frames until it is below hit - 1, which starts the fade out. The fade out ends once
			// alpha falls below 0.
			if (missionS.guiTexture.color.a > 1) flag2--;
			if (flag2 < hit2 - 1) fadeOut(missionS);
			if (missionS.guiTexture.color.a < 0) {
				flag2 = hit2 + 1;
				hiter2 = false;
			}
		}
		
		if (hiter == true) {
			if (flag == hit) fadeIn(mission);
			if (mission.guiTexture.color.a > 1) flag--;
			if (flag < hit - 1) fadeOut(mission);
			if (mission.guiTexture.color.a < 0) {
				flag = hit + 1;
				hiter = false;
			}
		}
	}

	public void OnCollisionEnter(Collision collision) {
	
		// A destroyed entry tests false through Unity's object bool check, so a later collision
		// with it is not counted again.
		for (var i = 0; i < targetCounter; i++) {
			if (targetC[i] && collision.gameObject == targetC[i]) {
				Destroy(targetC[i]);
				hit++;
				hitSuccess++;
				hiter = true;
			}
		}
		
		for (var i = 0; i < targetSCounter; i++) {
			if (targetSC[i] && collision.gameObject == targetSC[i]) {
				Destroy(targetSC[i]);
				hit2++;
				hiter2 = true;
			}
		}
	
		if (hitSuccess == targetCounter + 1) { 
			for (var i = 0; i < shipCounter; i++) {
				// Ships are counted only after the target total has passed targetCounter, each once.
				if (i < shipCounter && shipC[i] && collision.gameObject == shipC[i]) { hit3++; shipC[i] = null; }
			}
		}
	}

	public void fadeIn(object missionX) {
		GUITexture texture = ((GameObject)missionX).guiTexture;
		// Alpha rises as 1 - timeLeft/fadeSpeed. With fadeSpeed 0.5 and timeLeft 0.2, alpha is
		// 0.6.
		if (texture.color.a < 1) {
			timeLeft -= Time.deltaTime;
			var a = timeLeft / fadeSpeed;
			var b = 1 - a;
        	SetAlpha(texture, b);
		}
		// Resetting here only happens after the overshoot past 1, ready for the fade out.
		if (texture.color.a > 1) timeLeft = fadeSpeed;
    }

    public void fadeOut(object missionX) {
		GUITexture texture = ((GameObject)missionX).guiTexture;
       	if (texture.color.a > 0)  {		
			timeLeft -= Time.deltaTime;
			var a = timeLeft / fadeSpeed;
			var b = a;
        	SetAlpha(texture, b);
		}
		// The countdown resets only once alpha has gone below 0, ready for the next fade in.
		if (texture.color.a < 0) timeLeft = fadeSpeed;
    }

	public void OnGUI(){
		roleRotation = transform.eulerAngles.z;
		// The pivot is the icon's centre: x is width/2 - 235 + 16 = width/2 - 219, and y is
		// 0.8·height + 4 + 16.
		GUIUtility.RotateAroundPivot (-roleRotation, new Vector2(Screen.width * 0.5f - 219, Screen.height * 0.8f + 20));
		GUI.DrawTexture (new Rect (Screen.width * 0.5f - 235, Screen.height * 0.8f+4, 32, 32), mapIcon);
	}

	private static void SetAlpha(GUITexture texture, float alpha) {
		// Color is a struct, so the changed copy must be assigned back for the alpha to take
		// effect.
		Color color = texture.color;
		color.a = alpha;
		texture.color = color;
	}

	private static void SetAlpha(Material material, float alpha) {
		Color color = material.color;
		color.a = alpha;
		material.color = color;
	}
}
