/*
 * Runs a timed target-hitting mission for the object this component is on. Collisions with listed
 * targets destroy them and raise hit counts, and once every required target is hit, collisions
 * with listed ships count toward ending the game. Update formats the elapsed time into a mm:ss:hh
 * label each frame, refreshes the counters, reveals a dialogue texture, and, once enough ships
 * count, freezes the clock and shows an end screen whose button reloads scene 0. Each new hit
 * recorded by OnCollisionEnter makes Update fade a mission texture in and out through fadeIn and
 * fadeOut, and OnGUI draws a map icon counter-rotated to the object's roll.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class missionH : MonoBehaviour {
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
	public GameObject targetS1;
	public GameObject targetS2;
	public GameObject targetS3;
	public GameObject targetS4;
	public GameObject targetS5;
	public GameObject ship1;
	public GameObject ship2;
	public GameObject ship3;
	public GameObject ship4;
	public GameObject ship5;
	/// <summary>
	/// These are filled once in Start from the inspector fields, so later changes to those fields
	/// are not seen. OnCollisionEnter reads all three lists and clears ship entries.
	/// </summary>
	private UnityScript.Lang.Array targetC;
	private UnityScript.Lang.Array targetSC;
	private UnityScript.Lang.Array shipC;
	/// <summary>
	/// hit counts destroyed main targets, hit2 counts destroyed S targets, and hit3 counts ships
	/// that were counted.
	/// </summary>
	private int hit;
	private int hit2;
	private int hit3;
	/// <summary>
	/// These are both the goals and how many leading entries of the 25-, 5- and 5-entry lists
	/// OnCollisionEnter checks.
	/// </summary>
	public int targetCounter;
	public int targetSCounter;
	public int shipCounter;
	/// <summary>
	/// The hit number whose fade is due next; starting at 1 makes the first hit start a fade.
	/// </summary>
	private int flag;
	private int flag2;
	public GameObject mission;
	public GameObject missionS;
	/// <summary>
	/// Set by a collision and cleared once the matching fade-out has finished.
	/// </summary>
	private bool hiter;
	private bool hiter2;
	/// <summary>
	/// fadeSpeed is the fade length in seconds; timeLeft is one countdown shared by fadeIn and
	/// fadeOut for both mission textures.
	/// </summary>
	private float fadeSpeed;
	private float timeLeft;
	private GameObject logo;
	private GameObject logoS;
	private GameObject over;
	private GameObject backmenu2;
	public GameObject talk8;
	public GameObject talk0;
	private bool gameOver;
	private GameObject counter;
	private GameObject timeCounter; 
	private string timeText;
	private float startTime;
	private int minutes;
	private int seconds;
	private int hundredths;
	private float roleRotation;
	public Texture2D mapIcon;
	public missionH () {
		flag = 1;
		flag2 = 1;
		fadeSpeed = 0.5f;
		timeLeft = 0.5f;
	}
	public virtual void Start () {
		startTime = Time.time;
		timeLeft = fadeSpeed;
		// Start hides the overlays by setting their alpha to 0. Update later raises the alpha
		// again.
		Color missionColor = mission.guiTexture.color;
		missionColor.a = 0f;
		mission.guiTexture.color = missionColor;
		Color missionSColor = missionS.guiTexture.color;
		missionSColor.a = 0f;
		missionS.guiTexture.color = missionSColor;
		logo = GameObject.Find("targetCounter");
		logoS = GameObject.Find("targetSCounter");
		over = GameObject.Find("over");
		backmenu2 = GameObject.Find("backmenu2");
		counter = GameObject.Find("counter");
		timeCounter = GameObject.Find("timeCounter");
		targetC = new UnityScript.Lang.Array(new System.Object[] {target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20, target21, target22, target23, target24, target25});
		targetSC = new UnityScript.Lang.Array(new System.Object[] {targetS1, targetS2, targetS3, targetS4, targetS5});
		shipC = new UnityScript.Lang.Array(new System.Object[] {ship1, ship2, ship3, ship4, ship5});
		Color overColor = over.guiTexture.color;
		overColor.a = 0;
		over.guiTexture.color = overColor;
		Color backColor = backmenu2.guiTexture.color;
		backColor.a = 0;
		backmenu2.guiTexture.color = backColor;
		Color counterColor = counter.guiText.material.color;
		counterColor.a = 0;
		counter.guiText.material.color = counterColor;
		Color talk0Color = talk0.guiTexture.color;
		talk0Color.a = 0;
		talk0.guiTexture.color = talk0Color;
	}
	public virtual void Update () {
		if(!(gameOver)){
			// Both values count the whole run, not the part within the current minute; the display
			// subtracts minutes*60 and seconds*100 to get each field.
			seconds = Mathf.FloorToInt(((float) (Time.time - startTime)));
			hundredths = Mathf.FloorToInt(((float) ((Time.time - startTime) * 100)));
			// Minutes go up by at most one per frame, so minutes catches up one step per frame after
			// a large jump. For example, at 65.42 s elapsed, seconds=65, hundredths=6542 and
			// minutes=1, so the display reads "01:05:42".
			if((seconds - minutes*60) >= 60){
				minutes++;
			}
			// The eight branches cover every mix of fields below 10 and add a leading "0" to each
			// such field, for example 3 min, 7 s, 5 hundredths gives "03:07:05".
			if((minutes<10&&seconds-minutes*60<10&&hundredths-seconds*100<10)){timeText = "0"+minutes+":"+"0"+(seconds-(minutes*60))+":"+"0"+(hundredths-(seconds*100));}
			else if((minutes<10&&seconds-minutes*60<10&&hundredths-seconds*100>=10)){timeText = "0"+minutes+":"+"0"+(seconds-(minutes*60))+":"+(hundredths-(seconds*100));}
			else if((minutes<10&&seconds-minutes*60>=10&&hundredths-seconds*100<10)){timeText = "0"+minutes+":"+(seconds-(minutes*60))+":"+"0"+(hundredths-(seconds*100));}
			else if((minutes<10&&seconds-minutes*60>=10&&hundredths-seconds*100>=10)){timeText = "0"+minutes+":"+(seconds-(minutes*60))+":"+(hundredths-(seconds*100));}
			else if((minutes>=10&&seconds-minutes*60<10&&hundredths-seconds*100<10)){timeText = minutes+":"+"0"+(seconds-(minutes*60))+":"+"0"+(hundredths-(seconds*100));}
			else if((minutes>=10&&seconds-minutes*60<10&&hundredths-seconds*100>=10)){timeText = minutes+":"+"0"+(seconds-(minutes*60))+":"+(hundredths-(seconds*100));}
			else if((minutes>=10&&seconds-minutes*60>=10&&hundredths-seconds*100<10)){timeText = minutes+":"+(seconds-(minutes*60))+":"+"0"+(hundredths-(seconds*100));}
			else if((minutes>=10&&seconds-minutes*60>=10&&hundredths-seconds*100>=10)){timeText = minutes+":"+(seconds-(minutes*60))+":"+(hundredths-(seconds*100));}
			timeCounter.guiText.text = timeText;
			// minutes counts whole minutes, so the display turns red from five minutes onward.
			if(minutes >= 5){
				timeCounter.guiText.material.color= Color.red;
			}
		}
		// The label turns red once the goal is met and stays red, because nothing resets its
		// colour.
		if((hit >= targetCounter)){
			logo.guiText.material.color = Color.red;
		}
		if((hit2 >= targetSCounter)){
			logoS.guiText.material.color = Color.red;
		}
		logo.guiText.text = " "+hit;
		logoS.guiText.text = " "+hit2;
		// Once every main target is hit, talk0 is shown at half alpha and talk8 is hidden.
		if((hit == targetCounter)){
			Color talk0Color = talk0.guiTexture.color;
			talk0Color.a = 0.5f;
			talk0.guiTexture.color = talk0Color;
			Color talk8Color = talk8.guiTexture.color;
			talk8Color.a = 0;
			talk8.guiTexture.color = talk8Color;
		}
		// With shipCounter at 0, this holds from the first frame. gameOver stops the timer block
		// above, so timeText keeps the final time shown in counter.
		if((hit3 >= shipCounter)){
			gameOver = true;
			this.transform.Translate(0f, 0f, 0f);
			Color overColor = over.guiTexture.color;
			overColor.a = 0.5f;
			over.guiTexture.color = overColor;
			Color backColor = backmenu2.guiTexture.color;
			backColor.a = 0.5f;
			backmenu2.guiTexture.color = backColor;
			Color counterColor = counter.guiText.material.color;
			counterColor.a = 1;
			counter.guiText.material.color = counterColor;
			counter.guiText.text = timeText;
			if((Input.GetMouseButtonDown(0))){
				// A click loads scene 0 only if it lands strictly inside the box from width/2+120
				// to width/2+280 across and from 0.6*height-175 to 0.6*height-125 up.
				if(!((Input.mousePosition.x <= ((((Screen.width * 0.5f)) + 120))))){
					if(!((Input.mousePosition.x >= ((((Screen.width * 0.5f)) + 280))))){
						if(!((Input.mousePosition.y <= ((((Screen.height * 0.6f)) - 175))))){
							if(!((Input.mousePosition.y >= ((((Screen.height * 0.6f)) - 125))))){
								Application.LoadLevel(0);
							}
						}
					}
				}
			}
		}
		if(hiter2){
			if((flag2 == hit2)){
				fadeIn(missionS);
			}
			if(!(missionS.guiTexture.color.a <= 1)){
				flag2 = (int) (flag2 - Time.deltaTime);
			}
			if((flag2 <= hit2 - 1)){
				fadeOut(missionS);
			}
			if(!(missionS.guiTexture.color.a >= 0)){
				flag2 = hit2 + 1;
				hiter2 = false;
			}
		}
		// For example, with flag 1 and a first hit, fadeIn runs until alpha passes 1. Then (int)(1
		// - deltaTime) truncates to 0, which is at most hit-1, so fadeOut runs. When alpha drops
		// below 0, flag becomes 2 to wait for the next hit.
		if(hiter){
			if((flag == hit)){
				fadeIn(mission);
			}
			if(!(mission.guiTexture.color.a <= 1)){
				flag = (int) (flag - Time.deltaTime);
			}
			if((flag <= hit - 1)){
				fadeOut(mission);
			}
			if(!(mission.guiTexture.color.a >= 0)){
				flag = hit + 1;
				hiter = false;
			}
		}
	}
	public virtual void OnCollisionEnter (Collision collision) {
		for(int i = 0; i < targetCounter; i++){
			// Entries that test false, such as destroyed targets, are skipped, so a collision
			// counts a target at most once.
			if(Boo.Lang.Runtime.RuntimeServices.ToBool(targetC[i]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, targetC[i])){
				UnityEngine.Object.Destroy((UnityEngine.Object) targetC[i]);
				hit++;
				hiter = true;
			}
		}
		for(int i = 0; i < targetSCounter; i++){
			if(Boo.Lang.Runtime.RuntimeServices.ToBool(targetSC[i]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, targetSC[i])){
				UnityEngine.Object.Destroy((UnityEngine.Object) targetSC[i]);
				hit2++;
				hiter2 = true;
			}
		}
		// Ships count only after every required target is hit. Ships are not destroyed; a ship
		// that counted is cleared from shipC, so it counts once.
		if((hit == targetCounter)){
			for(int i = 0; i < shipCounter; i++){
				if(Boo.Lang.Runtime.RuntimeServices.ToBool(shipC[i]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, shipC[i])){
					hit3++;
					shipC[i] = null;
				}
			}
		}
	}
	/// <summary>
	/// Alpha is 1 - timeLeft/fadeSpeed. With fadeSpeed 0.5 it rises from 0 to 1 over half a second.
	/// The countdown resets only after alpha overshoots 1, which leaves timeLeft ready for fadeOut.
	/// </summary>
	public virtual void fadeIn (object missionX) {
		GUITexture texture = ((GameObject) missionX).guiTexture;
		if((texture.color.a < 1)){
			timeLeft -= Time.deltaTime;
			float tp = ((float) (timeLeft / fadeSpeed));
			float rotationA = ((float) (1 - tp));
			Color color = texture.color;
			color.a = rotationA;
			texture.color = color;
		}
		if((texture.color.a > 1)){
			timeLeft = fadeSpeed;
		}
	}
	/// <summary>
	/// Alpha is timeLeft/fadeSpeed, which falls from 1 to 0 as the shared countdown runs out. It
	/// resets once alpha goes below 0.
	/// </summary>
	public virtual void fadeOut (object missionX) {
		GUITexture texture = ((GameObject) missionX).guiTexture;
		if((texture.color.a > 0)){
			timeLeft -= Time.deltaTime;
			float tp = ((float) (timeLeft / fadeSpeed));
			float rotationB = ((float) tp);
			Color color = texture.color;
			color.a = rotationB;
			texture.color = color;
		}
		if((texture.color.a < 0)){
			timeLeft = fadeSpeed;
		}
	}
	public virtual void OnGUI () {
		roleRotation = this.transform.eulerAngles.z;
		// The pivot is the centre of the 32x32 icon rect: -235+16 = -219 across and 4+16 = 20
		// down. Rotating by the negative roll turns the icon against the object's z rotation.
		GUIUtility.RotateAroundPivot(((float) (-roleRotation)), new Vector2((((float)Screen.width * 0.5f) - 219), (((float)Screen.height * 0.8f) + 20)));
		GUI.DrawTexture(new Rect((((float)Screen.width * 0.5f) - 235), (((float)Screen.height * 0.8f) + 4), (float)32, (float)32), mapIcon);
	}
}
