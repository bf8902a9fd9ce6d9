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
	object shipC;
	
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

	bool gameOver = false;
	object a;
	object b;
	int x;
	int y;
	int z;
	object roleRotation;
	
	//Mapアイコンの画像を入れるためのもの
	public Texture2D mapIcon;
	
	//初期化処理
	public virtual void  Start ()
	{
		// Timer origin; the elapsed time shown is Time.time minus this value, so the clock starts
		// at zero when the mission starts.
		this.b = Time.time;
		// timeLeft is set equal to fadeSpeed here, so changing fadeSpeed also changes this
		// starting value.
		this.timeLeft = this.fadeSpeed;
		
		this.logo = GameObject.Find("targetCounter");
		this.logoS = GameObject.Find("targetSCounter");
		this.over = GameObject.Find("over");
		this.backmenu2 = GameObject.Find("backmenu2");
		this.counter = GameObject.Find("counter");
		this.timeCounter = GameObject.Find("timeCounter");
		
		// Collision checks in OnCollisionEnter index this array, so the slot order sets which
		// ships count; an empty inspector slot stays null and never matches.
		this.shipC = new UnityScript.Lang.Array(new object[]{this.ship1, this.ship2, this.ship3, this.ship4, this.ship5});
		
		int A_14 = 0;
		// The game-over overlay starts fully transparent (alpha 0) and is shown only once enough
		// ships are reached.
		object T_15 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.over, "guiTexture");
		object T_16 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_15, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(T_16, "a", A_14);
		// GUITexture.color is a struct, so the edited copy must be written back along the chain or
		// the alpha change is lost.
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_15, "color", T_16), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.over, "guiTexture", T_15)});
		
		int A_21 = 0;
		object T_22 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.backmenu2, "guiTexture");
		object T_23 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_22, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(T_23, "a", A_21);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_22, "color", T_23), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.backmenu2, "guiTexture", T_22)});
		
		int A_28 = 0;
		object T_29 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.counter, "guiText");
		object T_30 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_29, "material");
		object T_31 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_30, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(T_31, "a", A_28);
		// The result counter starts hidden; Update sets its alpha to 1 when the mission ends.
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_30, "color", T_31), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_29, "material", T_30), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.counter, "guiText", T_29)});
		
		int A_35 = 0;
		// talk0 starts hidden and is shown at half alpha once hitSuccess equals targetCounter.
		Color T_36 = this.talk0.guiTexture.color;
		float T_37;
		T_36.a = T_37 = A_35;
		Color T_39;
		this.talk0.guiTexture.color = T_39 = T_36;
	}
	
	//アップデート
	public virtual void  Update ()
	{
		// The clock freezes once gameOver is set, so the text copied into the result counter is
		// the final time.
		if(!this.gameOver)
		{
			//タイマー処理（タイムアタック？）
			this.y = Mathf.FloorToInt(((float) (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.b)))));
			this.z = Mathf.FloorToInt(((float) (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.b), 100)))));
			// Minutes go up by at most one per frame, and only when the seconds part reaches 60.
			// For example, y = 75 with x = 1 leaves 15 seconds.
			if(this.y - this.x * 60 >= 60)
			{
				this.x = this.x + 1;
			}
			// These eight branches zero-pad each field below 10. For example, x = 1, seconds 5 and
			// hundredths 43 give "01:05:43"; minutes of 10 or more print unpadded.
			if(this.x < 10 && this.y - this.x * 60 < 10 && this.z - this.y * 100 < 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.x), ":"), "0"), this.y - this.x * 60), ":"), "0"), this.z - this.y * 100);
			}
			else if(this.x < 10 && this.y - this.x * 60 < 10 && this.z - this.y * 100 >= 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.x), ":"), "0"), this.y - this.x * 60), ":"), this.z - this.y * 100);
			}
			else if(this.x < 10 && this.y - this.x * 60 >= 10 && this.z - this.y * 100 < 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.x), ":"), this.y - this.x * 60), ":"), "0"), this.z - this.y * 100);
			}
			else if(this.x < 10 && this.y - this.x * 60 >= 10 && this.z - this.y * 100 >= 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0", this.x), ":"), this.y - this.x * 60), ":"), this.z - this.y * 100);
			}
			else if(this.x >= 10 && this.y - this.x * 60 < 10 && this.z - this.y * 100 < 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.x, ":"), "0"), this.y - this.x * 60), ":"), "0"), this.z - this.y * 100);
			}
			else if(this.x >= 10 && this.y - this.x * 60 < 10 && this.z - this.y * 100 >= 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.x, ":"), "0"), this.y - this.x * 60), ":"), this.z - this.y * 100);
			}
			else if(this.x >= 10 && this.y - this.x * 60 >= 10 && this.z - this.y * 100 < 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.x, ":"), this.y - this.x * 60), ":"), "0"), this.z - this.y * 100);
			}
			else if(this.x >= 10 && this.y - this.x * 60 >= 10 && this.z - this.y * 100 >= 10)
			{
				this.a = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.x, ":"), this.y - this.x * 60), ":"), this.z - this.y * 100);
			}
			
			object T_64 = this.a;
			object T_65 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.timeCounter, "guiText");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_65, "text", T_64);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.timeCounter, "guiText", T_65)});
			
			// The clock turns red from five minutes onward and is not reset to another colour
			// afterwards in this script.
			if(this.x >= 5)
			{
				Color T_71 = Color.red;
				object T_72 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.timeCounter, "guiText");
				object T_73 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_72, "material");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(T_73, "color", T_71);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_72, "material", T_73), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.timeCounter, "guiText", T_72)});
			}
		}
		
		// The target counter turns red once the destroyed-target count reaches the goal; the count
		// itself is raised by missionG2.
		if(this.hitSuccess >= this.targetCounter)
		{
			Color T_82 = Color.red;
			object T_83 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logo, "guiText");
			object T_84 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_83, "material");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_84, "color", T_82);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_83, "material", T_84), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logo, "guiText", T_83)});
		}
		
		if(this.hit2 >= this.targetSCounter)
		{
			Color T_90 = Color.red;
			object T_91 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logoS, "guiText");
			object T_92 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_91, "material");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_92, "color", T_90);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_91, "material", T_92), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logoS, "guiText", T_91)});
		}
		
		// The counts are rewritten every frame, including after game over, with a leading space.
		// For example, 3 is shown as " 3".
		string T_94 = Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", this.hitSuccess);
		object T_95 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logo, "guiText");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(T_95, "text", T_94);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logo, "guiText", T_95)});
		
		string T_97 = Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", this.hit2);
		object T_98 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.logoS, "guiText");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(T_98, "text", T_97);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.logoS, "guiText", T_98)});
		
		// This uses exact equality, so the talk7-to-talk0 swap runs only while the count sits
		// exactly at the goal. It repeats every frame in that state.
		if(this.hitSuccess == this.targetCounter)
		{
			float T_107 = 0.5f;
			Color T_108 = this.talk0.guiTexture.color;
			float T_109;
			T_108.a = T_109 = T_107;
			Color T_110;
			this.talk0.guiTexture.color = T_110 = T_108;
			
			int A_112 = 0;
			Color T_113 = this.talk7.guiTexture.color;
			float T_114;
			T_113.a = T_114 = A_112;
			Color T_116;
			this.talk7.guiTexture.color = T_116 = T_113;
		}
		
		// Ship arrivals are only counted after the target goal is met (see OnCollisionEnter).
		// Reaching shipCounter ends the mission, and this block then runs every frame.
		if(this.hit3 >= this.shipCounter)
		{
			this.gameOver = true;
			
			// A zero translation leaves the transform unchanged.
			this.transform.Translate((float) 0, (float) 0, (float) 0);
			
			float T_231 = 0.5f;
			object T_232 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.over, "guiTexture");
			object T_233 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_232, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_233, "a", T_231);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_232, "color", T_233), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.over, "guiTexture", T_232)});
			
			float T_235 = 0.5f;
			object T_236 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.backmenu2, "guiTexture");
			object T_237 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_236, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_237, "a", T_235);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_236, "color", T_237), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.backmenu2, "guiTexture", T_236)});
			
			int A_239 = 1;
			object T_240 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.counter, "guiText");
			object T_241 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_240, "material");
			object T_242 = UnityScript.Lang.UnityRuntimeServices.GetProperty(T_241, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_242, "a", A_239);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_241, "color", T_242), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(T_240, "material", T_241), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.counter, "guiText", T_240)});
			
			// The result counter shows the frozen timer string.
			object T_248 = this.a;
			object T_249 = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.counter, "guiText");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(T_249, "text", T_248);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.counter, "guiText", T_249)});
			
			// The back button's hit area is in screen pixels with a bottom-left origin: x from
			// centre+120 to centre+280, and y from 0.6·height−175 to 0.6·height−125. The bounds
			// are exclusive.
			if(Input.GetMouseButtonDown(0))
			{
				if(Input.mousePosition.x > Screen.width * 0.5f + 120)
				{
					if(Input.mousePosition.x < Screen.width * 0.5f + 280)
					{
						if(Input.mousePosition.y > Screen.height * 0.6f - 175)
						{
							if(Input.mousePosition.y < Screen.height * 0.6f - 125)
							{
								// This loads scene index 0 in the build settings.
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
		// Ship contacts only count once hitSuccess equals targetCounter exactly; contacts before
		// that are ignored.
		if(this.hitSuccess == this.targetCounter)
		{
			// The loop runs over the first shipCounter slots of shipC. shipC holds five, so a
			// shipCounter above 5 indexes past the array.
			for(int message = 0; message < this.shipCounter; message = message + 1)
			{
				// A null slot is skipped by the ToBool test. A ship that counted is cleared from
				// shipC, so touching the same ship again adds nothing.
				if(message < this.shipCounter && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "shipC", new object[]{message})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "shipC", new object[]{message})))
				{
					this.hit3 = this.hit3 + 1;
					Boo.Lang.Runtime.RuntimeServices.SetSlice(this, "shipC", new object[]{message, null});
				}
			}
		}
	
	}
	
	//システムのGUI全般
	public virtual void  OnGUI ()
	{
		// The map icon is rotated opposite to this object's roll, with the pivot at the centre of
		// the 32×32 icon (offset 16 from its corner).
		this.roleRotation = this.transform.eulerAngles.z;
		GUIUtility.RotateAroundPivot(((float) (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", this.roleRotation)))), new Vector2((float) Screen.width * 0.5f - 219, (float) Screen.height * 0.8f + 20));
		GUI.DrawTexture(new Rect((float) Screen.width * 0.5f - 235, (float) Screen.height * 0.8f + 4, (float) 32, (float) 32), this.mapIcon);
	}
}
