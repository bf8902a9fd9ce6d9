/*
 * Extends the same carry scheme to two lists: thirty plain objects in targetS and ten mission
 * objects in targetA. H toggles pick-up mode and the alpha of the "hold" icon. OnCollisionEnter
 * parents the first matching touched object, checking targetS before targetA, and sets holdNormal
 * or holdTarget to record which list it came from. Update poses the carried object according to
 * that flag and drops everything when the mode turns off. After each mission pickup, Update fades
 * the missionA texture in and then out across frames, using fadeIn, fadeOut and the shared
 * timeLeft, while flagA and hitA choose the phase.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class holderPlus : UnityEngine.MonoBehaviour
{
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
	/// <summary>
	/// Start copies these mission slots into targetA, so targetA1 is index 0.
	/// </summary>
	public UnityEngine.GameObject targetA1;
	public UnityEngine.GameObject targetA2;
	public UnityEngine.GameObject targetA3;
	public UnityEngine.GameObject targetA4;
	public UnityEngine.GameObject targetA5;
	public UnityEngine.GameObject targetA6;
	public UnityEngine.GameObject targetA7;
	public UnityEngine.GameObject targetA8;
	public UnityEngine.GameObject targetA9;
	public UnityEngine.GameObject targetA10;
	private object targetS;
	private object targetA;
	private bool flag;
	private object role;
	private object holdicon;
	/// <summary>
	/// Index of the carried object in targetS; targetANumber plays the same role for targetA. Each
	/// is set on pickup and read only while hold is true.
	/// </summary>
	private object targetNumber;
	private object targetANumber;
	/// <summary>
	/// Set on a pickup from targetS and cleared on drop; it selects the plain posing block in
	/// Update.
	/// </summary>
	public bool holdNormal;
	/// <summary>
	/// Set on a pickup from targetA and cleared on drop; it selects the mission posing block.
	/// </summary>
	public bool holdTarget;
	/// <summary>
	/// Length of one fade in seconds. timeLeft counts down from it, so 0.5 gives a half-second
	/// fade.
	/// </summary>
	private float fadeSpeed = 0.5f;
	private float timeLeft = 0.5f;
	/// <summary>
	/// Counts mission pickups. A fade cycle runs while flagA is at or one below this value.
	/// </summary>
	private int hitA = 0;
	private bool hiterA = false;
	/// <summary>
	/// Fade phase marker. When it equals hitA the texture fades in, at hitA - 1 it fades out, and
	/// at hitA + 1 the cycle is done. It starts at 1 so the first mission pickup (hitA 1) begins a
	/// fade in.
	/// </summary>
	private int flagA = 1;
	public int targetHolder;
	/// <summary>
	/// Number of leading targetA entries checked; for example, 3 checks targetA1 to targetA3.
	/// </summary>
	public int targetAHolder;
	public UnityEngine.GameObject missionA;
	#region Methods
	public virtual void Start()
	{
		// Starts the countdown full, so the first fade in begins from alpha 0.
		timeLeft = fadeSpeed;
		{
			UnityEngine.Color missionColor;
			// This access is statically typed, so the Color struct is copied, changed and assigned
			// back by hand to hide the mission texture.
			missionColor = this.missionA.guiTexture.color;
			missionColor.a = 0;
			this.missionA.guiTexture.color = missionColor;
		}
		holdicon = UnityEngine.GameObject.Find("hold");
		{
			object color6Value;
			object guiTextureValue8;
			// The late-bound write-back here works the same way as for the icon: the alpha set on
			// the boxed Color copy only reaches the texture through PropagateValueTypeChanges.
			color6Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue8 = UnityScript.Lang.UnityRuntimeServices.GetProperty(holdicon, "guiTexture"), "color");
			RuntimeServices.SetProperty(color6Value, "a", 0);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue8, "color", color6Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(holdicon, "guiTexture", guiTextureValue8) });
		}
		targetS = new UnityScript.Lang.Array(new object[] {target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20, target21, target22, target23, target24, target25, target26, target27, target28, target29, target30});
		targetA = new UnityScript.Lang.Array(new object[] {targetA1, targetA2, targetA3, targetA4, targetA5, targetA6, targetA7, targetA8, targetA9, targetA10});
	}
	public virtual void Update()
	{
		// Each press flips the mode once; the else-if keeps a single press from flipping it twice.
		if (UnityEngine.Input.GetKeyDown("h") && !flag)
		{
			flag = true;
			object color7Value;
			object guiTextureValue9;
			color7Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue9 = UnityScript.Lang.UnityRuntimeServices.GetProperty(holdicon, "guiTexture"), "color");
			RuntimeServices.SetProperty(color7Value, "a", 0.5f);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue9, "color", color7Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(holdicon, "guiTexture", guiTextureValue9) });
		}
		else if (UnityEngine.Input.GetKeyDown("h") && flag)
		{
			flag = false;
			object color10Value;
			object guiTextureValue11;
			color10Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue11 = UnityScript.Lang.UnityRuntimeServices.GetProperty(holdicon, "guiTexture"), "color");
			RuntimeServices.SetProperty(color10Value, "a", 0);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue11, "color", color10Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(holdicon, "guiTexture", guiTextureValue11) });
		}
		// Posing runs only while something is carried. holdNormal and holdTarget decide which list
		// and index are used.
		if (RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), true))
		{
			// The parent checks confirm the recorded object is still a child of this transform
			// before it is moved.
			if (holdNormal && RuntimeServices.ToBool(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber }), "transform"), "parent")) && RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber }), "transform"), "parent"), transform))
			{
				{
					UnityEngine.Vector3 valueC = new UnityEngine.Vector3(0, 90, 0);
					object target11S = RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber });
					object transformResult11;
					RuntimeServices.SetProperty(transformResult11 = UnityScript.Lang.UnityRuntimeServices.GetProperty(target11S, "transform"), "localEulerAngles", valueC);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(target11S, "transform", transformResult11), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetS, targetNumber, target11S) });
				}
				{
					UnityEngine.Vector3 valueD = UnityEngine.Vector3.forward + new UnityEngine.Vector3(0, 0, 3);
					object target12S = RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber });
					object transformResult12;
					RuntimeServices.SetProperty(transformResult12 = UnityScript.Lang.UnityRuntimeServices.GetProperty(target12S, "transform"), "localPosition", valueD);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(target12S, "transform", transformResult12), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetS, targetNumber, target12S) });
				}
			}
			// This also tests that the targetA entry itself is present before its transform is
			// read.
			if (holdTarget && RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetA", new object[] { targetANumber })) && RuntimeServices.ToBool(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetA", new object[] { targetANumber }), "transform"), "parent")) && RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetA", new object[] { targetANumber }), "transform"), "parent"), transform))
			{
				{
					// Mission objects turn 90 degrees about Z, while plain objects turn about Y.
					UnityEngine.Vector3 valueE = new UnityEngine.Vector3(0, 0, 90);
					object target13S = RuntimeServices.GetSlice(this, "targetA", new object[] { targetANumber });
					object transformResult13;
					RuntimeServices.SetProperty(transformResult13 = UnityScript.Lang.UnityRuntimeServices.GetProperty(target13S, "transform"), "localEulerAngles", valueE);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(target13S, "transform", transformResult13), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetA, targetANumber, target13S) });
				}
				{
					// Vector3.forward plus (0,0,3) places the object at local (0,0,4).
					UnityEngine.Vector3 valueF = UnityEngine.Vector3.forward + new UnityEngine.Vector3(0, 0, 3);
					object target14S = RuntimeServices.GetSlice(this, "targetA", new object[] { targetANumber });
					object transformResult14;
					RuntimeServices.SetProperty(transformResult14 = UnityScript.Lang.UnityRuntimeServices.GetProperty(target14S, "transform"), "localPosition", valueF);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(target14S, "transform", transformResult14), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetA, targetANumber, target14S) });
				}
			}
		}
		// This runs after posing. Dropping also clears both hold flags, so neither posing block
		// runs until the next pickup.
		if (RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), true) && !flag)
		{
			// Unparents every child, so "Fire" is reattached right after.
			transform.DetachChildren();
			UnityEngine.GameObject.Find("Fire").transform.parent = transform;
			RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", false);
			holdNormal = false;
			holdTarget = false;
		}
		// Trace with fadeSpeed 0.5 on the first mission pickup, where hitA and flagA are both 1.
		// fadeIn raises alpha each frame. Once alpha passes 1, fadeIn resets timeLeft and flagA
		// drops to 0, which is hitA - 1. fadeOut then lowers alpha until it goes below 0, and
		// flagA becomes 2, ending the cycle.
		if (hiterA)
		{
			if (flagA == hitA)
			{
				fadeIn(this.missionA);
			}
			// Alpha above 1 is the overshoot fadeIn produces on its last step; it marks the end of
			// the fade in.
			if (1 < this.missionA.guiTexture.color.a)
			{
				// The cast truncates. With flagA 1 and a frame time of 0.016, the result is
				// (int)0.984 = 0, so flagA drops by exactly one for any frame time under a second.
				flagA = (int)(flagA - UnityEngine.Time.deltaTime);
			}
			// After that drop flagA no longer equals hitA, so fadeIn stops and only fadeOut runs
			// on later frames.
			if (flagA <= hitA - 1)
			{
				fadeOut(this.missionA);
			}
			if (this.missionA.guiTexture.color.a < 0)
			{
				// Moves flagA one past hitA, so the next mission pickup, which raises hitA to
				// match, starts a new fade in.
				flagA = hitA + 1;
				hiterA = false;
			}
		}
	}
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (flag)
		{
			// index is shared by both loops and is reset to 0 between them.
			int index = 0;
			for (; index < targetHolder; index++)
			{
				// hold is re-read on each pass, so at most one object is grabbed per collision,
				// and the lower index wins when a slot is duplicated.
				if (RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetS", new object[] { index })) && RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
				{
					UnityEngine.Transform holderTransform = transform;
					object heldTarget;
					object transformResult15;
					RuntimeServices.SetProperty(transformResult15 = UnityScript.Lang.UnityRuntimeServices.GetProperty(heldTarget = RuntimeServices.GetSlice(this, "targetS", new object[] { index }), "transform"), "parent", holderTransform);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(heldTarget, "transform", transformResult15), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetS, index, heldTarget) });
					RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
					targetNumber = index;
					holdNormal = true;
				}
			}
			index = 0;
			// After a plain pickup hold is already true, so this loop grabs nothing in the same
			// collision; plain objects take priority.
			for (; index < targetAHolder; index++)
			{
				if (RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetA", new object[] { index })) && RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
				{
					UnityEngine.Transform holderTransformA = transform;
					object heldTargetA;
					object transformResult15m;
					RuntimeServices.SetProperty(transformResult15m = UnityScript.Lang.UnityRuntimeServices.GetProperty(heldTargetA = RuntimeServices.GetSlice(this, "targetA", new object[] { index }), "transform"), "parent", holderTransformA);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(heldTargetA, "transform", transformResult15m), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetA, index, heldTargetA) });
					RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
					targetANumber = index;
					// Each mission pickup advances hitA, which, together with flagA, starts the
					// fade cycle in Update.
					hitA++;
					hiterA = true;
					holdTarget = true;
				}
			}
		}
	}
	/// <summary>
	/// Advances a fade in by one frame. While alpha is below 1, timeLeft falls by the frame time
	/// and alpha becomes 1 - timeLeft / fadeSpeed; for example, 0.4 left of 0.5 gives 0.2. Once
	/// alpha exceeds 1, timeLeft is reset so fadeOut starts full.
	/// </summary>
	public virtual void fadeIn(object missionX)
	{
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
		{
			timeLeft -= UnityEngine.Time.deltaTime;
			float colorX;
			object color19Value;
			object guiTextureValue19;
			color19Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue19 = UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color");
			// timeLeft can fall below 0 here, so alpha can overshoot 1; for example, timeLeft
			// -0.01 gives 1.02. Update and the check below look for that overshoot.
			RuntimeServices.SetProperty(color19Value, "a", colorX = 1 - (timeLeft / fadeSpeed));
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue19, "color", color19Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", guiTextureValue19) });
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
		{
			timeLeft = fadeSpeed;
		}
	}
	/// <summary>
	/// Mirrors fadeIn. While alpha is above 0 it sets alpha to timeLeft / fadeSpeed, so 0.25 left
	/// of 0.5 gives 0.5, and it resets timeLeft once alpha drops below 0.
	/// </summary>
	public virtual void fadeOut(object missionX)
	{
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
		{
			timeLeft -= UnityEngine.Time.deltaTime;
			float colorX;
			object color20Value;
			object guiTextureValue20;
			color20Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue20 = UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color");
			// Alpha goes below 0 once timeLeft is negative, which is the signal Update uses to end
			// the cycle.
			RuntimeServices.SetProperty(color20Value, "a", colorX = timeLeft / fadeSpeed);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue20, "color", color20Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", guiTextureValue20) });
		}
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
		{
			timeLeft = fadeSpeed;
		}
	}
	public virtual void Main()
	{
	}
	#endregion
}
