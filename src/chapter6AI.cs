/*
 * Animates a base-and-fleet scene each frame. Start builds four runtime arrays: the per-base
 * direction flags, the six shipB2B ships, the eleven selfRoll objects and the twenty-four bases.
 * Update reads these by index. shipB1B climbs and advances within set limits, the shipB2B ships
 * slide along world X, the selfRoll objects spin, three ships orbit vertical axes around fixed
 * centers, and each base bobs between heights 120 and 600, steered by its flag. Update relies on
 * Start having run, since its loops index these arrays.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class chapter6AI : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject base1;
    public UnityEngine.GameObject base2;
    public UnityEngine.GameObject base3;
    public UnityEngine.GameObject base4;
    public UnityEngine.GameObject base5;
    public UnityEngine.GameObject base6;
    public UnityEngine.GameObject base7;
    public UnityEngine.GameObject base8;
    public UnityEngine.GameObject base9;
    public UnityEngine.GameObject base10;
    public UnityEngine.GameObject base11;
    public UnityEngine.GameObject base12;
    public UnityEngine.GameObject base13;
    public UnityEngine.GameObject base14;
    public UnityEngine.GameObject base15;
    public UnityEngine.GameObject base16;
    public UnityEngine.GameObject base17;
    public UnityEngine.GameObject base18;
    public UnityEngine.GameObject base19;
    public UnityEngine.GameObject base20;
    public UnityEngine.GameObject base21;
    public UnityEngine.GameObject base22;
    public UnityEngine.GameObject base23;
    public UnityEngine.GameObject base24;
    public UnityEngine.GameObject shipB1B;
    public UnityEngine.GameObject ship2_1;
    public UnityEngine.GameObject ship2_2;
    public UnityEngine.GameObject ship5;
    public UnityEngine.GameObject shipB2B_1;
    public UnityEngine.GameObject shipB2B_2;
    public UnityEngine.GameObject shipB2B_3;
    public UnityEngine.GameObject shipB2B_4;
    public UnityEngine.GameObject shipB2B_5;
    public UnityEngine.GameObject shipB2B_6;
    /// <summary>
    /// Holds one 0 or 1 per base, where 0 means rising and 1 means falling. The bounce logic in
    /// Update flips it at the height limits.
    /// </summary>
    private object flag;
    private object baseS;
    private object shipB2BS;
    private object s1Rotation;
    private object s1Position;
    /// <summary>
    /// These are the orbit angles in degrees for ship2_1, ship2_2 and ship5. Each starts at 0; s1
    /// and s2 count up and s3 counts down, and each is reset to 0 once it reaches 360 in magnitude.
    /// </summary>
    private float s1Roll ;
    private object s2Rotation;
    private object s2Position;
    private float s2Roll ;
    private object s3Rotation;
    private object s3Position;
    private float s3Roll ;
    public UnityEngine.GameObject selfRoll1;
    public UnityEngine.GameObject selfRoll2;
    public UnityEngine.GameObject selfRoll3;
    public UnityEngine.GameObject selfRoll4;
    public UnityEngine.GameObject selfRoll5;
    public UnityEngine.GameObject selfRoll6;
    public UnityEngine.GameObject selfRoll7;
    public UnityEngine.GameObject selfRoll8;
    public UnityEngine.GameObject selfRoll9;
    public UnityEngine.GameObject selfRoll10;
    public UnityEngine.GameObject selfRoll11;
    private object selfRollS;
    public int selfRollCounnter ;
    public chapter6AI() {
    }
    public virtual void  Start() {
        // These are the starting directions for the 24 bases in array order. Bases 6-10 and 16-20
        // start falling and the rest start rising.
        flag = new UnityScript.Lang.Array(new object[]{0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 0, 0, 0, 0});
        shipB2BS = new UnityScript.Lang.Array(new object[]{shipB2B_1, shipB2B_2, shipB2B_3, shipB2B_4, shipB2B_5, shipB2B_6});
        selfRollS = new UnityScript.Lang.Array(new object[]{selfRoll1, selfRoll2, selfRoll3, selfRoll4, selfRoll5, selfRoll6, selfRoll7, selfRoll8, selfRoll9, selfRoll10, selfRoll11});
        baseS = new UnityScript.Lang.Array(new object[]{base1, base2, base3, base4, base5, base6, base7, base8, base9, base10, base11, base12, base13, base14, base15, base16, base17, base18, base19, base20, base21, base22, base23, base24});
    }
    public virtual void  Update() {
        // shipB1B climbs only once past z 50 and until y 400, and advances in z until 150. The
        // checks are separate, so both motions can run in the same frame.
        if (!(shipB1B.transform.position.z <= 50)) {
            if (!(shipB1B.transform.position.y >= 400)) {
            shipB1B.transform.Translate(0F, 0.02F, 0F, UnityEngine.Space.World);
            }
        }
        if (!(shipB1B.transform.position.z >= 150)) {
        shipB1B.transform.Translate(0F, 0F, 0.02F, UnityEngine.Space.World);
        }
        // The count of 6 matches the six entries in shipB2BS.
        for (int i = 0; i < 6; i++) {
            UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "shipB2BS", new object[]{i}), "transform"), "Translate", new object[]{0.05F, 0, 0, UnityEngine.Space.World}, typeof(UnityEngine.MonoBehaviour));
        }
        // Only the first selfRollCounnter of the eleven entries spin, and entries that convert to
        // false are skipped.
        for (int k = 0; k < selfRollCounnter; k++) {
            if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "selfRollS", new object[]{k}))) {
                UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "selfRollS", new object[]{k}), "transform"), "Rotate", new object[]{0.25F, 0.25F, 0}, typeof(UnityEngine.MonoBehaviour));
            }
        }
        // The orbit point is the angle's rotation applied to a radius vector, plus a center. For
        // s1Roll 90, (0,0,180) rotates to (180,0,0), which puts ship2_1 at (180,500,600).
        if (!(s1Roll >= 360)) {
            s1Rotation = UnityEngine.Quaternion.Euler(0F, s1Roll, 0F);
            s1Position = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", s1Rotation, new UnityEngine.Vector3(0F, 0F, 180F)), new UnityEngine.Vector3(0F, 500F, 600F));
            // The rotation is set from the orbit angle first, and the -90 pitch is then applied on
            // top in local space. The pitch is therefore relative to the orbit heading, and the
            // position is assigned separately.
            ship2_1.transform.rotation = (UnityEngine.Quaternion) s1Rotation;
            ship2_1.transform.Rotate(- 90, 0, 0);
            ship2_1.transform.position = (UnityEngine.Vector3) s1Position;
            // At 0.09 degrees per frame, a full turn takes 4000 frames.
            s1Roll += 0.09F;
        }
        else if (!(s1Roll < 360)) {
            s1Roll = 0;
        }
        if (!(s2Roll >= 360)) {
            s2Rotation = UnityEngine.Quaternion.Euler(0F, s2Roll, 0F);
            // ship2_2 orbits at radius 250 about (0,380,600) at 0.1 degrees per frame, which is
            // 3600 frames per turn.
            s2Position = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", s2Rotation, new UnityEngine.Vector3(0F, 0F, 250F)), new UnityEngine.Vector3(0F, 380F, 600F));
            ship2_2.transform.rotation = (UnityEngine.Quaternion) s2Rotation;
            ship2_2.transform.Rotate(- 90, 0, 0);
            ship2_2.transform.position = (UnityEngine.Vector3) s2Position;
            s2Roll += 0.1F;
        }
        else if (!(s2Roll < 360)) {
            s2Roll = 0;
        }
        // ship5 turns the other way. Its angle falls by 0.1 per frame and resets once it reaches
        // -360 or below, and its extra 180 yaw turns it around relative to the other two.
        if (!(s3Roll <= - 360)) {
            s3Rotation = UnityEngine.Quaternion.Euler(0F, s3Roll, 0F);
            s3Position = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", s3Rotation, new UnityEngine.Vector3(0F, 0F, 180F)), new UnityEngine.Vector3(0F, 250F, 600F));
            ship5.transform.rotation = (UnityEngine.Quaternion) s3Rotation;
            ship5.transform.Rotate(- 90, 180, 0);
            ship5.transform.position = (UnityEngine.Vector3) s3Position;
            s3Roll -= 0.1F;
        }
        else if (!(s3Roll > - 360)) {
            s3Roll = 0;
        }
        // 24 matches the entries in baseS and flag.
        for (int j = 0; j < 24; j++) {
            // Four checks form a bounce. A rising base (flag 0) climbs 0.2 per frame while below
            // 600 and switches to falling once above 600. A falling base (flag 1) drops 0.2 while
            // above 120 and switches back once below 120. Each check reads the position fresh, so
            // a base can move and flip in one pass: at 599.9 with flag 0 it rises to 600.1, gets
            // flag 1, and drops back to 599.9 in the same frame.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "baseS", new object[]{j}), "transform"), "position"), "y"), 600))) {
                if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(this, "flag", new object[]{j}), 0)) {
                    UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "baseS", new object[]{j}), "transform"), "Translate", new object[]{0, 0.2F, 0, UnityEngine.Space.World}, typeof(UnityEngine.MonoBehaviour));
                }
            }
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "baseS", new object[]{j}), "transform"), "position"), "y"), 600))) {
                if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(this, "flag", new object[]{j}), 0)) {
                    // Setting the flag here lets the third check start lowering this base in the
                    // same pass.
                    RuntimeServices.SetSlice(this, "flag", new object[]{j, 1});
                }
            }
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "baseS", new object[]{j}), "transform"), "position"), "y"), 120))) {
                if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(this, "flag", new object[]{j}), 1)) {
                    UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "baseS", new object[]{j}), "transform"), "Translate", new object[]{0, - 0.2F, 0, UnityEngine.Space.World}, typeof(UnityEngine.MonoBehaviour));
                }
            }
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "baseS", new object[]{j}), "transform"), "position"), "y"), 120))) {
                if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(this, "flag", new object[]{j}), 1)) {
                    // Setting the flag back to 0 means the next frame's first check resumes the
                    // climb.
                    RuntimeServices.SetSlice(this, "flag", new object[]{j, 0});
                }
            }
        }
    }
    public virtual void  Main() {
    }
}
