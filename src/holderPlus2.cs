/*
 * Lets the player pick up objects by colliding with them while a hold mode, toggled with the H
 * key, is on, and keeps the picked object posed in front of this object until hold mode is
 * switched off. Start packs the inspector-assigned objects into three lists (plain, A and B) and
 * hides the hold icon and both mission images. OnCollisionEnter parents a matching list member to
 * this transform and sets the hold member of the roleMove component. Update re-applies the held
 * object's local pose every frame and releases it when hold mode is toggled off. Picking up an A
 * or B object also starts a single fade in and out of missionA or missionB, driven by per-frame
 * calls to fadeIn and fadeOut, which share the timeLeft counter.
 */
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class holderPlus2 : UnityEngine.MonoBehaviour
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
    public UnityEngine.GameObject targetB1;
    public UnityEngine.GameObject targetB2;
    public UnityEngine.GameObject targetB3;
    public UnityEngine.GameObject targetB4;
    public UnityEngine.GameObject targetB5;
    public UnityEngine.GameObject targetB6;
    public UnityEngine.GameObject targetB7;
    public UnityEngine.GameObject targetB8;
    public UnityEngine.GameObject targetB9;
    public UnityEngine.GameObject targetB10;
    /// <summary>
    /// Typed as object, so every read and write of these lists goes through the late-bound
    /// RuntimeServices calls. They hold UnityScript Arrays only after Start has run.
    /// </summary>
    private object targetS;
    private object targetA;
    private object targetB;
    /// <summary>
    /// True while hold mode is on, meaning H has been pressed an odd number of times.
    /// OnCollisionEnter picks nothing up while it is false.
    /// </summary>
    private bool flag;
    private object role;
    private object holdicon;
    /// <summary>
    /// Index of the held item in its list, set only in OnCollisionEnter. Update reads it only when
    /// the matching hold flag is set, and that flag is set together with it.
    /// </summary>
    private object targetNumber;
    private object targetANumber;
    private object targetBNumber;
    public bool holdNormal;
    public bool holdTargetA;
    public bool holdTargetB;
    private float fadeSpeed;
    private float timeLeft;
    /// <summary>
    /// hitA counts A pickups and hiterA marks a fade in progress. flagA is the fade phase: equal to
    /// hitA means fade in, hitA - 1 means fade out, and hitA + 1 means idle. The B trio works the
    /// same way.
    /// </summary>
    private int hitA;
    private bool hiterA;
    private int flagA;
    private int hitB;
    private bool hiterB;
    private int flagB;
    /// <summary>
    /// Number of leading list entries that OnCollisionEnter scans. A value of 0 means no object in
    /// that list can ever be picked up.
    /// </summary>
    public int targetHolder;
    public int targetAHolder;
    public int targetBHolder;
    public UnityEngine.GameObject missionA;
    public UnityEngine.GameObject missionB;

    public holderPlus2()
    {
        // A fade runs for about fadeSpeed seconds, here half a second. flagA and flagB start at 1
        // while hitA and hitB start at 0, which matches the idle state hit + 1.
        this.fadeSpeed = 0.5f;
        this.timeLeft = 0.5f;
        this.flagA = 1;
        this.flagB = 1;
    }
    
    public virtual void  Start ()
    {
        this.timeLeft = this.fadeSpeed;
        // Color is a struct, so alpha is changed on a copy and the copy is assigned back. Both
        // mission images start invisible, and missionA and missionB must be assigned before Start
        // runs.
        UnityEngine.Color color = this.missionA.guiTexture.color;
        color.a = 0;
        this.missionA.guiTexture.color = color;
        UnityEngine.Color color3 = this.missionB.guiTexture.color;
        color3.a = 0;
        this.missionB.guiTexture.color = color3;
        // Looks up the icon by the object name "hold". The chain that follows edits a copy of its
        // color and then writes the copy back, first into guiTexture and then into the icon.
        this.holdicon = UnityEngine.GameObject.Find("hold");
        object obj2 = UnityRuntimeServices.GetProperty(this.holdicon, "guiTexture");
        object obj3 = UnityRuntimeServices.GetProperty(obj2, "color");
        RuntimeServices.SetProperty(obj3, "a", 0);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj2, "color", obj3), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.holdicon, "guiTexture", obj2) });
        // Entries follow the inspector order, so index num in a list refers to field target(num +
        // 1). Unassigned fields stay in the list as nulls.
        this.targetS = new UnityScript.Lang.Array(new object[] { this.target1, this.target2, this.target3, this.target4, this.target5, this.target6, this.target7, this.target8, this.target9, this.target10, this.target11, this.target12, this.target13, this.target14, this.target15, this.target16, this.target17, this.target18, this.target19, this.target20 });
        this.targetA = new UnityScript.Lang.Array(new object[] { this.targetA1, this.targetA2, this.targetA3, this.targetA4, this.targetA5, this.targetA6, this.targetA7, this.targetA8, this.targetA9, this.targetA10 });
        this.targetB = new UnityScript.Lang.Array(new object[] { this.targetB1, this.targetB2, this.targetB3, this.targetB4, this.targetB5, this.targetB6, this.targetB7, this.targetB8, this.targetB9, this.targetB10 });
    }
    
    public virtual void  Update ()
    {
        // GetKeyDown is true only on the frame the key goes down, so each press toggles once. The
        // else-if stops the same press from switching the mode back off. Hold mode shows the icon
        // at half alpha.
        if (UnityEngine.Input.GetKeyDown("h") == true && !this.flag)
        {
            this.flag = true;
            object icon = UnityRuntimeServices.GetProperty(this.holdicon, "guiTexture");
            object iconColor = UnityRuntimeServices.GetProperty(icon, "color");
            RuntimeServices.SetProperty(iconColor, "a", 0.5f);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(icon, "color", iconColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.holdicon, "guiTexture", icon) });
        }
        else if (UnityEngine.Input.GetKeyDown("h") == true && this.flag == true)
        {
            this.flag = false;
            object icon = UnityRuntimeServices.GetProperty(this.holdicon, "guiTexture");
            object iconColor = UnityRuntimeServices.GetProperty(icon, "color");
            RuntimeServices.SetProperty(iconColor, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(icon, "color", iconColor), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.holdicon, "guiTexture", icon) });
        }
        // Reads the hold member of the roleMove component on the same GameObject by name. The held
        // item's pose is re-applied every frame while that member is true.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold"), true))
        {
            // The parent check skips the item once it is no longer a child of this object, for
            // example after DetachChildren.
            if (this.holdNormal == true && RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new System.Object[] { this.targetNumber }), "transform"), "parent")) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetS", new System.Object[] { this.targetNumber }), "transform"), "parent"), ((UnityEngine.Component)this).transform))
            {
                // The local pose is a 90 degree turn about Y, and the position is Vector3.forward
                // (0,0,1) plus (0,0,3), which gives (0,0,4) in this object's local space.
                UnityEngine.Vector3 vector = new UnityEngine.Vector3(0, 90, 0);
                object obj2 = RuntimeServices.GetSlice(this, "targetS", new System.Object[] { this.targetNumber });
                object obj3 = UnityRuntimeServices.GetProperty(obj2, "transform");
                RuntimeServices.SetProperty(obj3, "localEulerAngles", vector);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj2, "transform", obj3), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetS, this.targetNumber, obj2) });
                UnityEngine.Vector3 vector2 = UnityEngine.Vector3.forward + new UnityEngine.Vector3(0, 0, 3);
                object obj5 = RuntimeServices.GetSlice(this, "targetS", new System.Object[] { this.targetNumber });
                object obj6 = UnityRuntimeServices.GetProperty(obj5, "transform");
                RuntimeServices.SetProperty(obj6, "localPosition", vector2);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj5, "transform", obj6), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetS, this.targetNumber, obj5) });
            }
            // Unlike the plain-list check, this also tests that the list slot itself is non-null
            // before reading its transform.
            if (this.holdTargetA == true && RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetA", new System.Object[] { this.targetANumber })) && RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetA", new System.Object[] { this.targetANumber }), "transform"), "parent")) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetA", new System.Object[] { this.targetANumber }), "transform"), "parent"), ((UnityEngine.Component)this).transform))
            {
                UnityEngine.Vector3 vector3 = new UnityEngine.Vector3(0, 90, 0);
                object obj8 = RuntimeServices.GetSlice(this, "targetA", new System.Object[] { this.targetANumber });
                object obj9 = UnityRuntimeServices.GetProperty(obj8, "transform");
                RuntimeServices.SetProperty(obj9, "localEulerAngles", vector3);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj8, "transform", obj9), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetA, this.targetANumber, obj8) });
                UnityEngine.Vector3 vector4 = UnityEngine.Vector3.forward + new UnityEngine.Vector3(0, 0, 3);
                object obj11 = RuntimeServices.GetSlice(this, "targetA", new System.Object[] { this.targetANumber });
                object obj12 = UnityRuntimeServices.GetProperty(obj11, "transform");
                RuntimeServices.SetProperty(obj12, "localPosition", vector4);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj11, "transform", obj12), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetA, this.targetANumber, obj11) });
            }
            if (this.holdTargetB == true && RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetB", new System.Object[] { this.targetBNumber })) && RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetB", new System.Object[] { this.targetBNumber }), "transform"), "parent")) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "targetB", new System.Object[] { this.targetBNumber }), "transform"), "parent"), ((UnityEngine.Component)this).transform))
            {
                // B items are turned 90 degrees about Z rather than about Y. They get the same
                // (0,0,4) local position.
                UnityEngine.Vector3 vector5 = new UnityEngine.Vector3(0, 0, 90);
                object obj14 = RuntimeServices.GetSlice(this, "targetB", new System.Object[] { this.targetBNumber });
                object obj15 = UnityRuntimeServices.GetProperty(obj14, "transform");
                RuntimeServices.SetProperty(obj15, "localEulerAngles", vector5);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj14, "transform", obj15), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetB, this.targetBNumber, obj14) });
                UnityEngine.Vector3 vector6 = UnityEngine.Vector3.forward + new UnityEngine.Vector3(0, 0, 3);
                object obj17 = RuntimeServices.GetSlice(this, "targetB", new System.Object[] { this.targetBNumber });
                object obj18 = UnityRuntimeServices.GetProperty(obj17, "transform");
                RuntimeServices.SetProperty(obj18, "localPosition", vector6);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj17, "transform", obj18), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetB, this.targetBNumber, obj17) });
            }
        }
        // Runs after the pose block in the same frame. Hold is still true but H has switched the
        // mode off, so the held item is released and the hold flags are cleared.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold"), true) && !this.flag)
        {
            ((UnityEngine.Component)this).transform.DetachChildren();
            // DetachChildren unparents every child, including the object named "Fire", so that
            // object is re-attached here. If no object has that name, Find returns null and
            // reading .transform throws.
            UnityEngine.GameObject.Find("Fire").transform.parent = this.transform;
            RuntimeServices.SetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold", false);
            this.holdNormal = false;
            this.holdTargetA = false;
            this.holdTargetB = false;
        }
        // Worked trace for the first A pickup, with hitA = 1 and flagA = 1. fadeIn runs every
        // frame until alpha goes above 1. flagA then drops to 0, which is hitA - 1, so fadeOut
        // runs. Once alpha falls below 0, flagA becomes 2 and the fade stops.
        if (this.hiterA == true)
        {
            if (this.flagA == this.hitA)
            {
                this.fadeIn(this.missionA);
            }
            if (!(this.missionA.guiTexture.color.a <= 1))
            {
                // The int cast makes this a one-step decrement for positive flagA. For example, 1
                // - 0.02 = 0.98 truncates to 0. The step happens only on the frame alpha is above
                // 1, because fadeOut then brings alpha back to 1 or below in the same frame.
                this.flagA = ((int)(this.flagA -  UnityEngine.Time.deltaTime));
            }
            if (this.flagA <= this.hitA - 1)
            {
                this.fadeOut(this.missionA);
            }
            if (!(this.missionA.guiTexture.color.a >= 0))
            {
                // Setting flagA to hitA + 1 idles the fade until the next A pickup raises hitA to
                // match it.
                this.flagA = this.hitA + 1;
                this.hiterA = false;
            }
        }
        // Same phase machine as the A block, using missionB and the B counters. It shares timeLeft
        // with A, so fades that overlap affect each other's timing.
        if (this.hiterB == true)
        {
            if (this.flagB == this.hitB)
            {
                this.fadeIn(this.missionB);
            }
            if (!(this.missionB.guiTexture.color.a <= 1))
            {
                this.flagB = ((int)(this.flagB -  UnityEngine.Time.deltaTime));
            }
            if (this.flagB <= this.hitB - 1)
            {
                this.fadeOut(this.missionB);
            }
            if (!(this.missionB.guiTexture.color.a >= 0))
            {
                this.flagB = this.hitB + 1;
                this.hiterB = false;
            }
        }
    }
    
    /// <summary>
    /// Pickup happens only in hold mode. The roleMove hold test inside each loop means that once
    /// one item is taken, every later match in this and the following loops is skipped. So a
    /// collision grabs at most one object, and none if something is already held.
    /// </summary>
    public virtual void  OnCollisionEnter ( UnityEngine.Collision collision )
    {
        if (this.flag == true)
        {
            int num = 0;
            while (num < this.targetHolder)
            {
                // Matching is by identity between the collided GameObject and a list entry. Only
                // the first targetHolder entries are compared.
                if (RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetS", new System.Object[] { num })) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold"), false))
                {
                    UnityEngine.Transform transform =  ((UnityEngine.Component)this).transform;
                    object held = RuntimeServices.GetSlice(this, "targetS", new System.Object[] { num });
                    object heldTransform = UnityRuntimeServices.GetProperty(held, "transform");
                    // Parenting the item to this transform makes it move with this object. Update
                    // later sets its local pose and DetachChildren releases it.
                    RuntimeServices.SetProperty(heldTransform, "parent", transform);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(held, "transform", heldTransform), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetS, num, held) });
                    RuntimeServices.SetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold", true);
                    // Storing the index lets Update find this exact item again in targetS.
                    this.targetNumber = num;
                    this.holdNormal = true;
                }
                num = num + 1;
            }
            num = 0;
            while (num < this.targetAHolder)
            {
                if (RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetA", new System.Object[] { num })) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold"), false))
                {
                    UnityEngine.Transform transform =  ((UnityEngine.Component)this).transform;
                    object held = RuntimeServices.GetSlice(this, "targetA", new System.Object[] { num });
                    object heldTransform = UnityRuntimeServices.GetProperty(held, "transform");
                    RuntimeServices.SetProperty(heldTransform, "parent", transform);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(held, "transform", heldTransform), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetA, num, held) });
                    RuntimeServices.SetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold", true);
                    this.targetANumber = num;
                    // Raising hitA makes it equal to flagA, which starts the missionA fade-in on
                    // the next Update while hiterA is true.
                    this.hitA = this.hitA + 1;
                    this.hiterA = true;
                    this.holdTargetA = true;
                }
                num = num + 1;
            }
            num = 0;
            while (num < this.targetBHolder)
            {
                if (RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetB", new System.Object[] { num })) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold"), false))
                {
                    UnityEngine.Transform transform =  ((UnityEngine.Component)this).transform;
                    object held = RuntimeServices.GetSlice(this, "targetB", new System.Object[] { num });
                    object heldTransform = UnityRuntimeServices.GetProperty(held, "transform");
                    RuntimeServices.SetProperty(heldTransform, "parent", transform);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(held, "transform", heldTransform), new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.targetB, num, held) });
                    RuntimeServices.SetProperty(((UnityEngine.Component)this).GetComponent("roleMove"), "hold", true);
                    this.targetBNumber = num;
                    // Same as the A branch. hitB catches up to flagB, so missionB fades in.
                    this.hitB = this.hitB + 1;
                    this.hiterB = true;
                    this.holdTargetB = true;
                }
                num = num + 1;
            }
        }
    }
    
    /// <summary>
    /// Raises alpha linearly as 1 - timeLeft / fadeSpeed and consumes the shared timeLeft. With
    /// fadeSpeed 0.5 and frames of 0.2 s, alpha goes 0.4, then 0.8, then 1.2. At 1.2 the second
    /// check resets timeLeft to 0.5 so that fadeOut starts from full.
    /// </summary>
    public virtual void  fadeIn ( System.Object missionX )
    {
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
        {
            this.timeLeft = this.timeLeft -  UnityEngine.Time.deltaTime;
            float num = this.timeLeft / this.fadeSpeed;
            float num2 = 1 - num;
            object obj2 = UnityRuntimeServices.GetProperty(missionX, "guiTexture");
            object obj3 = UnityRuntimeServices.GetProperty(obj2, "color");
            RuntimeServices.SetProperty(obj3, "a", num2);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj2, "color", obj3), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", obj2) });
        }
        // Alpha must go strictly above 1 for the reset. That is also the condition Update uses to
        // move flagA on to the fade-out phase.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
        {
            this.timeLeft = this.fadeSpeed;
        }
    }
    
    /// <summary>
    /// Lowers alpha as timeLeft / fadeSpeed while alpha is above 0. Starting from timeLeft 0.5 with
    /// frames of 0.2 s, alpha goes 0.6, then 0.2, then -0.2. The negative value resets timeLeft and
    /// lets Update end the fade.
    /// </summary>
    public virtual void  fadeOut ( System.Object missionX )
    {
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
        {
            this.timeLeft = this.timeLeft -  UnityEngine.Time.deltaTime;
            float num = this.timeLeft / this.fadeSpeed;
            float num2 = num;
            object obj2 = UnityRuntimeServices.GetProperty(missionX, "guiTexture");
            object obj3 = UnityRuntimeServices.GetProperty(obj2, "color");
            RuntimeServices.SetProperty(obj3, "a", num2);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(obj2, "color", obj3), new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", obj2) });
        }
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
        {
            this.timeLeft = this.fadeSpeed;
        }
    }
    public virtual void  Main ()
    {
    }
}
