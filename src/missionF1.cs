/*
 * Runs a mission on the object it sits on: a running clock, counts of destroyed targets, a fading
 * notice after each hit, and a game-over screen. OnCollisionEnter is where progress happens: it
 * destroys matching targets, bumps the hit counters and raises hiter or hiter2. Update then
 * redraws the clock and counters, drives the fade state machine through fadeIn and fadeOut, and
 * shows the game-over overlay once enough ships are struck. Start must run first, since it builds
 * the target arrays and finds the GUI objects by name. fadeIn and fadeOut share one timeLeft field
 * for both notices.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class missionF1 : MonoBehaviour
{
	/// <summary>
	/// Up to twenty hit targets; OnCollisionEnter checks only the first targetCounter of them, in
	/// this order.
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

	/// <summary>
	/// Up to five targets of the second kind, checked up to targetSCounter.
	/// </summary>
	public GameObject targetS1;

	public GameObject targetS2;

	public GameObject targetS3;

	public GameObject targetS4;

	public GameObject targetS5;

	/// <summary>
	/// Ships that count toward game over only after hitSuccess reaches targetCounter + 1; checked
	/// up to shipCounter.
	/// </summary>
	public GameObject ship1;

	public GameObject ship2;

	public GameObject ship3;

	public GameObject ship4;

	public GameObject ship5;

	/// <summary>
	/// Arrays built in Start from the public fields above; OnCollisionEnter reads and writes them
	/// by name at run time through GetSlice and SetSlice.
	/// </summary>
	private object targetC;

	private object targetSC;

	private object shipC;

	/// <summary>
	/// Targets destroyed from targetC, plus any increments made from outside; it is shown on the
	/// targetCounter text and compared with targetCounter + 1 to unlock ships.
	/// </summary>
	private int hitSuccess;

	/// <summary>
	/// hit counts targetC hits, hit2 counts targetSC hits and hit3 counts distinct ships struck;
	/// hit and hit2 also pace the fade state machine.
	/// </summary>
	private int hit;

	private int hit2;

	private int hit3;

	/// <summary>
	/// Fade phase for the mission notice: equal to hit while fading in, below it while fading out,
	/// and hit + 1 while idle waiting for the next hit.
	/// </summary>
	private int flag = 1;

	private int flag2 = 1;

	/// <summary>
	/// Each fade takes fadeSpeed seconds; timeLeft counts down within one fade and is reset to
	/// fadeSpeed when alpha passes 1 or 0.
	/// </summary>
	private float fadeSpeed = 0.5f;

	private float timeLeft = 0.5f;

	private object logo;

	private object logoS;

	/// <summary>
	/// Raised by OnCollisionEnter on a hit and cleared by Update once the matching notice has faded
	/// back out.
	/// </summary>
	private bool hiter;

	private bool hiter2;

	private object over;

	private object backmenu2;

	private object counter;

	private object timeCounter;

	/// <summary>
	/// Sizes of the used parts of the three arrays, set in the Inspector. A shipCounter of zero
	/// makes hit3 &gt;= shipCounter true from the first frame.
	/// </summary>
	public int targetCounter;

	public int targetSCounter;

	public int shipCounter;

	public GameObject mission;

	public GameObject missionS;

	public GameObject talk6;

	public GameObject talk0;

	/// <summary>
	/// Set once game over is reached; it stops the clock, so timeText keeps the final time.
	/// </summary>
	private bool gameOver;

	private object timeText;

	private object startTime;

	/// <summary>
	/// Clock parts: minutes is kept across frames, while totalSeconds and totalHundredths are
	/// recomputed each frame as whole elapsed seconds and hundredths since Start.
	/// </summary>
	private int minutes;

	private int totalSeconds;

	private int totalHundredths;

	private object roleRotation;

	public Texture2D mapIcon;

	/// <summary>
	/// Hides the notices and the game-over GUI by zeroing their alpha, finds the GUI objects by
	/// name, and fills the three arrays. The dynamic GetProperty and SetProperty calls change a
	/// copy of the Color struct, so PropagateValueTypeChanges writes it back up the chain of
	/// owners.
	/// </summary>
	public void Start()
	{
		startTime = Time.time;
		timeLeft = fadeSpeed;
		Color color = mission.guiTexture.color;
		color.a = 0f;
		mission.guiTexture.color = color;
		Color color3 = missionS.guiTexture.color;
		color3.a = 0f;
		missionS.guiTexture.color = color3;
		logo = GameObject.Find("targetCounter");
		logoS = GameObject.Find("targetSCounter");
		over = GameObject.Find("over");
		backmenu2 = GameObject.Find("backmenu2");
		counter = GameObject.Find("counter");
		timeCounter = GameObject.Find("timeCounter");
		targetC = new Array(target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20);
		targetSC = new Array(targetS1, targetS2, targetS3, targetS4, targetS5);
		shipC = new Array(ship1, ship2, ship3, ship4, ship5);
		float a = 0f;
		object property = UnityRuntimeServices.GetProperty(over, "guiTexture");
		object property2 = UnityRuntimeServices.GetProperty(property, "color");
		RuntimeServices.SetProperty(property2, "a", a);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
		{
			new UnityRuntimeServices.MemberValueTypeChange(property, "color", property2),
			new UnityRuntimeServices.MemberValueTypeChange(over, "guiTexture", property)
		});
		object property3 = UnityRuntimeServices.GetProperty(backmenu2, "guiTexture");
		object property4 = UnityRuntimeServices.GetProperty(property3, "color");
		RuntimeServices.SetProperty(property4, "a", 0f);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
		{
			new UnityRuntimeServices.MemberValueTypeChange(property3, "color", property4),
			new UnityRuntimeServices.MemberValueTypeChange(backmenu2, "guiTexture", property3)
		});
		object property5 = UnityRuntimeServices.GetProperty(counter, "guiText");
		object property6 = UnityRuntimeServices.GetProperty(property5, "material");
		object property7 = UnityRuntimeServices.GetProperty(property6, "color");
		RuntimeServices.SetProperty(property7, "a", 0f);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
		{
			new UnityRuntimeServices.MemberValueTypeChange(property6, "color", property7),
			new UnityRuntimeServices.MemberValueTypeChange(property5, "material", property6),
			new UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", property5)
		});
		Color color5 = talk0.guiTexture.color;
		color5.a = 0f;
		talk0.guiTexture.color = color5;
	}

	public void Update()
	{
		if (!gameOver)
		{
			// Example: 75.37 s after Start gives totalSeconds 75 and totalHundredths 7537.
			totalSeconds = Mathf.FloorToInt(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, startTime)));
			totalHundredths = Mathf.FloorToInt(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, startTime), 100)));
			// Adds at most one minute per frame; with minutes 0 and 75 seconds it becomes 1,
			// leaving 15 seconds and 37 hundredths to show.
			if (checked(totalSeconds - minutes * 60) >= 60)
			{
				minutes = checked(minutes + 1);
			}
			// Eight cases pad each of minutes, seconds and hundredths with a leading 0 when below
			// 10, giving mm:ss:hh; the example reads 01:15:37, and 3.05 s reads 00:03:05.
			if (checked(minutes < 10 && totalSeconds - minutes * 60 < 10 && totalHundredths - totalSeconds * 100 < 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", minutes), ":"), "0"), checked(totalSeconds - minutes * 60)), ":"), "0"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes < 10 && totalSeconds - minutes * 60 < 10 && totalHundredths - totalSeconds * 100 >= 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", minutes), ":"), "0"), checked(totalSeconds - minutes * 60)), ":"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes < 10 && totalSeconds - minutes * 60 >= 10 && totalHundredths - totalSeconds * 100 < 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", minutes), ":"), checked(totalSeconds - minutes * 60)), ":"), "0"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes < 10 && totalSeconds - minutes * 60 >= 10 && totalHundredths - totalSeconds * 100 >= 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", minutes), ":"), checked(totalSeconds - minutes * 60)), ":"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes >= 10 && totalSeconds - minutes * 60 < 10 && totalHundredths - totalSeconds * 100 < 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(minutes, ":"), "0"), checked(totalSeconds - minutes * 60)), ":"), "0"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes >= 10 && totalSeconds - minutes * 60 < 10 && totalHundredths - totalSeconds * 100 >= 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(minutes, ":"), "0"), checked(totalSeconds - minutes * 60)), ":"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes >= 10 && totalSeconds - minutes * 60 >= 10 && totalHundredths - totalSeconds * 100 < 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(minutes, ":"), checked(totalSeconds - minutes * 60)), ":"), "0"), checked(totalHundredths - totalSeconds * 100));
			}
			else if (checked(minutes >= 10 && totalSeconds - minutes * 60 >= 10 && totalHundredths - totalSeconds * 100 >= 10))
			{
				timeText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(minutes, ":"), checked(totalSeconds - minutes * 60)), ":"), checked(totalHundredths - totalSeconds * 100));
			}
			object o = timeText;
			object property = UnityRuntimeServices.GetProperty(timeCounter, "guiText");
			RuntimeServices.SetProperty(property, "text", o);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1]
			{
				new UnityRuntimeServices.MemberValueTypeChange(timeCounter, "guiText", property)
			});
			// The clock text turns red from five minutes on.
			if (minutes >= 5)
			{
				Color red = Color.red;
				object property2 = UnityRuntimeServices.GetProperty(timeCounter, "guiText");
				object property3 = UnityRuntimeServices.GetProperty(property2, "material");
				RuntimeServices.SetProperty(property3, "color", red);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(property2, "material", property3),
					new UnityRuntimeServices.MemberValueTypeChange(timeCounter, "guiText", property2)
				});
			}
		}
		// Each counter text turns red once its hit count reaches its target count; with a count of
		// zero it is red from the start.
		if (hit >= targetCounter)
		{
			Color red2 = Color.red;
			object property4 = UnityRuntimeServices.GetProperty(logo, "guiText");
			object property5 = UnityRuntimeServices.GetProperty(property4, "material");
			RuntimeServices.SetProperty(property5, "color", red2);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property4, "material", property5),
				new UnityRuntimeServices.MemberValueTypeChange(logo, "guiText", property4)
			});
		}
		if (hit2 >= targetSCounter)
		{
			Color red3 = Color.red;
			object property6 = UnityRuntimeServices.GetProperty(logoS, "guiText");
			object property7 = UnityRuntimeServices.GetProperty(property6, "material");
			RuntimeServices.SetProperty(property7, "color", red3);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property6, "material", property7),
				new UnityRuntimeServices.MemberValueTypeChange(logoS, "guiText", property6)
			});
		}
		// The first text shows hitSuccess, not hit, after a leading space; the second shows hit2.
		string o2 = RuntimeServices.op_Addition(" ", hitSuccess);
		object property8 = UnityRuntimeServices.GetProperty(logo, "guiText");
		RuntimeServices.SetProperty(property8, "text", o2);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1]
		{
			new UnityRuntimeServices.MemberValueTypeChange(logo, "guiText", property8)
		});
		string o3 = RuntimeServices.op_Addition(" ", hit2);
		object property9 = UnityRuntimeServices.GetProperty(logoS, "guiText");
		RuntimeServices.SetProperty(property9, "text", o3);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1]
		{
			new UnityRuntimeServices.MemberValueTypeChange(logoS, "guiText", property9)
		});
		// Once hitSuccess reaches one more than targetCounter, talk0 appears at half alpha and
		// talk6 is hidden.
		if (hitSuccess == checked(targetCounter + 1))
		{
			Color color = talk0.guiTexture.color;
			color.a = 0.5f;
			talk0.guiTexture.color = color;
			Color color3 = talk6.guiTexture.color;
			color3.a = 0f;
			talk6.guiTexture.color = color3;
		}
		// Game over: the overlay shows at half alpha and the counter text at full alpha with the
		// frozen time, and this block keeps running every frame afterward.
		if (hit3 >= shipCounter)
		{
			gameOver = true;
			base.transform.Translate(0, 0, 0);
			object property10 = UnityRuntimeServices.GetProperty(over, "guiTexture");
			object property11 = UnityRuntimeServices.GetProperty(property10, "color");
			RuntimeServices.SetProperty(property11, "a", 0.5f);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property10, "color", property11),
				new UnityRuntimeServices.MemberValueTypeChange(over, "guiTexture", property10)
			});
			object property12 = UnityRuntimeServices.GetProperty(backmenu2, "guiTexture");
			object property13 = UnityRuntimeServices.GetProperty(property12, "color");
			RuntimeServices.SetProperty(property13, "a", 0.5f);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property12, "color", property13),
				new UnityRuntimeServices.MemberValueTypeChange(backmenu2, "guiTexture", property12)
			});
			object property14 = UnityRuntimeServices.GetProperty(counter, "guiText");
			object property15 = UnityRuntimeServices.GetProperty(property14, "material");
			object property16 = UnityRuntimeServices.GetProperty(property15, "color");
			RuntimeServices.SetProperty(property16, "a", 1);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property15, "color", property16),
				new UnityRuntimeServices.MemberValueTypeChange(property14, "material", property15),
				new UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", property14)
			});
			object a4 = timeText;
			object property17 = UnityRuntimeServices.GetProperty(counter, "guiText");
			RuntimeServices.SetProperty(property17, "text", a4);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1]
			{
				new UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", property17)
			});
			// A left click inside a 160 by 50 pixel box right of centre reloads scene 0; on an 800
			// by 600 screen that is x 520 to 680 and y 185 to 235, with mouse y measured from the
			// bottom.
			if (Input.GetMouseButtonDown(0) && Input.mousePosition.x > (float)Screen.width * 0.5f + 120f && Input.mousePosition.x < (float)Screen.width * 0.5f + 280f && Input.mousePosition.y > (float)Screen.height * 0.6f - 175f && Input.mousePosition.y < (float)Screen.height * 0.6f - 125f)
			{
				Application.LoadLevel(0);
			}
		}
		// Fade state machine for missionS, mirrored below for mission. Trace from idle with flag2
		// at 1: a hit makes hit2 1, equal to flag2, so fadeIn runs each frame. Once alpha passes
		// 1, flag2 drops by one, because the int cast of 1 minus a deltaTime under a second is 0.
		// That stops fadeIn and starts fadeOut. Once alpha falls below 0, flag2 becomes 2, which
		// the next hit will match.
		if (hiter2 == true)
		{
			if (flag2 == hit2)
			{
				fadeIn(missionS);
			}
			if (missionS.guiTexture.color.a > 1f)
			{
				flag2 = checked((int)(flag2 - Time.deltaTime));
			}
			if (flag2 <= checked(hit2 - 1))
			{
				fadeOut(missionS);
			}
			if (missionS.guiTexture.color.a < 0f)
			{
				flag2 = checked(hit2 + 1);
				hiter2 = false;
			}
		}
		// Same steps for mission, keyed on hit and flag.
		if (hiter == true)
		{
			if (flag == hit)
			{
				fadeIn(mission);
			}
			if (mission.guiTexture.color.a > 1f)
			{
				flag = checked((int)(flag - Time.deltaTime));
			}
			if (flag <= checked(hit - 1))
			{
				fadeOut(mission);
			}
			if (mission.guiTexture.color.a < 0f)
			{
				flag = checked(hit + 1);
				hiter = false;
			}
		}
	}

	/// <summary>
	/// Each loop compares the struck object against the used slots; a destroyed or emptied slot
	/// tests false, so each target is counted once. Ships are checked only after hitSuccess equals
	/// targetCounter + 1, one above what the first loop alone can add with distinct targets.
	/// </summary>
	public void OnCollisionEnter(Collision collision)
	{
		for (int num = 0; num < targetCounter; num = checked(num + 1))
		{
			if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetC", new object[1] { num })) && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetC", new object[1] { num })))
			{
				object slice = RuntimeServices.GetSlice(this, "targetC", new object[1] { num });
				if (!(slice is UnityEngine.Object))
				{
					slice = RuntimeServices.Coerce(slice, typeof(UnityEngine.Object));
				}
				UnityEngine.Object.Destroy((UnityEngine.Object)slice);
				hit = checked(hit + 1);
				hitSuccess = checked(hitSuccess + 1);
				hiter = true;
			}
		}
		for (int num2 = 0; num2 < targetSCounter; num2 = checked(num2 + 1))
		{
			if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetSC", new object[1] { num2 })) && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetSC", new object[1] { num2 })))
			{
				object slice2 = RuntimeServices.GetSlice(this, "targetSC", new object[1] { num2 });
				if (!(slice2 is UnityEngine.Object))
				{
					slice2 = RuntimeServices.Coerce(slice2, typeof(UnityEngine.Object));
				}
				UnityEngine.Object.Destroy((UnityEngine.Object)slice2);
				hit2 = checked(hit2 + 1);
				hiter2 = true;
			}
		}
		if (hitSuccess != checked(targetCounter + 1))
		{
			return;
		}
		for (int num3 = 0; num3 < shipCounter; num3 = checked(num3 + 1))
		{
			if (num3 < shipCounter && RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "shipC", new object[1] { num3 })) && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "shipC", new object[1] { num3 })))
			{
				hit3 = checked(hit3 + 1);
				// Clearing the slot keeps one ship from raising hit3 twice.
				RuntimeServices.SetSlice(this, "shipC", new object[2] { num3, null });
			}
		}
	}

	/// <summary>
	/// Moves alpha toward 1 on each call as alpha = 1 - timeLeft / fadeSpeed. With fadeSpeed 0.5
	/// and 0.1 s frames it goes 0.2, 0.4 and onward until it passes 1. timeLeft then resets so the
	/// following fadeOut starts with a full fadeSpeed.
	/// </summary>
	public void fadeIn(object missionX)
	{
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
		{
			timeLeft -= Time.deltaTime;
			float num = timeLeft / fadeSpeed;
			float num2 = 1f - num;
			object property = UnityRuntimeServices.GetProperty(missionX, "guiTexture");
			object property2 = UnityRuntimeServices.GetProperty(property, "color");
			RuntimeServices.SetProperty(property2, "a", num2);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property, "color", property2),
				new UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", property)
			});
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
		{
			timeLeft = fadeSpeed;
		}
	}

	/// <summary>
	/// Mirror of fadeIn: alpha = timeLeft / fadeSpeed falls from about 1 to below 0, after which
	/// timeLeft resets. It counts on fadeIn having just reset timeLeft to fadeSpeed.
	/// </summary>
	public void fadeOut(object missionX)
	{
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
		{
			timeLeft -= Time.deltaTime;
			float num = timeLeft / fadeSpeed;
			float a = num;
			object property = UnityRuntimeServices.GetProperty(missionX, "guiTexture");
			object property2 = UnityRuntimeServices.GetProperty(property, "color");
			RuntimeServices.SetProperty(property2, "a", a);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(property, "color", property2),
				new UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", property)
			});
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
		{
			timeLeft = fadeSpeed;
		}
	}

	/// <summary>
	/// Draws mapIcon as a 32 pixel square turned by the negative of this object's z rotation. The
	/// pivot is the icon's centre: 235 - 16 = 219 left of mid-screen and 4 + 16 = 20 below 80
	/// percent of the height.
	/// </summary>
	public void OnGUI()
	{
		roleRotation = base.transform.eulerAngles.z;
		GUIUtility.RotateAroundPivot(RuntimeServices.UnboxSingle(RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", roleRotation)), new Vector2((float)Screen.width * 0.5f - 219f, (float)Screen.height * 0.8f + 20f));
		GUI.DrawTexture(new Rect((float)Screen.width * 0.5f - 235f, (float)Screen.height * 0.8f + 4f, 32f, 32f), mapIcon);
	}
}
