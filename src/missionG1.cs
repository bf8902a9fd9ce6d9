/*
 * Tracks one mission's progress and end state on the HUD. Start looks up the named GUI objects and
 * hides the game-over overlays. Update then runs an elapsed-time clock and prints the two hit
 * counters every frame. Ship collisions add to hit3 only after hitSuccess equals targetCounter;
 * missionG2 raises hitSuccess through a late-bound set on the Role object's missionG1. Once hit3
 * reaches shipCounter, Update sets gameOver, which freezes the clock, shows the overlays with the
 * final time, and lets a click in one screen region reload scene 0. OnGUI draws a map icon that
 * turns against the object's roll.
 */
using UnityEngine;

[System.Serializable]
public class missionG1 : MonoBehaviour
{
	//宇宙船の次元と船全体へのモデルとコライダーを入れる。
	public GameObject ship1;
	public GameObject ship2;
	public GameObject ship3;
	public GameObject ship4;
	public GameObject ship5;
	/// <summary>
	/// Holds ship1 to ship5 in slot order, filled in Start. OnCollisionEnter nulls a slot once that
	/// ship has counted, so each ship adds to hit3 at most once.
	/// </summary>
	object shipC;
	
	/// <summary>
	/// The count of targets hit. Update compares it with targetCounter to turn the counter red and
	/// to swap the talk textures. OnCollisionEnter counts ships only while it equals targetCounter
	/// exactly.
	/// </summary>
	int hitSuccess;
	int hit;
	int hit2;
	int hit3;
	float fadeSpeed = 0.5f;
	float timeLeft = 0.5f;
	object logo;
	object logoS;
	bool hiter = false;
	bool hiter2 = false;
	object over;
	object backmenu2;
	object counter;
	object timeCounter;
	
	//下記「mission○」はゲーム中に表示するミッション達成に必要な数を変えるためのもの
	public int targetCounter;
	public int targetSCounter;
	public int shipCounter;
	public GameObject talk7;
	public GameObject talk0;

	/// <summary>
	/// Set once hit3 reaches shipCounter and never cleared here. It stops the clock, so the overlay
	/// keeps the last time text.
	/// </summary>
	bool gameOver = false;
	object timeText;
	object startTime;
	int minutes;
	int seconds;
	int hundredths;
	object roleRotation;
	
	//Mapアイコンの画像を入れるためのもの
	public Texture2D mapIcon;
	
