/*
 * Draws screen-space markers over up to 50 inspector-assigned world targets. Start gathers the
 * targets into targetS and takes four template objects found by name in the scene as slot 0 of
 * four parallel arrays. It clones each template to fill its array up to its counter, then hides
 * everything by zeroing alpha. Every LateUpdate projects each target through this object's camera
 * and places an 11 by 11 marker and a distance label at its screen point. It also shows a 51 by 51
 * marker from one of two further pools when the target is within 500 units and in the central
 * screen region; Start must run before LateUpdate, since LateUpdate reads the arrays Start fills.
 */
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class pointer : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Inspector slots for the tracked objects; Start copies target1 to target50 in order into
	/// targetS, so targetN is tracked at index N-1, and an empty slot makes LateUpdate hide that
	/// index's markers.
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

	public UnityEngine.GameObject target41;

	public UnityEngine.GameObject target42;

	public UnityEngine.GameObject target43;

	public UnityEngine.GameObject target44;

	public UnityEngine.GameObject target45;

	public UnityEngine.GameObject target46;

	public UnityEngine.GameObject target47;

	public UnityEngine.GameObject target48;

	public UnityEngine.GameObject target49;

	public UnityEngine.GameObject target50;

	/// <summary>
	/// Built in Start with exactly 50 entries, indices 0 to 49; LateUpdate reads it by index
	/// through dynamic slicing.
	/// </summary>
	private object targetS;

	/// <summary>
	/// Small markers, one per tracked index; slot 0 is the scene object named pointer and slots 1
	/// to pointerCounter-1 are clones of it.
	/// </summary>
	private Array pointerS;

	/// <summary>
	/// Distance labels paired by index with pointerS; slot 0 is the scene object named pointerText.
	/// </summary>
	private Array pointerTextS;

	/// <summary>
	/// Large markers for target indices 0 to pointerXCounter-1, indexed the same as the target.
	/// </summary>
	private Array pointerXS;

	/// <summary>
	/// Large markers for the targets that follow the pointerXS range; target i uses slot i -
	/// pointerXCounter.
	/// </summary>
	private Array pointerX2S;

	/// <summary>
	/// How many targets LateUpdate processes and how many small markers and labels Start provides,
	/// counting the template in slot 0; with 0 or 1 Start creates no clones.
	/// </summary>
	public int pointerCounter;

	/// <summary>
	/// Size of pointerXS and of the first range of target indices that get a large marker.
	/// </summary>
	public int pointerXCounter;

	/// <summary>
	/// Size of pointerX2S; targets pointerXCounter to pointerXCounter+pointerX2Counter-1 use it.
	/// </summary>
	public int pointerX2Counter;

	/// <summary>
	/// The scene object named Role; every distance in LateUpdate is measured from its position.
	/// </summary>
	private object role;

	/// <summary>
	/// Floored whole-unit distance from role to the target currently handled in LateUpdate.
	/// </summary>
	private object distance;

	/// <summary>
	/// Current target's screen point: x and y in pixels from the bottom-left corner, z its depth in
	/// front of the camera.
	/// </summary>
	private object screenPosition;

	/// <summary>
	/// Creates the four marker arrays empty; LateUpdate depends on Start having filled them.
	/// </summary>
	public pointer()
	{
		pointerS = new Array();
		pointerTextS = new Array();
		pointerXS = new Array();
		pointerX2S = new Array();
	}

	/// <summary>
	/// Runs once before the first LateUpdate, building targetS and the marker pools and leaving
	/// every marker invisible until LateUpdate reveals it.
	/// </summary>
	public virtual void Start()
	{
		// Found once by name and kept for all later frames.
		role = UnityEngine.GameObject.Find("Role");
		// Order matters: targetN lands at index N-1, which LateUpdate pairs with marker slot N-1.
		targetS = new Array(new object[] { target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20, target21, target22, target23, target24, target25, target26, target27, target28, target29, target30, target31, target32, target33, target34, target35, target36, target37, target38, target39, target40, target41, target42, target43, target44, target45, target46, target47, target48, target49, target50 });
		// Slot 0 of each array is the scene template itself, so the loops below start cloning at
		// index 1.
		pointerS[0] = UnityEngine.GameObject.Find("pointer");
		pointerTextS[0] = UnityEngine.GameObject.Find("pointerText");
		pointerXS[0] = UnityEngine.GameObject.Find("pointerX");
		pointerX2S[0] = UnityEngine.GameObject.Find("pointerX2");
		int i;
		int x = 0;
		object o = pointerS[0];
		object t = UnityRuntimeServices.GetProperty(o, "guiTexture");
		object color = UnityRuntimeServices.GetProperty(t, "color");
		RuntimeServices.SetProperty(color, "a", x);
		// Color is a value type, so alpha is set on a copy and PropagateValueTypeChanges writes
		// that copy back into guiTexture and then into the object; without the write-back the
		// template would stay visible.
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t, "color", color), new UnityRuntimeServices.MemberValueTypeChange(o, "guiTexture", t) });
		object o2 = pointerTextS[0];
		object t2 = UnityRuntimeServices.GetProperty(o2, "guiText");
		object property = UnityRuntimeServices.GetProperty(t2, "material");
		object color2 = UnityRuntimeServices.GetProperty(property, "color");
		RuntimeServices.SetProperty(color2, "a", 0);
		// A label's alpha lives in its material color, so the copy is written back through
		// material, then guiText, then the object.
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(property, "color", color2), new UnityRuntimeServices.MemberValueTypeChange(t2, "material", property), new UnityRuntimeServices.MemberValueTypeChange(o2, "guiText", t2) });
		object o3 = pointerXS[0];
		object t3 = UnityRuntimeServices.GetProperty(o3, "guiTexture");
		object color3 = UnityRuntimeServices.GetProperty(t3, "color");
		RuntimeServices.SetProperty(color3, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t3, "color", color3), new UnityRuntimeServices.MemberValueTypeChange(o3, "guiTexture", t3) });
		object o4 = pointerX2S[0];
		object t4 = UnityRuntimeServices.GetProperty(o4, "guiTexture");
		object color4 = UnityRuntimeServices.GetProperty(t4, "color");
		RuntimeServices.SetProperty(color4, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t4, "color", color4), new UnityRuntimeServices.MemberValueTypeChange(o4, "guiTexture", t4) });
		// Fills pointerS and pointerTextS at indices 1 to pointerCounter-1; for example
		// pointerCounter 4 creates three clones of each, giving four with the template.
		for (i = 1; i < pointerCounter; i = checked(i + 1))
		{
			// Clones sit at position 0,0, which anchors a GUITexture at the screen's bottom-left
			// corner, so pixelInset values are screen pixels matching WorldToScreenPoint output.
			pointerS[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("pointer"), new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
			// An 11 by 11 rectangle shifted by half its size so the marker is centered on its
			// anchor point.
			UnityEngine.Rect r = new UnityEngine.Rect(-5.5f, -5.5f, 11f, 11f);
			object g2 = pointerS[i];
			object t5 = UnityRuntimeServices.GetProperty(g2, "guiTexture");
			RuntimeServices.SetProperty(t5, "pixelInset", r);
			// pixelInset is a Rect value, so the changed guiTexture is written back into the
			// clone.
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(g2, "guiTexture", t5) });
			object o5 = pointerS[i];
			object t6 = UnityRuntimeServices.GetProperty(o5, "guiTexture");
			object color5 = UnityRuntimeServices.GetProperty(t6, "color");
			RuntimeServices.SetProperty(color5, "a", 0);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t6, "color", color5), new UnityRuntimeServices.MemberValueTypeChange(o5, "guiTexture", t6) });
			pointerTextS[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("pointerText"), new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
			// Starting label offset; LateUpdate replaces it with the target's screen point each
			// visible frame.
			UnityEngine.Vector2 vector = new UnityEngine.Vector2(-5.5f, -5.5f);
			object g4 = pointerTextS[i];
			object t7 = UnityRuntimeServices.GetProperty(g4, "guiText");
			RuntimeServices.SetProperty(t7, "pixelOffset", vector);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(g4, "guiText", t7) });
			object o6 = pointerTextS[i];
			object t8 = UnityRuntimeServices.GetProperty(o6, "guiText");
			object property2 = UnityRuntimeServices.GetProperty(t8, "material");
			object color6 = UnityRuntimeServices.GetProperty(property2, "color");
			RuntimeServices.SetProperty(color6, "a", 0);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(property2, "color", color6), new UnityRuntimeServices.MemberValueTypeChange(t8, "material", property2), new UnityRuntimeServices.MemberValueTypeChange(o6, "guiText", t8) });
		}
		// Fills pointerXS at indices 1 to pointerXCounter-1 with clones of the pointerX template.
		for (i = 1; i < pointerXCounter; i = checked(i + 1))
		{
			pointerXS[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("pointerX"), new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
			// A 51 by 51 rectangle shifted by 25.5 so the large marker centers on the same point
			// as the small one.
			UnityEngine.Rect r2 = new UnityEngine.Rect(-25.5f, -25.5f, 51f, 51f);
			object g6 = pointerXS[i];
			object t9 = UnityRuntimeServices.GetProperty(g6, "guiTexture");
			RuntimeServices.SetProperty(t9, "pixelInset", r2);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(g6, "guiTexture", t9) });
			object o7 = pointerXS[i];
			object t10 = UnityRuntimeServices.GetProperty(o7, "guiTexture");
			object color7 = UnityRuntimeServices.GetProperty(t10, "color");
			RuntimeServices.SetProperty(color7, "a", 0);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t10, "color", color7), new UnityRuntimeServices.MemberValueTypeChange(o7, "guiTexture", t10) });
		}
		// Same as the pointerX loop, for the second pool and pointerX2Counter.
		for (i = 1; i < pointerX2Counter; i = checked(i + 1))
		{
			pointerX2S[i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("pointerX2"), new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
			UnityEngine.Rect r3 = new UnityEngine.Rect(-25.5f, -25.5f, 51f, 51f);
			object g8 = pointerX2S[i];
			object t11 = UnityRuntimeServices.GetProperty(g8, "guiTexture");
			RuntimeServices.SetProperty(t11, "pixelInset", r3);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(g8, "guiTexture", t11) });
			object o8 = pointerX2S[i];
			object t12 = UnityRuntimeServices.GetProperty(o8, "guiTexture");
			object color8 = UnityRuntimeServices.GetProperty(t12, "color");
			RuntimeServices.SetProperty(color8, "a", 0);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t12, "color", color8), new UnityRuntimeServices.MemberValueTypeChange(o8, "guiTexture", t12) });
		}
	}

	/// <summary>
	/// Runs after every Update in the frame, so the positions read here already include changes
	/// made during Update.
	/// </summary>
	public virtual void LateUpdate()
	{
		// Only the first pointerCounter targets are processed; each index i drives pointerS[i],
		// pointerTextS[i] and at most one large marker.
		for (int i = 0; i < pointerCounter; i = checked(i + 1))
		{
			// A null target slot converts to false and falls to the last else branch, which hides
			// every marker for that index.
			if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetS", new object[] { i })))
			{
				// Floors the straight-line distance; a target 37.8 units from Role gives 37.
				distance = UnityEngine.Mathf.FloorToInt(UnityEngine.Vector3.Distance((UnityEngine.Vector3)UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(role, "transform"), "position"), (UnityEngine.Vector3)UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new object[] { i }), "transform"), "position")));
				// Uses the Camera on this same object; the result is in pixels with its origin at
				// the screen's bottom-left.
				screenPosition = base.camera.WorldToScreenPoint((UnityEngine.Vector3)UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new object[] { i }), "transform"), "position"));
				// Only a target in front of the camera, z above 0, is drawn; otherwise the else
				// branch hides its markers.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(screenPosition, "z"), 0)))
				{
					object o = pointerS[i];
					object t = UnityRuntimeServices.GetProperty(o, "guiTexture");
					object color = UnityRuntimeServices.GetProperty(t, "color");
					// Small marker shown half transparent while the label below is made fully
					// opaque.
					RuntimeServices.SetProperty(color, "a", 0.5f);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t, "color", color), new UnityRuntimeServices.MemberValueTypeChange(o, "guiTexture", t) });
					object o2 = pointerTextS[i];
					object t2 = UnityRuntimeServices.GetProperty(o2, "guiText");
					object property = UnityRuntimeServices.GetProperty(t2, "material");
					object color2 = UnityRuntimeServices.GetProperty(property, "color");
					RuntimeServices.SetProperty(color2, "a", 1);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(property, "color", color2), new UnityRuntimeServices.MemberValueTypeChange(t2, "material", property), new UnityRuntimeServices.MemberValueTypeChange(o2, "guiText", t2) });
					// Centers the 11 by 11 marker on the screen point: a point at (400, 300) gives
					// a rectangle starting at (394.5, 294.5).
					UnityEngine.Rect r = new UnityEngine.Rect(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(screenPosition, "x"), 5.5f)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(screenPosition, "y"), 5.5f)), 11f, 11f);
					object o3 = pointerS[i];
					object t3 = UnityRuntimeServices.GetProperty(o3, "guiTexture");
					RuntimeServices.SetProperty(t3, "pixelInset", r);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(o3, "guiTexture", t3) });
					// Places the label at the target's x and 12 pixels above its y.
					UnityEngine.Vector2 vector = new UnityEngine.Vector2(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(screenPosition, "x")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(screenPosition, "y"), 12)));
					object o4 = pointerTextS[i];
					object t4 = UnityRuntimeServices.GetProperty(o4, "guiText");
					RuntimeServices.SetProperty(t4, "pixelOffset", vector);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(o4, "guiText", t4) });
					// Dynamic addition of the int distance and the string builds text such as 37m.
					object value = RuntimeServices.InvokeBinaryOperator("op_Addition", distance, "m");
					object o5 = pointerTextS[i];
					object t5 = UnityRuntimeServices.GetProperty(o5, "guiText");
					RuntimeServices.SetProperty(t5, "text", value);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(o5, "guiText", t5) });
					// The first pointerXCounter target indices use pointerXS at the same index.
					if (i < pointerXCounter)
					{
						// The large marker shows only when the target is at most 500 whole units
						// away and its screen point lies in the central 60% of the screen on both
						// axes; on 1920 by 1080 that is x 384 to 1536 and y 216 to 864, bounds
						// inclusive; otherwise it is hidden.
						if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", distance, 500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "x"), (float)UnityEngine.Screen.width * 0.2f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "x"), (float)UnityEngine.Screen.width * 0.8f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "y"), (float)UnityEngine.Screen.height * 0.2f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "y"), (float)UnityEngine.Screen.height * 0.8f)))
						{
							// Same centering as the small marker with a 25.5 offset for the 51 by
							// 51 size.
							UnityEngine.Rect r2 = new UnityEngine.Rect(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(screenPosition, "x"), 25.5f)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(screenPosition, "y"), 25.5f)), 51f, 51f);
							object o6 = pointerXS[i];
							object t6 = UnityRuntimeServices.GetProperty(o6, "guiTexture");
							RuntimeServices.SetProperty(t6, "pixelInset", r2);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(o6, "guiTexture", t6) });
							object o7 = pointerXS[i];
							object t7 = UnityRuntimeServices.GetProperty(o7, "guiTexture");
							object color3 = UnityRuntimeServices.GetProperty(t7, "color");
							RuntimeServices.SetProperty(color3, "a", 0.5f);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t7, "color", color3), new UnityRuntimeServices.MemberValueTypeChange(o7, "guiTexture", t7) });
						}
						else
						{
							object o8 = pointerXS[i];
							object t8 = UnityRuntimeServices.GetProperty(o8, "guiTexture");
							object color4 = UnityRuntimeServices.GetProperty(t8, "color");
							RuntimeServices.SetProperty(color4, "a", 0);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t8, "color", color4), new UnityRuntimeServices.MemberValueTypeChange(o8, "guiTexture", t8) });
						}
					}
					// The next pointerX2Counter indices map into pointerX2S with an offset: with
					// pointerXCounter 3 and pointerX2Counter 2, targets 3 and 4 use slots 0 and 1,
					// and indices past both ranges get no large marker.
					if (i >= pointerXCounter && i < checked(pointerXCounter + pointerX2Counter))
					{
						// Same distance and central-region test as for pointerXS.
						if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", distance, 500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "x"), (float)UnityEngine.Screen.width * 0.2f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "x"), (float)UnityEngine.Screen.width * 0.8f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "y"), (float)UnityEngine.Screen.height * 0.2f)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(screenPosition, "y"), (float)UnityEngine.Screen.height * 0.8f)))
						{
							UnityEngine.Rect r3 = new UnityEngine.Rect(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(screenPosition, "x"), 25.5f)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(screenPosition, "y"), 25.5f)), 51f, 51f);
							// Subtracting pointerXCounter turns the target index into a slot in
							// the second pool.
							object o9 = pointerX2S[checked(i - pointerXCounter)];
							object t9 = UnityRuntimeServices.GetProperty(o9, "guiTexture");
							RuntimeServices.SetProperty(t9, "pixelInset", r3);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(o9, "guiTexture", t9) });
							object o10 = pointerX2S[checked(i - pointerXCounter)];
							object t10 = UnityRuntimeServices.GetProperty(o10, "guiTexture");
							object color5 = UnityRuntimeServices.GetProperty(t10, "color");
							RuntimeServices.SetProperty(color5, "a", 0.5f);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t10, "color", color5), new UnityRuntimeServices.MemberValueTypeChange(o10, "guiTexture", t10) });
						}
						else
						{
							object o11 = pointerX2S[checked(i - pointerXCounter)];
							object t11 = UnityRuntimeServices.GetProperty(o11, "guiTexture");
							object color6 = UnityRuntimeServices.GetProperty(t11, "color");
							RuntimeServices.SetProperty(color6, "a", 0);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t11, "color", color6), new UnityRuntimeServices.MemberValueTypeChange(o11, "guiTexture", t11) });
						}
					}
				}
				else
				{
					// Target behind the camera: hide the small marker, the label and whichever
					// large marker belongs to this index, by the same range rules as the visible
					// branch.
					object o12 = pointerS[i];
					object t12 = UnityRuntimeServices.GetProperty(o12, "guiTexture");
					object color7 = UnityRuntimeServices.GetProperty(t12, "color");
					RuntimeServices.SetProperty(color7, "a", 0);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t12, "color", color7), new UnityRuntimeServices.MemberValueTypeChange(o12, "guiTexture", t12) });
					object o13 = pointerTextS[i];
					object t13 = UnityRuntimeServices.GetProperty(o13, "guiText");
					object property2 = UnityRuntimeServices.GetProperty(t13, "material");
					object color8 = UnityRuntimeServices.GetProperty(property2, "color");
					RuntimeServices.SetProperty(color8, "a", 0);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(property2, "color", color8), new UnityRuntimeServices.MemberValueTypeChange(t13, "material", property2), new UnityRuntimeServices.MemberValueTypeChange(o13, "guiText", t13) });
					if (i < pointerXCounter)
					{
						object o14 = pointerXS[i];
						object t14 = UnityRuntimeServices.GetProperty(o14, "guiTexture");
						object color9 = UnityRuntimeServices.GetProperty(t14, "color");
						RuntimeServices.SetProperty(color9, "a", 0);
						UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t14, "color", color9), new UnityRuntimeServices.MemberValueTypeChange(o14, "guiTexture", t14) });
					}
					if (i >= pointerXCounter && i < checked(pointerXCounter + pointerX2Counter))
					{
						object o15 = pointerX2S[checked(i - pointerXCounter)];
						object t15 = UnityRuntimeServices.GetProperty(o15, "guiTexture");
						object color10 = UnityRuntimeServices.GetProperty(t15, "color");
						RuntimeServices.SetProperty(color10, "a", 0);
						UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t15, "color", color10), new UnityRuntimeServices.MemberValueTypeChange(o15, "guiTexture", t15) });
					}
				}
			}
			else
			{
				// No target at this index: hide the same set of markers as the behind-camera
				// branch.
				object o16 = pointerS[i];
				object t16 = UnityRuntimeServices.GetProperty(o16, "guiTexture");
				object color11 = UnityRuntimeServices.GetProperty(t16, "color");
				RuntimeServices.SetProperty(color11, "a", 0);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t16, "color", color11), new UnityRuntimeServices.MemberValueTypeChange(o16, "guiTexture", t16) });
				object o17 = pointerTextS[i];
				object t17 = UnityRuntimeServices.GetProperty(o17, "guiText");
				object property3 = UnityRuntimeServices.GetProperty(t17, "material");
				object color12 = UnityRuntimeServices.GetProperty(property3, "color");
				RuntimeServices.SetProperty(color12, "a", 0);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(property3, "color", color12), new UnityRuntimeServices.MemberValueTypeChange(t17, "material", property3), new UnityRuntimeServices.MemberValueTypeChange(o17, "guiText", t17) });
				if (i < pointerXCounter)
				{
					object o18 = pointerXS[i];
					object t18 = UnityRuntimeServices.GetProperty(o18, "guiTexture");
					object color13 = UnityRuntimeServices.GetProperty(t18, "color");
					RuntimeServices.SetProperty(color13, "a", 0);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t18, "color", color13), new UnityRuntimeServices.MemberValueTypeChange(o18, "guiTexture", t18) });
				}
				if (i >= pointerXCounter && i < checked(pointerXCounter + pointerX2Counter))
				{
					object o19 = pointerX2S[checked(i - pointerXCounter)];
					object t19 = UnityRuntimeServices.GetProperty(o19, "guiTexture");
					object color14 = UnityRuntimeServices.GetProperty(t19, "color");
					RuntimeServices.SetProperty(color14, "a", 0);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(t19, "color", color14), new UnityRuntimeServices.MemberValueTypeChange(o19, "guiTexture", t19) });
				}
			}
		}
	}

	/// <summary>
	/// Empty, and nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
