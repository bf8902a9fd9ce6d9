/*
 * Animates a scene every frame: a ship drifts toward a fixed resting point, two standalone comets
 * and sixty listed comets fly along negative z and wrap back to z 4000, and twelve balloons bob up
 * and down. Start gathers the Inspector-assigned comet and balloon objects into two arrays and
 * fills a per-balloon direction array. Update then walks those arrays on each frame. The arrays
 * and flags are the only state the two methods share, so Start must run first, which Unity
 * guarantees before the first Update. Every distance is fixed per frame and is not scaled by frame
 * time.
 */
using System;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class chapter7AI : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Moved each frame toward z -1050 and up to y 50; each axis stops on its own once its bound is
    /// reached.
    /// </summary>
    public UnityEngine.GameObject shipB1B;
    /// <summary>
    /// Driven directly in Update rather than through cometS, at 0.8 units per frame along negative
    /// z, the same as comet2.
    /// </summary>
    public UnityEngine.GameObject comet1;
    public UnityEngine.GameObject comet2;
    /// <summary>
    /// The sixty numbered comet fields are read only once, in Start, when they are copied into
    /// cometS; reassigning one afterwards does not change which object moves.
    /// </summary>
    public UnityEngine.GameObject comet1_1;
    public UnityEngine.GameObject comet1_2;
    public UnityEngine.GameObject comet1_3;
    public UnityEngine.GameObject comet1_4;
    public UnityEngine.GameObject comet1_5;
    public UnityEngine.GameObject comet1_6;
    public UnityEngine.GameObject comet1_7;
    public UnityEngine.GameObject comet1_8;
    public UnityEngine.GameObject comet1_9;
    public UnityEngine.GameObject comet1_10;
    public UnityEngine.GameObject comet1_11;
    public UnityEngine.GameObject comet1_12;
    public UnityEngine.GameObject comet1_13;
    public UnityEngine.GameObject comet1_14;
    public UnityEngine.GameObject comet1_15;
    public UnityEngine.GameObject comet1_16;
    public UnityEngine.GameObject comet1_17;
    public UnityEngine.GameObject comet1_18;
    public UnityEngine.GameObject comet1_19;
    public UnityEngine.GameObject comet1_20;
    public UnityEngine.GameObject comet2_1;
    public UnityEngine.GameObject comet2_2;
    public UnityEngine.GameObject comet2_3;
    public UnityEngine.GameObject comet2_4;
    public UnityEngine.GameObject comet2_5;
    public UnityEngine.GameObject comet2_6;
    public UnityEngine.GameObject comet2_7;
    public UnityEngine.GameObject comet2_8;
    public UnityEngine.GameObject comet2_9;
    public UnityEngine.GameObject comet2_10;
    public UnityEngine.GameObject comet2_11;
    public UnityEngine.GameObject comet2_12;
    public UnityEngine.GameObject comet2_13;
    public UnityEngine.GameObject comet2_14;
    public UnityEngine.GameObject comet2_15;
    public UnityEngine.GameObject comet2_16;
    public UnityEngine.GameObject comet2_17;
    public UnityEngine.GameObject comet2_18;
    public UnityEngine.GameObject comet2_19;
    public UnityEngine.GameObject comet2_20;
    public UnityEngine.GameObject comet3_1;
    public UnityEngine.GameObject comet3_2;
    public UnityEngine.GameObject comet3_3;
    public UnityEngine.GameObject comet3_4;
    public UnityEngine.GameObject comet3_5;
    public UnityEngine.GameObject comet3_6;
    public UnityEngine.GameObject comet3_7;
    public UnityEngine.GameObject comet3_8;
    public UnityEngine.GameObject comet3_9;
    public UnityEngine.GameObject comet3_10;
    public UnityEngine.GameObject comet3_11;
    public UnityEngine.GameObject comet3_12;
    public UnityEngine.GameObject comet3_13;
    public UnityEngine.GameObject comet3_14;
    public UnityEngine.GameObject comet3_15;
    public UnityEngine.GameObject comet3_16;
    public UnityEngine.GameObject comet3_17;
    public UnityEngine.GameObject comet3_18;
    public UnityEngine.GameObject comet3_19;
    public UnityEngine.GameObject comet3_20;
    /// <summary>
    /// Twelve balloons, likewise copied into balloonS at Start; the balloon at index i is paired
    /// with flag[i].
    /// </summary>
    public UnityEngine.GameObject balloon1;
    public UnityEngine.GameObject balloon2;
    public UnityEngine.GameObject balloon3;
    public UnityEngine.GameObject balloon4;
    public UnityEngine.GameObject balloon5;
    public UnityEngine.GameObject balloon6;
    public UnityEngine.GameObject balloon7;
    public UnityEngine.GameObject balloon8;
    public UnityEngine.GameObject balloon9;
    public UnityEngine.GameObject balloon10;
    public UnityEngine.GameObject balloon11;
    public UnityEngine.GameObject balloon12;
    /// <summary>
    /// Sixty comets in a fixed order of five-object runs (comet1_1..5, comet2_1..5, comet3_1..5,
    /// comet1_6..10, and so on); each comet's speed comes from its index here, not from its name.
    /// </summary>
    private UnityScript.Lang.Array cometS;
    /// <summary>
    /// Per-balloon direction stored as boxed ints: 0 means rising and 1 means falling.
    /// </summary>
    private UnityScript.Lang.Array flag;
    private UnityScript.Lang.Array balloonS;
    public chapter7AI()
    {
    }
    public void Start()
    {
        // The first six balloons start rising and the last six start falling, so the two halves
        // move out of step.
        flag = new UnityScript.Lang.Array(new System.Object[]{0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1});
        cometS = new UnityScript.Lang.Array(new System.Object[]{comet1_1, comet1_2, comet1_3, comet1_4, comet1_5, comet2_1, comet2_2, comet2_3, comet2_4, comet2_5, comet3_1, comet3_2, comet3_3, comet3_4, comet3_5, comet1_6, comet1_7, comet1_8, comet1_9, comet1_10, comet2_6, comet2_7, comet2_8, comet2_9, comet2_10, comet3_6, comet3_7, comet3_8, comet3_9, comet3_10, comet1_11, comet1_12, comet1_13, comet1_14, comet1_15, comet2_11, comet2_12, comet2_13, comet2_14, comet2_15, comet3_11, comet3_12, comet3_13, comet3_14, comet3_15, comet1_16, comet1_17, comet1_18, comet1_19, comet1_20, comet2_16, comet2_17, comet2_18, comet2_19, comet2_20, comet3_16, comet3_17, comet3_18, comet3_19, comet3_20});
        balloonS = new UnityScript.Lang.Array(new System.Object[]{balloon1, balloon2, balloon3, balloon4, balloon5, balloon6, balloon7, balloon8, balloon9, balloon10, balloon11, balloon12});
    }
    public void Update()
    {
        // Moves 0.1 per frame toward negative z; starting from z 0 it would take 10500 frames to
        // reach -1050, and climbing from y 0 to 50 at 0.02 per frame takes 2500 frames.
        if (!(shipB1B.transform.position.z <= -1050))
            shipB1B.transform.Translate(0, 0, -0.1f, UnityEngine.Space.World);
        if (!(shipB1B.transform.position.y >= 50))
            shipB1B.transform.Translate(0, 0.02f, 0, UnityEngine.Space.World);
        if (!(comet1.transform.position.z <= -4000))
            comet1.transform.Translate(0, 0, -0.8f, UnityEngine.Space.World);
        // Runs after the move, so a comet that passes below -4000 is sent back to z 4000 in the
        // same frame, keeping its x and y.
        if (!(comet1.transform.position.z >= -4000))
            comet1.transform.position = new UnityEngine.Vector3(comet1.transform.position.x, comet1.transform.position.y, 4000);
        if (!(comet2.transform.position.z <= -4000))
            comet2.transform.Translate(0, 0, -0.8f, UnityEngine.Space.World);
        if (!(comet2.transform.position.z >= -4000))
            comet2.transform.position = new UnityEngine.Vector3(comet2.transform.position.x, comet2.transform.position.y, 4000);
        System.Int32 i = 0;
        while (i < 12)
        {
            // Every slot must be assigned in the Inspector, because reading the transform of an
            // empty entry throws here and stops the rest of Update.
            UnityEngine.GameObject balloon = (UnityEngine.GameObject)balloonS[i];
            // Rising phase: the balloon climbs 0.1 per frame while it is below 120.
            if (balloon.transform.position.y < 120 && System.Object.Equals(flag[i], 0))
                balloon.transform.Translate(0, 0.1f, 0, UnityEngine.Space.World);
            // Once the balloon is above 120 its direction flips; the falling check below runs in
            // the same pass, so it already starts moving down this frame.
            if (balloon.transform.position.y > 120 && System.Object.Equals(flag[i], 0))
                flag[i] = 1;
            if (balloon.transform.position.y > -40 && System.Object.Equals(flag[i], 1))
                balloon.transform.Translate(0, -0.1f, 0, UnityEngine.Space.World);
            // Below -40 the direction flips back to rising, so each balloon swings over about a
            // 160-unit span, which takes roughly 1600 frames in each direction.
            if (balloon.transform.position.y < -40 && System.Object.Equals(flag[i], 1))
                flag[i] = 0;
            i++;
        }
        i = 0;
        while (i < 60)
        {
            // Speed bands by index: 0-9 move at 1.2, 10-19 at 1.8, 20-29 at 2.2, 30-44 at 0.8 and
            // 45-59 at 2.8 units per frame. For example, comet1_6 sits at index 15 and moves at
            // 1.8, while comet1_16 at index 45 moves at 2.8.
            if (i < 10)
            {
                UnityEngine.GameObject comet = (UnityEngine.GameObject)cometS[i];
                if (comet.transform.position.z > -4000)
                    comet.transform.Translate(0, 0, -1.2f, UnityEngine.Space.World);
                // Uses <= so a comet landing exactly on -4000 is still wrapped; only z jumps to
                // 4000.
                if (comet.transform.position.z <= -4000)
                {
                    UnityEngine.Vector3 vector = new UnityEngine.Vector3(comet.transform.position.x, comet.transform.position.y, 4000);
                    comet.transform.position = vector;
                }
            }
            // The same move-then-wrap step is repeated for each band, and only the speed differs.
            if (i < 20 && i >= 10)
            {
                UnityEngine.GameObject comet = (UnityEngine.GameObject)cometS[i];
                if (comet.transform.position.z > -4000)
                    comet.transform.Translate(0, 0, -1.8f, UnityEngine.Space.World);
                if (comet.transform.position.z <= -4000)
                {
                    UnityEngine.Vector3 vector = new UnityEngine.Vector3(comet.transform.position.x, comet.transform.position.y, 4000);
                    comet.transform.position = vector;
                }
            }
            if (i < 30 && i >= 20)
            {
                UnityEngine.GameObject comet = (UnityEngine.GameObject)cometS[i];
                if (comet.transform.position.z > -4000)
                    comet.transform.Translate(0, 0, -2.2f, UnityEngine.Space.World);
                if (comet.transform.position.z <= -4000)
                {
                    UnityEngine.Vector3 vector = new UnityEngine.Vector3(comet.transform.position.x, comet.transform.position.y, 4000);
                    comet.transform.position = vector;
                }
            }
            if (i < 45 && i >= 30)
            {
                UnityEngine.GameObject comet = (UnityEngine.GameObject)cometS[i];
                // At 0.8 per frame a full 8000-unit pass from 4000 to -4000 takes 10000 frames; at
                // 2.8 it takes about 2857.
                if (comet.transform.position.z > -4000)
                    comet.transform.Translate(0, 0, -0.8f, UnityEngine.Space.World);
                if (comet.transform.position.z <= -4000)
                {
                    UnityEngine.Vector3 vector = new UnityEngine.Vector3(comet.transform.position.x, comet.transform.position.y, 4000);
                    comet.transform.position = vector;
                }
            }
            if (i < 60 && i >= 45)
            {
                UnityEngine.GameObject comet = (UnityEngine.GameObject)cometS[i];
                if (comet.transform.position.z > -4000)
                    comet.transform.Translate(0, 0, -2.8f, UnityEngine.Space.World);
                if (comet.transform.position.z <= -4000)
                {
                    UnityEngine.Vector3 vector = new UnityEngine.Vector3(comet.transform.position.x, comet.transform.position.y, 4000);
                    comet.transform.position = vector;
                }
            }
            i++;
        }
    }
}