	//初期化処理
	public virtual void  Start ()
	{
		// The clock counts from this moment. Every later reading subtracts it from Time.time.
		this.startTime = Time.time;
		this.timeLeft = this.fadeSpeed;
		
		this.logo = GameObject.Find("targetCounter");
		this.logoS = GameObject.Find("targetSCounter");
		this.over = GameObject.Find("over");
		this.backmenu2 = GameObject.Find("backmenu2");
		this.counter = GameObject.Find("counter");
		this.timeCounter = GameObject.Find("timeCounter");
		
		// Fixed at five slots in Start. A later change to ship1 to ship5 in the inspector does not
		// reach the collision check.
		this.shipC = new UnityScript.Lang.Array(new object[]{this.ship1, this.ship2, this.ship3, this.ship4, this.ship5});
		
		// Color is a struct, so setting alpha changes a copy. The propagate call writes that copy
		// back through guiTexture to the object. The same pattern sets the counter's material
		// colour below. Together these calls hide the overlays until game over.
		object overTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.over, "guiTexture");
		object overColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(overTexture, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(overColor, "a", 0);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(overTexture, "color", overColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.over, "guiTexture", overTexture)});
		
		object backTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.backmenu2, "guiTexture");
		object backColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(backTexture, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(backColor, "a", 0);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(backTexture, "color", backColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.backmenu2, "guiTexture", backTexture)});
		
		object counterText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.counter, "guiText");
		object counterMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterText, "material");
		object counterColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterMaterial, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(counterColor, "a", 0);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterMaterial, "color", counterColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterText, "material", counterMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.counter, "guiText", counterText)});
		
		// The same copy-and-assign step in typed form. It keeps talk0 hidden until the hit target
		// is met.
		Color talk0Color = this.talk0.guiTexture.color;
		talk0Color.a = 0;
		this.talk0.guiTexture.color = talk0Color;
	}
	
	//アップデート
	public virtual void  Update ()
	{
		if(!this.gameOver)
		{
			//タイマー処理（タイムアタック？）
			this.seconds = Mathf.FloorToInt(((float) (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.startTime)))));
			// Holds total elapsed hundredths. Subtracting seconds*100 leaves 0 to 99. For example,
			// 7.08 s gives seconds 7 and hundredths 708, so the part shown is 8, printed as
			// "00:07:08".
			this.hundredths = Mathf.FloorToInt(((float) (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.startTime), 100)))));
			// Minutes go up by at most one per frame, and only when the seconds part reaches 60.
			// For example, seconds = 75 with minutes = 1 leaves 15 seconds.
			if(this.seconds - this.minutes * 60 >= 60)
			{
				this.minutes = this.minutes + 1;
			}
			// These eight branches zero-pad each field below 10. For example, minutes 1, seconds 5 and
			// hundredths 43 give "01:05:43"; minutes of 10 or more print unpadded.
			if(this.minutes < 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 < 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.minutes), ":"), "0"), this.seconds - this.minutes * 60), ":"), "0"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes < 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 >= 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.minutes), ":"), "0"), this.seconds - this.minutes * 60), ":"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes < 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 < 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.minutes), ":"), this.seconds - this.minutes * 60), ":"), "0"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes < 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 >= 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.minutes), ":"), this.seconds - this.minutes * 60), ":"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes >= 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 < 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.minutes, ":"), "0"), this.seconds - this.minutes * 60), ":"), "0"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes >= 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 >= 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.minutes, ":"), "0"), this.seconds - this.minutes * 60), ":"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes >= 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 < 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.minutes, ":"), this.seconds - this.minutes * 60), ":"), "0"), this.hundredths - this.seconds * 100);
			}
			else if(this.minutes >= 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 >= 10)
			{
				this.timeText = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.minutes, ":"), this.seconds - this.minutes * 60), ":"), this.hundredths - this.seconds * 100);
			}
			
			// guiText is read back, given the new text and written back to timeCounter each frame
			// while the clock runs.
			object timeGuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.timeCounter, "guiText");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(timeGuiText, "text", this.timeText);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.timeCounter, "guiText", timeGuiText)});
			
			// The clock turns red from five minutes onward. Nothing here sets it back, so it stays
			// red.
			if(this.minutes >= 5)
			{
				object timeGuiText2 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.timeCounter, "guiText");
				object timeMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(timeGuiText2, "material");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(timeMaterial, "color", Color.red);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(timeGuiText2, "material", timeMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.timeCounter, "guiText", timeGuiText2)});
			}
		}
		
		// Turns the target counter red once the hit goal is met, and keeps it red while hitSuccess
		// stays at or above targetCounter.
		if(this.hitSuccess >= this.targetCounter)
		{
			object logoText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logo, "guiText");
			object logoMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(logoText, "material");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(logoMaterial, "color", Color.red);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoText, "material", logoMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logo, "guiText", logoText)});
		}
		
		// The same check for hit2 against targetSCounter, applied to the second counter.
		if(this.hit2 >= this.targetSCounter)
		{
			object logoSText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logoS, "guiText");
			object logoSMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(logoSText, "material");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(logoSMaterial, "color", Color.red);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoSText, "material", logoSMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logoS, "guiText", logoSText)});
		}
		
		// The counters are rewritten every frame, even after game over, with a leading space
		// before the number.
		string hitSuccessText = Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", this.hitSuccess);
		object hitGuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logo, "guiText");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(hitGuiText, "text", hitSuccessText);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logo, "guiText", hitGuiText)});
		
		string hit2Text = Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", this.hit2);
		object hit2GuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logoS, "guiText");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(hit2GuiText, "text", hit2Text);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logoS, "guiText", hit2GuiText)});
		
		// This needs exact equality, so talk0 shows at half alpha and talk7 hides only while
		// hitSuccess equals targetCounter. The same test gates ship counting in OnCollisionEnter.
		if(this.hitSuccess == this.targetCounter)
		{
			Color talk0Color = this.talk0.guiTexture.color;
			talk0Color.a = 0.5f;
			this.talk0.guiTexture.color = talk0Color;
			
			Color talk7Color = this.talk7.guiTexture.color;
			talk7Color.a = 0;
			this.talk7.guiTexture.color = talk7Color;
		}
		
		// hit3 starts at 0, so a shipCounter of 0 or less ends the mission on the first frame.
		// This block runs again every frame after game over.
		if(this.hit3 >= this.shipCounter)
		{
			this.gameOver = true;
			
			this.transform.Translate(0f, 0f, 0f);
			
			// Brings the overlays up to half alpha, the reverse of the hiding done in Start.
			object overTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.over, "guiTexture");
			object overColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(overTexture, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(overColor, "a", 0.5f);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(overTexture, "color", overColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.over, "guiTexture", overTexture)});
			
			object backTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.backmenu2, "guiTexture");
			object backColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(backTexture, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(backColor, "a", 0.5f);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(backTexture, "color", backColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.backmenu2, "guiTexture", backTexture)});
			
			// Makes the counter fully opaque so the final time is readable.
			object counterText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.counter, "guiText");
			object counterMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterText, "material");
			object counterColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterMaterial, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(counterColor, "a", 1);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterMaterial, "color", counterColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterText, "material", counterMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.counter, "guiText", counterText)});
			
			// Copies the last clock text. gameOver stops the clock from the next frame on, so this
			// shows the time at the frame the goal was reached.
			object counterGuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.counter, "guiText");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(counterGuiText, "text", this.timeText);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.counter, "guiText", counterGuiText)});
			
			// A left click inside a fixed box reloads scene 0. Clicks elsewhere do nothing.
			if(Input.GetMouseButtonDown(0))
			{
				// mousePosition counts from the bottom-left corner. On an 800x600 screen the box
				// spans x 521 to 679 and y 186 to 234, with all bounds strict.
				if(Input.mousePosition.x > Screen.width * 0.5f + 120)
				{
					if(Input.mousePosition.x < Screen.width * 0.5f + 280)
					{
						if(Input.mousePosition.y > Screen.height * 0.6f - 175)
						{
							if(Input.mousePosition.y < Screen.height * 0.6f - 125)
							{
								Application.LoadLevel(0);
							}
						}
					}
				}
			}
		}
	}
	
	//ロボが衝突したら実行の処理について
	public virtual void  OnCollisionEnter ( Collision collision   )
	{
		// Ship collisions count only after the hit goal is met exactly. Before that, touching a
		// ship has no effect.
		if(this.hitSuccess == this.targetCounter)
		{
			// Scans the first shipCounter slots of shipC, which holds five entries.
			for(int i = 0; i < this.shipCounter; i = i + 1)
			{
				// A null slot is skipped by the ToBool test. A ship that counted is cleared from
				// shipC, so touching the same ship again adds nothing.
				if(i < this.shipCounter && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "shipC", new object[]{i})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "shipC", new object[]{i})))
				{
					this.hit3 = this.hit3 + 1;
					Boo.Lang.Runtime.RuntimeServices.SetSlice(this, "shipC", new object[]{i, null});
				}
			}
		}
	
	}
	
	//システムのGUI全般
	public virtual void  OnGUI ()
	{
		// Stores the z roll as a boxed value, which is then negated in late-bound code.
		this.roleRotation = this.transform.eulerAngles.z;
		// Rotates all later GUI drawing in this call by the negated roll, so the icon stays level
		// against the object's turn. The pivot is the icon's centre: an x of w/2-235 plus half of
		// 32 gives w/2-219, and 0.8h+4 plus 16 gives 0.8h+20.
		GUIUtility.RotateAroundPivot(((float) (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", this.roleRotation)))), new Vector2((float) Screen.width * 0.5f - 219, (float) Screen.height * 0.8f + 20));
		// Drawn 32 by 32 px, with its top-left corner 235 px left of the screen centre and at 80%
		// of the screen height.
		GUI.DrawTexture(new Rect((float) Screen.width * 0.5f - 235, (float) Screen.height * 0.8f + 4, 32, 32), this.mapIcon);
	}
}
