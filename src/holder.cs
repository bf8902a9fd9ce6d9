/*
 * Lets the player pick up and carry one of up to thirty objects assigned in the Inspector.
 * Pressing H toggles a pick-up mode, and a GUI icon named "hold" shows it by switching between
 * alpha 0 and 0.5. While the mode is on, OnCollisionEnter parents the first matching touched
 * object to this transform, records its index in targetNumber and sets the hold property on the
 * roleMove component. Each frame, Update then holds the carried object at a fixed local pose. Once
 * the mode is off, Update detaches every child, reattaches the object named "Fire" and clears
 * hold.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class holder : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Start copies these slots into targetS in order, so target1 sits at index 0.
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
	private object targetS;
	private object targetA;
	/// <summary>
	/// Pick-up mode, flipped by H. OnCollisionEnter grabs nothing while it is false, and Update
	/// drops the held object once it is false.
	/// </summary>
	private bool flag;
	private object role;
	private object holdicon;
	/// <summary>
	/// Index into targetS of the object last picked up. It stays null until the first pickup and is
	/// only read while hold is true.
	/// </summary>
	private object targetNumber;
	/// <summary>
	/// Number of leading targetS entries that OnCollisionEnter compares against; for example, 5
	/// checks target1 to target5.
	/// </summary>
	public int targetHolder;
	#region Methods
	public virtual void Start()
	{
		holdicon = UnityEngine.GameObject.Find("hold");
		{
			object color2Value;
			object guiTextureValue2;
			// Color is a value type, so setting its alpha changes only a boxed copy.
			// PropagateValueTypeChanges writes that copy back into guiTexture and then guiTexture
			// back onto holdicon; without it the icon would not change.
			color2Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue2 = UnityScript.Lang.UnityRuntimeServices.GetProperty(holdicon, "guiTexture"), "color");
			RuntimeServices.SetProperty(color2Value, "a", 0);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue2, "color", color2Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(holdicon, "guiTexture", guiTextureValue2) });
		}
		// The array is built here so it holds whatever objects were assigned in the Inspector.
		targetS = new UnityScript.Lang.Array(new object[] {target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20, target21, target22, target23, target24, target25, target26, target27, target28, target29, target30});
	}
	public virtual void Update()
	{
		// GetKeyDown is true only on the frame the key goes down, so each press flips the mode
		// once. The else-if keeps one press from turning the mode on and off in the same frame.
		if (UnityEngine.Input.GetKeyDown("h") && !flag)
		{
			flag = true;
			object color3Value;
			object guiTextureValue3;
			color3Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue3 = UnityScript.Lang.UnityRuntimeServices.GetProperty(holdicon, "guiTexture"), "color");
			RuntimeServices.SetProperty(color3Value, "a", 0.5f);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue3, "color", color3Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(holdicon, "guiTexture", guiTextureValue3) });
		}
		else if (UnityEngine.Input.GetKeyDown("h") && flag)
		{
			flag = false;
			object color4Value;
			object guiTextureValue4;
			color4Value = UnityScript.Lang.UnityRuntimeServices.GetProperty(guiTextureValue4 = UnityScript.Lang.UnityRuntimeServices.GetProperty(holdicon, "guiTexture"), "color");
			RuntimeServices.SetProperty(color4Value, "a", 0);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiTextureValue4, "color", color4Value), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(holdicon, "guiTexture", guiTextureValue4) });
		}
		// The && chain tests hold first, so targetNumber is only used after a pickup. The parent
		// checks confirm the recorded object is still a child of this transform before it is
		// moved.
		if (RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), true) && RuntimeServices.ToBool(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber }), "transform"), "parent")) && RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber }), "transform"), "parent"), transform))
		{
			{
				// Turns the carried object 90 degrees about the holder's Y axis.
				UnityEngine.Vector3 valueA = new UnityEngine.Vector3(0, 90, 0);
				object target3S = RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber });
				object transformResult3;
				RuntimeServices.SetProperty(transformResult3 = UnityScript.Lang.UnityRuntimeServices.GetProperty(target3S, "transform"), "localEulerAngles", valueA);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(target3S, "transform", transformResult3), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetS, targetNumber, target3S) });
			}
			{
				// Vector3.forward is (0,0,1), so the carried object sits at local (0,0,4), four
				// units ahead of the holder.
				UnityEngine.Vector3 valueB = UnityEngine.Vector3.forward + new UnityEngine.Vector3(0, 0, 3);
				object target4S = RuntimeServices.GetSlice(this, "targetS", new object[] { targetNumber });
				object transformResult4;
				RuntimeServices.SetProperty(transformResult4 = UnityScript.Lang.UnityRuntimeServices.GetProperty(target4S, "transform"), "localPosition", valueB);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(target4S, "transform", transformResult4), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetS, targetNumber, target4S) });
			}
		}
		// This runs after the posing block, so on the frame the mode turns off the object is posed
		// once more and then released.
		if (RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), true) && !flag)
		{
			// Unparents every child, not only the carried object, which is why "Fire" is
			// reattached next.
			transform.DetachChildren();
			UnityEngine.GameObject.Find("Fire").transform.parent = transform;
			// Clearing hold stops the posing block and lets OnCollisionEnter pick up again.
			RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", false);
		}
	}
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (flag)
		{
			for (int index = 0; index < targetHolder; index++)
			{
				// hold is re-read on each pass, so once a match sets it true the rest of the loop
				// grabs nothing. At most one object is taken per collision, and if one object
				// fills two slots the lower index wins.
				if (RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetS", new object[] { index })) && RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
				{
					UnityEngine.Transform holderTransform = transform;
					object heldTarget;
					object transformResult5;
					// Parenting makes the object follow the holder; Update then fixes its local
					// pose.
					RuntimeServices.SetProperty(transformResult5 = UnityScript.Lang.UnityRuntimeServices.GetProperty(heldTarget = RuntimeServices.GetSlice(this, "targetS", new object[] { index }), "transform"), "parent", holderTransform);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(heldTarget, "transform", transformResult5), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(targetS, index, heldTarget) });
					RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
					targetNumber = index;
				}
			}
		}
	}
	public virtual void Main()
	{
	}
	#endregion
}
