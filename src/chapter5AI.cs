/*
 * Drives a lantern-release scene. Start records the start time and offsets three release timers by
 * it. Each Update then moves the ships and the lantern template forward along world Z. It drops a
 * copy of the lantern at a ship's position when that ship is inside its Z window and its timer has
 * passed, then lowers every dropped copy until it reaches height 10. The lanternS array and
 * lanternSNumber are shared between the spawning blocks and the lowering loop.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class chapter5AI : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject shipB1B;
    public UnityEngine.GameObject shipB2B_1;
    public UnityEngine.GameObject shipB2B_2;
    public UnityEngine.GameObject shipB2B_3;
    public UnityEngine.GameObject shipB2B_4;
    public UnityEngine.GameObject shipB2B_5;
    public UnityEngine.GameObject lantern;
    /// <summary>
    /// These are the first release times in seconds after Start. Start adds Time.time to each, so
    /// with a start at 2 s the first drops become possible at 7, 12 and 17 s.
    /// </summary>
    private float nextLantern1 = 5F;
    private float nextLantern2 = 10F;
    private float nextLantern3 = 15F;
    private object lanternS;
    /// <summary>
    /// This is the next free slot in lanternS. Slot 0 holds the template lantern itself, so copies
    /// go from 1 upward and the lowering loop also starts at 1.
    /// </summary>
    private int lanternSNumber = 1;
    private object startTime;
    public chapter5AI() {
    }
    public virtual void  Start() {
        lanternS = new UnityScript.Lang.Array(new object[]{lantern});
        startTime = UnityEngine.Time.time;
        // startTime is stored as object, so the addition goes through the Boo runtime and the
        // result is unboxed back to float.
        nextLantern1 = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", nextLantern1, startTime));
        nextLantern2 = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", nextLantern2, startTime));
        nextLantern3 = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", nextLantern3, startTime));
    }
    public virtual void  Update() {
        // shipB1B moves forward until z 180, climbs from z 50 until y 30, and turns from z 100.
        // Each check is separate, so these motions overlap once their ranges do.
        if (!(shipB1B.transform.position.z >= 180)) {
        shipB1B.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        }
        if (!(shipB1B.transform.position.z < 50)) {
            if (!(shipB1B.transform.position.y >= 30)) {
            shipB1B.transform.Translate(0F, 0.02F, 0F, UnityEngine.Space.World);
            }
        }
        if (!(shipB1B.transform.position.z < 100)) {
            if (!(shipB1B.transform.eulerAngles.y <= - 180)) {
            shipB1B.transform.Rotate(0F, - 0.01F, 0F, UnityEngine.Space.World);
            }
        }
        shipB2B_1.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        shipB2B_2.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        shipB2B_3.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        shipB2B_4.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        shipB2B_5.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        // The template lantern moves with the ships, and copies take its current rotation when
        // spawned.
        lantern.transform.Translate(0F, 0F, 0.04F, UnityEngine.Space.World);
        UnityEngine.GameObject instance;
        // Each ship drops lanterns only while its z is in 300..1200 inclusive and the time is past
        // its timer. A drop pushes the timer 20 s ahead, so each ship drops at most one lantern
        // per 20 s. For example, with the timer at 7 s and the ship reaching z 300 at 9 s, it
        // drops at 9 s and next no earlier than after 29 s.
        if (!(shipB2B_1.transform.position.z > 1200)) {
            if (!(shipB2B_1.transform.position.z < 300)) {
                if (!(UnityEngine.Time.time <= nextLantern1)) {
                    nextLantern1 = UnityEngine.Time.time + 20;
                    instance = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(lantern, shipB2B_1.transform.position, lantern.transform.rotation);
                    // The copy is stored at lanternSNumber before the counter advances. This keeps
                    // slots 1..lanternSNumber-1 filled for the loop below.
                    RuntimeServices.SetSlice(this, "lanternS", new object[]{lanternSNumber, instance});
                    lanternSNumber = checked(lanternSNumber + 1);
                }
            }
        }
        UnityEngine.GameObject instance1;
        if (!(shipB2B_2.transform.position.z > 1200)) {
            if (!(shipB2B_2.transform.position.z < 300)) {
                if (!(UnityEngine.Time.time <= nextLantern2)) {
                    nextLantern2 = UnityEngine.Time.time + 20;
                    instance1 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(lantern, shipB2B_2.transform.position, lantern.transform.rotation);
                    RuntimeServices.SetSlice(this, "lanternS", new object[]{lanternSNumber, instance1});
                    lanternSNumber = checked(lanternSNumber + 1);
                }
            }
        }
        UnityEngine.GameObject instance2;
        if (!(shipB2B_3.transform.position.z > 1200)) {
            if (!(shipB2B_3.transform.position.z < 300)) {
                if (!(UnityEngine.Time.time <= nextLantern3)) {
                    nextLantern3 = UnityEngine.Time.time + 20;
                    instance2 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(lantern, shipB2B_3.transform.position, lantern.transform.rotation);
                    RuntimeServices.SetSlice(this, "lanternS", new object[]{lanternSNumber, instance2});
                    lanternSNumber = checked(lanternSNumber + 1);
                }
            }
        }
        for (int i = 1; i < lanternSNumber; i++) {
            // Copies at y 10 or above drop 0.04 per frame. Their properties are read through the
            // runtime because the array holds plain objects. The template in slot 0 is never
            // lowered here.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lanternS", new object[]{i}), "transform"), "position"), "y"), 10))) {
                UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(this, "lanternS", new object[]{i}), "transform"), "Translate", new object[]{0, - 0.04F, 0, UnityEngine.Space.World}, typeof(UnityEngine.MonoBehaviour));
            }
        }
    }
    public virtual void  Main() {
    }
}
