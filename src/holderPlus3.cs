/*
 * Lets this object pick up and carry one of several inspector-assigned objects, and fades a
 * per-group mission texture in and out when certain ones are picked up. Pressing "h" arms or
 * disarms holding and shows or hides the "hold" icon. While armed, OnCollisionEnter parents a
 * matching object from one of four groups to this transform and sets the "hold" property on the
 * roleMove component. Each Update keeps the carried object at a fixed local pose, and disarming
 * detaches it and clears that property. Pickups from groups A, B or C start a fade of missionA,
 * missionB or missionC, which fadeIn and fadeOut drive through the shared timeLeft countdown.
 */
using System;
using System.Reflection;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class holderPlus3 : MonoBehaviour
{
    /// <summary>
    /// Inspector slots for the ungrouped pickables; Start copies target1 to target20 in order into
    /// targetS, so targetN sits at index N-1.
    /// </summary>
    public GameObject target1;

    public GameObject target2;

    public GameObject target3;

    public GameObject target4;

    public GameObject target5;

    public GameObject target6;

    public GameObject target7;

    public GameObject target8;

    public GameObject target9;

    public GameObject target10;

    public GameObject target11;

    public GameObject target12;

    public GameObject target13;

    public GameObject target14;

    public GameObject target15;

    public GameObject target16;

    public GameObject target17;

    public GameObject target18;

    public GameObject target19;

    public GameObject target20;

    /// <summary>
    /// Group A pickables, copied into targetA by Start; picking one drives the missionA fade.
    /// Groups B and C follow the same pattern.
    /// </summary>
    public GameObject targetA1;

    public GameObject targetA2;

    public GameObject targetA3;

    public GameObject targetA4;

    public GameObject targetA5;

    public GameObject targetB1;

    public GameObject targetB2;

    public GameObject targetB3;

    public GameObject targetB4;

    public GameObject targetB5;

    public GameObject targetC1;

    public GameObject targetC2;

    public GameObject targetC3;

    public GameObject targetC4;

    public GameObject targetC5;

    /// <summary>
    /// Built in Start from the inspector slots; the collision loops and Update index into them with
    /// the stored numbers.
    /// </summary>
    private System.Object targetS;

    private System.Object targetA;

    private System.Object targetB;

    private System.Object targetC;

    /// <summary>
    /// Armed state toggled by the "h" key. Pickup happens only while it is true, and turning it off
    /// while something is held drops it on the next Update.
    /// </summary>
    private bool flag;

    private System.Object role;

    private System.Object holdicon;

    /// <summary>
    /// Index into targetS of the carried object, set in OnCollisionEnter; it is boxed as an object
    /// and unboxed with (int) when read.
    /// </summary>
    private System.Object targetNumber;

    private System.Object targetANumber;

    private System.Object targetBNumber;

    private System.Object targetCNumber;

    public bool holdNormal;

    public bool holdTargetA;

    public bool holdTargetB;

    public bool holdTargetC;

    /// <summary>
    /// Duration of a full fade; alpha is derived from the ratio of timeLeft to this value.
    /// </summary>
    private float fadeSpeed = 0.5f;

    /// <summary>
    /// Countdown shared by fadeIn and fadeOut for all three mission textures, reset to fadeSpeed
    /// when a fade passes its end.
    /// </summary>
    private float timeLeft = 0.5f;

    /// <summary>
    /// Count of group A pickups so far; a fade cycle runs when flagA matches it.
    /// </summary>
    private int hitA;

    /// <summary>
    /// True while the missionA fade sequence is running.
    /// </summary>
    private bool hiterA;

    /// <summary>
    /// Phase marker for the missionA fade: equal to hitA means fading in, hitA - 1 means fading
    /// out, and hitA + 1 means done. Starting at 1 matches hitA becoming 1 on the first pickup.
    /// </summary>
    private int flagA = 1;

    private int hitB;

    private bool hiterB;

    private int flagB = 1;

    private int hitC;

    private bool hiterC;

    private int flagC = 1;

    /// <summary>
    /// How many leading entries of targetS OnCollisionEnter checks; 0 makes the group unpickable.
    /// The A, B and C holders work the same way.
    /// </summary>
    public int targetHolder = 0;

    public int targetAHolder = 0;

    public int targetBHolder = 0;

    public int targetCHolder = 0;

    /// <summary>
    /// Mission textures faded for groups A, B and C; Start needs each of them to carry a
    /// GUITexture.
    /// </summary>
    public GameObject missionA;

    public GameObject missionB;

    public GameObject missionC;

    #region Methods

    public virtual void Start()
    {
        // Every fade starts from the full duration.
        timeLeft = fadeSpeed;

        // Hides the three mission textures until a pickup fades them in. Color is a struct, so it
        // is copied, edited and written back.
        Color missionAColor = missionA.guiTexture.color;
        missionAColor.a = 0;
        missionA.guiTexture.color = missionAColor;

        Color missionBColor = missionB.guiTexture.color;
        missionBColor.a = 0;
        missionB.guiTexture.color = missionBColor;

        Color missionCColor = missionC.guiTexture.color;
        missionCColor.a = 0;
        missionC.guiTexture.color = missionCColor;

        // Looks up the "hold" icon by name once; Update casts it back to GameObject each time it
        // toggles the icon.
        holdicon = GameObject.Find("hold");
        GUITexture holdTexture = ((GameObject)holdicon).guiTexture;
        Color holdColor = holdTexture.color;
        holdColor.a = 0;
        holdTexture.color = holdColor;

        // The order here fixes the indexes later stored in targetNumber and the group numbers.
        targetS = new UnityScript.Lang.Array(new System.Object[] { target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20 });
        targetA = new UnityScript.Lang.Array(new System.Object[] { targetA1, targetA2, targetA3, targetA4, targetA5 });
        targetB = new UnityScript.Lang.Array(new System.Object[] { targetB1, targetB2, targetB3, targetB4, targetB5 });
        targetC = new UnityScript.Lang.Array(new System.Object[] { targetC1, targetC2, targetC3, targetC4, targetC5 });
    }

    public virtual void Update()
    {
        // Each press of "h" flips flag, with the icon at half alpha while armed and at 0 while
        // disarmed. The else-if keeps one press from toggling twice in a frame.
        if (Input.GetKeyDown("h") && !flag)
        {
            flag = true;
            GUITexture holdTexture = ((GameObject)holdicon).guiTexture;
            Color holdColor = holdTexture.color;
            holdColor.a = 0.5f;
            holdTexture.color = holdColor;
        }
        else if (Input.GetKeyDown("h") && flag)
        {
            flag = false;
            GUITexture holdTexture = ((GameObject)holdicon).guiTexture;
            Color holdColor = holdTexture.color;
            holdColor.a = 0;
            holdTexture.color = holdColor;
        }

        // roleMove's hold property is read by name through the UnityScript runtime helpers; it is
        // true while something is carried.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), true))
        {
            // Because && short-circuits, the stored index is read only when holdNormal is true,
            // which OnCollisionEnter sets together with targetNumber. The parent test confirms the
            // object is still attached here before it is posed.
            if (holdNormal
                && ((GameObject)((UnityScript.Lang.Array)targetS)[(int)targetNumber]).transform.parent != null
                && ((GameObject)((UnityScript.Lang.Array)targetS)[(int)targetNumber]).transform.parent == transform)
            {
                GameObject held = (GameObject)((UnityScript.Lang.Array)targetS)[(int)targetNumber];
                // The carried object is re-posed every frame relative to this transform: turned 90
                // degrees about Y and placed at local (0, 0, 4), from Vector3.forward (0, 0, 1)
                // plus (0, 0, 3).
                held.transform.localEulerAngles = new Vector3(0, 90, 0);
                held.transform.localPosition = Vector3.forward + new Vector3(0, 0, 3);
            }

            if (holdTargetA
                && (GameObject)((UnityScript.Lang.Array)targetA)[(int)targetANumber] != null
                && ((GameObject)((UnityScript.Lang.Array)targetA)[(int)targetANumber]).transform.parent != null
                && ((GameObject)((UnityScript.Lang.Array)targetA)[(int)targetANumber]).transform.parent == transform)
            {
                GameObject held = (GameObject)((UnityScript.Lang.Array)targetA)[(int)targetANumber];
                held.transform.localEulerAngles = new Vector3(0, 90, 0);
                held.transform.localPosition = Vector3.forward + new Vector3(0, 0, 3);
            }

            if (holdTargetB
                && (GameObject)((UnityScript.Lang.Array)targetB)[(int)targetBNumber] != null
                && ((GameObject)((UnityScript.Lang.Array)targetB)[(int)targetBNumber]).transform.parent != null
                && ((GameObject)((UnityScript.Lang.Array)targetB)[(int)targetBNumber]).transform.parent == transform)
            {
                GameObject held = (GameObject)((UnityScript.Lang.Array)targetB)[(int)targetBNumber];
                // Group B and C objects turn about Z instead of Y, at the same local position.
                held.transform.localEulerAngles = new Vector3(0, 0, 90);
                held.transform.localPosition = Vector3.forward + new Vector3(0, 0, 3);
            }

            if (holdTargetC
                && (GameObject)((UnityScript.Lang.Array)targetC)[(int)targetCNumber] != null
                && ((GameObject)((UnityScript.Lang.Array)targetC)[(int)targetCNumber]).transform.parent != null
                && ((GameObject)((UnityScript.Lang.Array)targetC)[(int)targetCNumber]).transform.parent == transform)
            {
                GameObject held = (GameObject)((UnityScript.Lang.Array)targetC)[(int)targetCNumber];
                held.transform.localEulerAngles = new Vector3(0, 0, 90);
                held.transform.localPosition = Vector3.forward + new Vector3(0, 0, 3);
            }
        }

        // Holding while flag is off means "h" was pressed again, so the carried object is dropped.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), true) && !flag)
        {
            // DetachChildren unparents every child, not only the carried object, so the "Fire"
            // object is reattached right after; GameObject.Find needs it to exist.
            transform.DetachChildren();
            GameObject.Find("Fire").transform.parent = transform;
            // Clearing hold and the four group flags stops the per-frame posing and lets the next
            // collision pick something up.
            RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", false);
            holdNormal = false;
            holdTargetA = false;
            holdTargetB = false;
            holdTargetC = false;
        }

        // First pickup trace: hitA = 1 and flagA = 1, so fadeIn runs each frame until alpha passes
        // 1. Then (int)(1 - deltaTime) truncates to 0, which equals hitA - 1, so fadeOut runs
        // until alpha drops below 0 and flagA becomes 2. The next pickup raises hitA to 2, which
        // matches flagA and restarts the cycle.
        if (hiterA)
        {
            if (flagA == hitA) fadeIn(missionA);
            if (!(missionA.guiTexture.color.a <= 1)) flagA = checked((int)(flagA - Time.deltaTime));
            if (flagA <= checked(hitA - 1)) fadeOut(missionA);
            if (!(missionA.guiTexture.color.a >= 0))
            {
                flagA = checked(hitA + 1);
                hiterA = false;
            }
        }

        // Same sequence for missionB, using hitB and flagB.
        if (hiterB)
        {
            if (flagB == hitB) fadeIn(missionB);
            if (!(missionB.guiTexture.color.a <= 1)) flagB = checked((int)(flagB - Time.deltaTime));
            if (flagB <= checked(hitB - 1)) fadeOut(missionB);
            if (!(missionB.guiTexture.color.a >= 0))
            {
                flagB = checked(hitB + 1);
                hiterB = false;
            }
        }

        // Same sequence for missionC; because timeLeft is shared, overlapping fades of different
        // groups step the same countdown.
        if (hiterC)
        {
            if (flagC == hitC) fadeIn(missionC);
            if (!(missionC.guiTexture.color.a <= 1)) flagC = checked((int)(flagC - Time.deltaTime));
            if (flagC <= checked(hitC - 1)) fadeOut(missionC);
            if (!(missionC.guiTexture.color.a >= 0))
            {
                flagC = checked(hitC + 1);
                hiterC = false;
            }
        }
    }

    /// <summary>
    /// Unity calls this on contact; the collided object is compared by reference against each
    /// group's checked entries.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        // A collision picks something up only while holding is armed.
        if (flag)
        {
            // The four loops run in order. Once a match sets hold to true, every later check in
            // this call sees it and fails, so one collision picks up at most one object.
            int index = 0;
            for (; index < targetHolder; index = checked(index + 1))
            {
                if (collision.gameObject == (GameObject)((UnityScript.Lang.Array)targetS)[index]
                    && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
                {
                    ((GameObject)((UnityScript.Lang.Array)targetS)[index]).transform.parent = transform;
                    RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
                    // The index is remembered so that Update can find and pose the carried object.
                    targetNumber = index;
                    holdNormal = true;
                }
            }

            index = 0;
            for (; index < targetAHolder; index = checked(index + 1))
            {
                if (collision.gameObject == (GameObject)((UnityScript.Lang.Array)targetA)[index]
                    && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
                {
                    ((GameObject)((UnityScript.Lang.Array)targetA)[index]).transform.parent = transform;
                    RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
                    targetANumber = index;
                    // Counting the pickup and setting hiterA starts the missionA fade in Update.
                    hitA = checked(hitA + 1);
                    hiterA = true;
                    holdTargetA = true;
                }
            }

            index = 0;
            for (; index < targetBHolder; index = checked(index + 1))
            {
                if (collision.gameObject == (GameObject)((UnityScript.Lang.Array)targetB)[index]
                    && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
                {
                    ((GameObject)((UnityScript.Lang.Array)targetB)[index]).transform.parent = transform;
                    RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
                    targetBNumber = index;
                    hitB = checked(hitB + 1);
                    hiterB = true;
                    holdTargetB = true;
                }
            }

            index = 0;
            for (; index < targetCHolder; index = checked(index + 1))
            {
                if (collision.gameObject == (GameObject)((UnityScript.Lang.Array)targetC)[index]
                    && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "hold"), false))
                {
                    ((GameObject)((UnityScript.Lang.Array)targetC)[index]).transform.parent = transform;
                    RuntimeServices.SetProperty(GetComponent("roleMove"), "hold", true);
                    targetCNumber = index;
                    hitC = checked(hitC + 1);
                    hiterC = true;
                    holdTargetC = true;
                }
            }
        }
    }

    /// <summary>
    /// Raises alpha to 1 - timeLeft / fadeSpeed while it is below 1; with fadeSpeed 0.5 and 0.1 s
    /// elapsed, timeLeft 0.4 gives alpha 0.2. When timeLeft goes negative alpha exceeds 1, and
    /// timeLeft resets so the following fadeOut starts from the full duration.
    /// </summary>
    public virtual void fadeIn(System.Object missionX)
    {
        GUITexture texture = ((GameObject)missionX).guiTexture;
        if (texture.color.a < 1)
        {
            timeLeft -= Time.deltaTime;
            float ratio = timeLeft / fadeSpeed;
            Color color = texture.color;
            color.a = 1 - ratio;
            texture.color = color;
        }
        if (texture.color.a > 1) timeLeft = fadeSpeed;
    }

    /// <summary>
    /// Lowers alpha to timeLeft / fadeSpeed while it is above 0, so timeLeft 0.25 gives 0.5. Once
    /// alpha drops below 0 the countdown resets for the next fadeIn, and Update takes the negative
    /// alpha as the end of the sequence.
    /// </summary>
    public virtual void fadeOut(System.Object missionX)
    {
        GUITexture texture = ((GameObject)missionX).guiTexture;
        if (texture.color.a > 0)
        {
            timeLeft -= Time.deltaTime;
            float ratio = timeLeft / fadeSpeed;
            Color color = texture.color;
            color.a = ratio;
            texture.color = color;
        }
        if (texture.color.a < 0) timeLeft = fadeSpeed;
    }

    public virtual void Main()
    {
    }

    #endregion
}
