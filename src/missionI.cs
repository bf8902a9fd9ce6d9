/// <summary>
/// Runs one mission on the object it is attached to: it destroys listed targets this object
/// touches, then counts contacts with listed ships until the game is over. Start gathers the
/// inspector target and ship slots into the targetC and shipC arrays and hides the mission banner,
/// game-over overlay, back-menu button, final-time counter and talk0 texture by zeroing their
/// alpha. OnCollisionEnter raises hit for each target destroyed and, once hit reaches
/// targetCounter, raises hit3 for each new ship contact. Update reads those counters every frame:
/// it runs a mm:ss:hh timer, fades the banner in and out after each hit, and shows the overlay with
/// the final time once hit3 reaches shipCounter. OnGUI draws a map icon turned with the object's z
/// rotation.
/// </summary>
[System.Serializable]
public class missionI : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Target slots filled in the inspector; Start copies them into targetC in this order, and
	/// OnCollisionEnter scans only the first targetAll of them.
	/// </summary>
	public UnityEngine.GameObject target1;
	public UnityEngine.GameObject target2;
	public UnityEngine.GameObject target3;
	public UnityEngine.GameObject target4;
	public UnityEngine.GameObject target5;
	public UnityEngine.GameObject target6;
	public UnityEngine.GameObject target7;
	public UnityEngine.GameObject target8;
	public UnityEngine.GameObject target9;
	public UnityEngine.GameObject target10;
	public UnityEngine.GameObject target11;
	public UnityEngine.GameObject target12;
	public UnityEngine.GameObject target13;
	public UnityEngine.GameObject target14;
	public UnityEngine.GameObject target15;
	public UnityEngine.GameObject target16;
	public UnityEngine.GameObject target17;
	public UnityEngine.GameObject target18;
	public UnityEngine.GameObject target19;
	public UnityEngine.GameObject target20;
	public UnityEngine.GameObject target21;
	public UnityEngine.GameObject target22;
	public UnityEngine.GameObject target23;
	public UnityEngine.GameObject target24;
	public UnityEngine.GameObject target25;
	public UnityEngine.GameObject target26;
	public UnityEngine.GameObject target27;
	public UnityEngine.GameObject target28;
	public UnityEngine.GameObject target29;
	public UnityEngine.GameObject target30;
	public UnityEngine.GameObject target31;
	public UnityEngine.GameObject target32;
	public UnityEngine.GameObject target33;
	public UnityEngine.GameObject target34;
	public UnityEngine.GameObject target35;
	public UnityEngine.GameObject target36;
	public UnityEngine.GameObject target37;
	public UnityEngine.GameObject target38;
	public UnityEngine.GameObject target39;
	public UnityEngine.GameObject target40;
	/// <summary>
	/// Ship slots copied into shipC; only the first shipCounter of them are checked on collision.
	/// </summary>
	public UnityEngine.GameObject ship1;
	public UnityEngine.GameObject ship2;
	public UnityEngine.GameObject ship3;
	public UnityEngine.GameObject ship4;
	public UnityEngine.GameObject ship5;
	/// <summary>
	/// Read by name through GetSlice(this, "targetC", ...) in OnCollisionEnter, so the field name
	/// must match that string.
	/// </summary>
	private object targetC;
	/// <summary>
	/// A ship's entry is set to null after its first counted contact, which keeps any ship from
	/// raising hit3 twice.
	/// </summary>
	private object shipC;
	/// <summary>
	/// Number of targets destroyed; compared with targetCounter to unlock ship contacts, colour the
	/// counter and swap the talk textures.
	/// </summary>
	private int hit;
	private int hit2;
	/// <summary>
	/// Counted ship contacts; reaching shipCounter ends the game.
	/// </summary>
	private int hit3;
	/// <summary>
	/// Links the banner fade to the current hit: fadeIn runs while flag equals hit, fadeOut while
	/// flag is below hit, and after the fade-out flag jumps to hit + 1, ready for the next hit.
	/// </summary>
	private int flag;
	private bool hiter;
	/// <summary>
	/// Length in seconds of one fade; timeLeft counts down from it during each fade.
	/// </summary>
	private float fadeSpeed;
	private float timeLeft;
	/// <summary>
	/// Scene objects looked up by name in Start and typed as object, so every access goes through
	/// runtime property lookups.
	/// </summary>
	private object logo;
	private object logoS;
	private object over;
	private object backmenu2;
	private object counter;
	private object timeCounter;
	/// <summary>
	/// Targets needed before ships count; targetAll is how many target slots are scanned and
	/// shipCounter both the ship goal and how many ship slots are scanned.
	/// </summary>
	public int targetCounter;
	public int targetAll;
	public int targetSCounter;
	public int shipCounter;
	public UnityEngine.GameObject mission;
	public UnityEngine.GameObject talk9;
	public UnityEngine.GameObject talk0;
	/// <summary>
	/// Once set, the timer stops, so timeText keeps the final time that the game-over counter
	/// shows.
	/// </summary>
	private bool gameOver;
	private object timeText;
	/// <summary>
	/// Time.time when Start ran; elapsed time is measured from here.
	/// </summary>
	private object startTime;
	/// <summary>
	/// Grows by at most one per frame, when the seconds left over after minutes reach 60.
	/// </summary>
	private int minutes;
	private int seconds;
	private int hundredths;
	private object roleRotation;
	public UnityEngine.Texture2D mapIcon;
	/// <summary>
	/// Starting values; Start resets timeLeft to fadeSpeed, and flag begins at 1 so the first hit
	/// triggers the first fade-in.
	/// </summary>
	public missionI() {
		flag = 1;
		fadeSpeed = 0.5f;
		timeLeft = 0.5f;
	}
	public virtual void Start() {
		startTime = UnityEngine.Time.time;
		timeLeft = fadeSpeed;
		// The banner starts invisible and only fadeIn raises its alpha after a hit.
		UnityEngine.Color missionColor = mission.guiTexture.color;
		missionColor.a = 0;
		mission.guiTexture.color = missionColor;
		// Each lookup matches the exact scene object name; the results are used in Start and every
		// Update.
		logo = UnityEngine.GameObject.Find("targetCounter");
		logoS = UnityEngine.GameObject.Find("targetSCounter");
		over = UnityEngine.GameObject.Find("over");
		backmenu2 = UnityEngine.GameObject.Find("backmenu2");
		counter = UnityEngine.GameObject.Find("counter");
		timeCounter = UnityEngine.GameObject.Find("timeCounter");
		// Index i holds target(i + 1), so slot order in the inspector is the order
		// OnCollisionEnter scans.
		targetC = new UnityScript.Lang.Array(new object[] {target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20, target21, target22, target23, target24, target25, target26, target27, target28, target29, target30, target31, target32, target33, target34, target35, target36, target37, target38, target39, target40});
		shipC = new UnityScript.Lang.Array(new object[] {ship1, ship2, ship3, ship4, ship5});
		// Color is a value type, so alpha is changed on a copy and PropagateValueTypeChanges
		// writes it back through color and then guiTexture; the same pattern recurs for every
		// alpha and colour change below.
		object overTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(over, "guiTexture");
		object overColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(overTexture, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(overColor, "a", 0);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(overTexture, "color", overColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(over, "guiTexture", overTexture)});
		object backTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(backmenu2, "guiTexture");
		object backColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(backTexture, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(backColor, "a", 0);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(backTexture, "color", backColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(backmenu2, "guiTexture", backTexture)});
		// The final-time counter is hidden through its material colour; the game-over branch sets
		// this alpha back to 1.
		object counterText = UnityScript.Lang.UnityRuntimeServices.GetProperty(counter, "guiText");
		object counterMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterText, "material");
		object counterColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterMaterial, "color");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(counterColor, "a", 0);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterMaterial, "color", counterColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterText, "material", counterMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", counterText)});
		// talk0 stays hidden until hit equals targetCounter.
		UnityEngine.Color talk0Color = talk0.guiTexture.color;
		talk0Color.a = 0;
		talk0.guiTexture.color = talk0Color;
	}
	public virtual void Update() {
		if (!gameOver) {
			// Both values are totals since startTime, not remainders; for 75.43 s elapsed, seconds
			// is 75 and hundredths 7543, and after minutes becomes 1 the display shows 75 - 60 =
			// 15 and 7543 - 7500 = 43, giving "01:15:43".
			seconds = UnityEngine.Mathf.FloorToInt(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, startTime)));
			hundredths = UnityEngine.Mathf.FloorToInt(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityEngine.Time.time, startTime), 100)));
			// Adds only one minute per frame, so the display stays right only while frames are
			// shorter than a minute.
			if (checked(seconds - minutes * 60) >= 60) minutes = checked(minutes + 1);
			// The eight branches choose zero padding for each part: below 10 a part gets a leading
			// "0", so 1 min 5 s 7 hundredths gives "01:05:07", while 12 minutes gives "12:..."
			// with no padding.
			if (checked(minutes < 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 < 10)) timeText = "0" + minutes + ":" + "0" + checked(seconds - minutes * 60) + ":" + "0" + checked(hundredths - seconds * 100);
			else if (checked(minutes < 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 >= 10)) timeText = "0" + minutes + ":" + "0" + checked(seconds - minutes * 60) + ":" + checked(hundredths - seconds * 100);
			else if (checked(minutes < 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 < 10)) timeText = "0" + minutes + ":" + checked(seconds - minutes * 60) + ":" + "0" + checked(hundredths - seconds * 100);
			else if (checked(minutes < 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 >= 10)) timeText = "0" + minutes + ":" + checked(seconds - minutes * 60) + ":" + checked(hundredths - seconds * 100);
			else if (checked(minutes >= 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 < 10)) timeText = minutes + ":" + "0" + checked(seconds - minutes * 60) + ":" + "0" + checked(hundredths - seconds * 100);
			else if (checked(minutes >= 10 && seconds - minutes * 60 < 10 && hundredths - seconds * 100 >= 10)) timeText = minutes + ":" + "0" + checked(seconds - minutes * 60) + ":" + checked(hundredths - seconds * 100);
			else if (checked(minutes >= 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 < 10)) timeText = minutes + ":" + checked(seconds - minutes * 60) + ":" + "0" + checked(hundredths - seconds * 100);
			else if (checked(minutes >= 10 && seconds - minutes * 60 >= 10 && hundredths - seconds * 100 >= 10)) timeText = minutes + ":" + checked(seconds - minutes * 60) + ":" + checked(hundredths - seconds * 100);
			// The running time is written to timeCounter every frame until gameOver.
			object timeGuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(timeCounter, "guiText");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(timeGuiText, "text", timeText);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(timeCounter, "guiText", timeGuiText)});
			// From five minutes on the timer text turns red, and nothing here turns it back.
			if (minutes >= 5) {
				object timeText2 = UnityScript.Lang.UnityRuntimeServices.GetProperty(timeCounter, "guiText");
				object timeMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(timeText2, "material");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(timeMaterial, "color", UnityEngine.Color.red);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(timeText2, "material", timeMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(timeCounter, "guiText", timeText2)});
			}
		}
		// Re-applied every frame once the target goal is met.
		if (hit >= targetCounter) {
			object logoText = UnityScript.Lang.UnityRuntimeServices.GetProperty(logo, "guiText");
			object logoMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(logoText, "material");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(logoMaterial, "color", UnityEngine.Color.red);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoText, "material", logoMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logo, "guiText", logoText)});
		}
		if (hit2 >= targetSCounter) {
			object logoSText = UnityScript.Lang.UnityRuntimeServices.GetProperty(logoS, "guiText");
			object logoSMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(logoSText, "material");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(logoSMaterial, "color", UnityEngine.Color.red);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoSText, "material", logoSMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoS, "guiText", logoSText)});
		}
		// The leading space is part of the shown text; the raw count is shown with no total.
		string hitText = " " + hit;
		object hitGuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(logo, "guiText");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(hitGuiText, "text", hitText);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logo, "guiText", hitGuiText)});
		string hit2Text = " " + hit2;
		object hit2GuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(logoS, "guiText");
		Boo.Lang.Runtime.RuntimeServices.SetProperty(hit2GuiText, "text", hit2Text);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(logoS, "guiText", hit2GuiText)});
		// Runs only while hit equals targetCounter exactly: talk0 goes to half alpha and talk9 is
		// hidden.
		if (hit == targetCounter) {
			UnityEngine.Color talk0Color = talk0.guiTexture.color;
			talk0Color.a = 0.5f;
			talk0.guiTexture.color = talk0Color;
			UnityEngine.Color talk9Color = talk9.guiTexture.color;
			talk9Color.a = 0;
			talk9.guiTexture.color = talk9Color;
		}
		// Stays true on every later frame, so the overlay, back button and final time are
		// re-applied each frame and the click check below keeps running.
		if (hit3 >= shipCounter) {
			gameOver = true;
			transform.Translate(0f, 0f, 0f);
			object overTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(over, "guiTexture");
			object overColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(overTexture, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(overColor, "a", 0.5f);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(overTexture, "color", overColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(over, "guiTexture", overTexture)});
			object backTexture = UnityScript.Lang.UnityRuntimeServices.GetProperty(backmenu2, "guiTexture");
			object backColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(backTexture, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(backColor, "a", 0.5f);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(backTexture, "color", backColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(backmenu2, "guiTexture", backTexture)});
			object counterText = UnityScript.Lang.UnityRuntimeServices.GetProperty(counter, "guiText");
			object counterMaterial = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterText, "material");
			object counterColor = UnityScript.Lang.UnityRuntimeServices.GetProperty(counterMaterial, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(counterColor, "a", 1);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterMaterial, "color", counterColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counterText, "material", counterMaterial), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", counterText)});
			object counterGuiText = UnityScript.Lang.UnityRuntimeServices.GetProperty(counter, "guiText");
			// timeText is the last value the timer wrote, because gameOver now stops further
			// updates.
			Boo.Lang.Runtime.RuntimeServices.SetProperty(counterGuiText, "text", timeText);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", counterGuiText)});
			// A left click strictly inside the back button's area loads scene 0; on a 1280x720
			// screen that is x between 760 and 920 and y between 257 and 307, measured from the
			// bottom-left as Input.mousePosition is.
			if (UnityEngine.Input.GetMouseButtonDown(0)) if (!(UnityEngine.Input.mousePosition.x <= UnityEngine.Screen.width * 0.5f + 120)) if (!(UnityEngine.Input.mousePosition.x >= UnityEngine.Screen.width * 0.5f + 280)) if (!(UnityEngine.Input.mousePosition.y <= UnityEngine.Screen.height * 0.6f - 175)) if (!(UnityEngine.Input.mousePosition.y >= UnityEngine.Screen.height * 0.6f - 125)) UnityEngine.Application.LoadLevel(0);
		}
		// After a hit, fadeIn runs until alpha exceeds 1; then flag drops, fadeOut runs until
		// alpha falls below 0, and the sequence ends.
		if (hiter) {
			if (flag == hit) fadeIn(mission);
			// flag is an int, so (int)(flag - deltaTime) truncates; with flag 1 and deltaTime
			// 0.016 the result is 0, which moves from fade-in to fade-out.
			if (!(mission.guiTexture.color.a <= 1)) flag = checked((int)(flag - UnityEngine.Time.deltaTime));
			if (flag <= checked(hit - 1)) fadeOut(mission);
			if (!(mission.guiTexture.color.a >= 0)) {
				// With hit 1, flag becomes 2, so the next hit (hit 2) matches flag and starts the
				// next fade-in.
				flag = checked(hit + 1);
				hiter = false;
			}
		}
	}
	/// <summary>
	/// Scans the first targetAll target slots, destroys the one touched and counts it, then, once
	/// enough targets are hit, checks the ship slots.
	/// </summary>
	public virtual void OnCollisionEnter(UnityEngine.Collision collision) {
		int index = 0;
		// The ToBool check skips empty slots before the equality test against the touched object.
		for (; index < targetAll; index = checked(index + 1)) if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "targetC", new object[] {index})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "targetC", new object[] {index}))) {
			object target = Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "targetC", new object[] {index});
			// Elements come out of the array as object, so the value is coerced to
			// UnityEngine.Object before Destroy.
			if (!(target is UnityEngine.Object)) target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.Object));
			UnityEngine.Object.Destroy((UnityEngine.Object)target);
			hit = checked(hit + 1);
			// Starts the banner fade sequence in Update.
			hiter = true;
		}
		// Ship contacts count only after all required targets are hit. Each listed ship counts
		// once; it is then cleared from shipC.
		if (hit >= targetCounter) {
			index = 0;
			// Only ship slots below shipCounter are compared with the touched object.
			for (; index < shipCounter; index = checked(index + 1)) if (index < shipCounter && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "shipC", new object[] {index})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "shipC", new object[] {index}))) {
				hit3 = checked(hit3 + 1);
				Boo.Lang.Runtime.RuntimeServices.SetSlice(this, "shipC", new object[] {index, null});
			}
		}
	}
	/// <summary>
	/// Raises alpha as 1 - timeLeft / fadeSpeed; with fadeSpeed 0.5 and a 0.1 s frame, timeLeft
	/// goes 0.5 to 0.4 and alpha becomes 0.2. timeLeft runs past 0 so alpha passes 1, and then
	/// timeLeft resets to fadeSpeed, which lets fadeOut start from full alpha.
	/// </summary>
	public virtual void fadeIn(object missionX) {
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1))) {
			timeLeft -= UnityEngine.Time.deltaTime;
			float ratio = timeLeft / fadeSpeed;
			float alpha = 1 - ratio;
			object texture = UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture");
			object color = UnityScript.Lang.UnityRuntimeServices.GetProperty(texture, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(color, "a", alpha);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(texture, "color", color), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", texture)});
		}
		// This reset happens only after alpha has gone above 1, which is also when Update lowers
		// flag.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1))) timeLeft = fadeSpeed;
	}
	/// <summary>
	/// Lowers alpha as timeLeft / fadeSpeed, from about 1 down past 0; once it is below 0, timeLeft
	/// resets for the next fade-in and Update clears hiter.
	/// </summary>
	public virtual void fadeOut(object missionX) {
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0))) {
			timeLeft -= UnityEngine.Time.deltaTime;
			float ratio = timeLeft / fadeSpeed;
			float alpha = ratio;
			object texture = UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture");
			object color = UnityScript.Lang.UnityRuntimeServices.GetProperty(texture, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(color, "a", alpha);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(texture, "color", color), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", texture)});
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0))) timeLeft = fadeSpeed;
	}
	/// <summary>
	/// The GUI is rotated by the negative z angle around the point (width/2 - 219, 0.8·height +
	/// 20), the centre of the 32x32 icon drawn at (width/2 - 235, 0.8·height + 4), so the icon
	/// spins in place.
	/// </summary>
	public virtual void OnGUI() {
		roleRotation = transform.eulerAngles.z;
		UnityEngine.GUIUtility.RotateAroundPivot(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", roleRotation)), new UnityEngine.Vector2(UnityEngine.Screen.width * 0.5f - 219, UnityEngine.Screen.height * 0.8f + 20));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.5f - 235, UnityEngine.Screen.height * 0.8f + 4, 32f, 32f), mapIcon);
	}
}
