/*
 * Animates a scene each frame. Start packs the ten selfRoll objects into a runtime array. Update
 * then spins the first selfRollCounnter of them, slides the two shipB2B objects along world X, and
 * moves and turns shipB1B until each of its limits is reached. Every step is a fixed amount per
 * frame, so the speed follows the frame rate.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class chapter4AI : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject shipB1B;
    public UnityEngine.GameObject shipB2B_1;
    public UnityEngine.GameObject shipB2B_2;
    private object s1Rotation;
    private object s1Position;
    private float s1Roll ;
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
    private object selfRollS;
    public int selfRollCounnter ;
    public chapter4AI() {
    }
    public virtual void  Start() {
        // Update reads this array by index, so entry i is selfRoll(i+1). Keep selfRollCounnter at
        // 10 or below to stay within it.
        selfRollS = new UnityScript.Lang.Array(new object[]{selfRoll1, selfRoll2, selfRoll3, selfRoll4, selfRoll5, selfRoll6, selfRoll7, selfRoll8, selfRoll9, selfRoll10});
    }
    public virtual void  Update() {
        for (int i = 0; i < selfRollCounnter; i++) {
            // The array is read by field name through the Boo runtime. Slots that convert to
            // false, such as an unassigned object, are skipped.
            if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "selfRollS", new object[]{i}))) {
                UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "selfRollS", new object[]{i}), "transform"), "Rotate", new object[]{0.25F, 0.25F, 0}, typeof(UnityEngine.MonoBehaviour));
            }
        }
        shipB2B_1.transform.Translate(0.04F, 0F, 0F, UnityEngine.Space.World);
        shipB2B_2.transform.Translate(0.04F, 0F, 0F, UnityEngine.Space.World);
        // Each limit gates one motion on its own. Z stops growing at 500, x stops falling at -300,
        // and yaw stops at 235 degrees, so the ship's path bends as each limit is hit in turn.
        if (!(shipB1B.transform.position.z >= 500)) {
        shipB1B.transform.Translate(0F, 0F, 0.03F, UnityEngine.Space.World);
        }
        if (!(shipB1B.transform.position.x <= - 300)) {
        shipB1B.transform.Translate(- 0.035F, 0F, 0F, UnityEngine.Space.World);
        }
        if (!(shipB1B.transform.eulerAngles.y >= 235)) {
        shipB1B.transform.Rotate(0F, 0.01F, 0F, UnityEngine.Space.World);
        }
    }
    public virtual void  Main() {
    }
}
