/*
 * Runs a collision-scored mission on the object it is attached to. OnCollisionEnter counts hits on
 * regular targets, special targets and ships, and sets the hiter flags. Update reads those counts
 * every frame to refresh the GUIText counters and an elapsed-time clock, to fade notice textures
 * in and then out after each hit, and to show a game-over panel with a clickable return region
 * once enough ships are hit. Start must run first, because it builds the lookup arrays and finds
 * the GUI objects that Update and OnCollisionEnter use. OnGUI draws a map icon counter-rotated
 * against the object's z rotation.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

[Serializable]
public class missionA : MonoBehaviour
{
    /// <summary>
    /// Regular targets. Start packs these 25 references, in order, into targetC, and
    /// OnCollisionEnter scans only the first targetCounter of them.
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

    /// <summary>
    /// Special targets. Start packs them into targetSC, which is scanned up to targetSCounter.
    /// </summary>
    public UnityEngine.GameObject targetS1;

    public UnityEngine.GameObject targetS2;

    public UnityEngine.GameObject targetS3;

    public UnityEngine.GameObject targetS4;

    public UnityEngine.GameObject targetS5;

    /// <summary>
    /// Ships. Start packs them into shipC. They score only after every regular target is hit, and
    /// they are not destroyed.
    /// </summary>
    public UnityEngine.GameObject ship1;

    public UnityEngine.GameObject ship2;

    public UnityEngine.GameObject ship3;

    public UnityEngine.GameObject ship4;

    public UnityEngine.GameObject ship5;

    /// <summary>
    /// Untyped UnityScript arrays, so every element access goes through
    /// RuntimeServices.GetSlice/SetSlice by field name.
    /// </summary>
    private object targetC;

    private object targetSC;

    private object shipC;

    /// <summary>
    /// Running counts of regular-target, special-target and ship hits, written only by
    /// OnCollisionEnter.
    /// </summary>
    private int hit;

    private int hit2;

    private int hit3;

    /// <summary>
    /// Fade gate for the mission notice. Fade-in runs only while flag equals hit, and fade-out runs
    /// once flag drops to hit - 1. Starting at 1 lets the first hit (hit = 1) trigger the fade.
    /// </summary>
    private int flag;

    private int flag2;

    /// <summary>
    /// Set by OnCollisionEnter on a hit and cleared by Update once the matching notice has faded
    /// fully out.
    /// </summary>
    private bool hiter;

    private bool hiter2;

    /// <summary>
    /// Fade duration in seconds; alpha is derived from timeLeft/fadeSpeed.
    /// </summary>
    private float fadeSpeed;

    /// <summary>
    /// Countdown used by both fadeIn and fadeOut. It is one field for both notices and is reset to
    /// fadeSpeed whenever a fade overshoots its end alpha.
    /// </summary>
    private float timeLeft;

    /// <summary>
    /// Found by name in Start and held as object, so every access is a late-bound property lookup.
    /// </summary>
    private object logo;

    private object logoS;

    private object over;

    private object backmenu2;

    private object counter;

    private object timeCounter;

    /// <summary>
    /// Number of regular targets to hit. Reaching it turns the counter red, swaps talk notices and
    /// enables ship scoring.
    /// </summary>
    public int targetCounter;

    public int targetSCounter;

    /// <summary>
    /// Ship hits needed to end the game. At 0 the game-over branch is entered on the first frame.
    /// </summary>
    public int shipCounter;

    public UnityEngine.GameObject mission;

    public UnityEngine.GameObject missionS;

    public UnityEngine.GameObject talk1;

    public UnityEngine.GameObject talk0;

    /// <summary>
    /// Once true, Update stops recomputing the clock, so timeText keeps the last value.
    /// </summary>
    private bool gameOver;

    private object timeText;

    /// <summary>
    /// Time.time at Start, stored boxed, so the clock subtraction uses InvokeBinaryOperator.
    /// </summary>
    private object startTime;

    /// <summary>
    /// Incremented one at a time in Update instead of computed by division.
    /// </summary>
    private int minutes;

    private int seconds;

    private int hundredths;

    private object roleRotation;

    /// <summary>
    /// Icon drawn by OnGUI at a fixed offset from the lower screen centre.
    /// </summary>
    public UnityEngine.Texture2D mapIcon;

    public missionA()
    {
        // Both fade gates start at 1 so the first hit of each kind matches them.
        this.flag = 1;
        this.flag2 = 1;
        this.fadeSpeed = 0.5f;
        this.timeLeft = 0.5f;
    }

    /// <summary>
    /// Records the mission start time in startTime and hides every notice and the game-over panel, so
    /// nothing shows until Update or a collision raises its alpha.
    /// </summary>
    public virtual void Start()
    {
        this.startTime = Time.time;
        // Restarts the fade countdown so the first fadeIn begins from full duration.
        this.timeLeft = this.fadeSpeed;
        {
            Color missionColor = mission.guiTexture.color;
            missionColor.a = 0;
            mission.guiTexture.color = missionColor;
        }

        {
            Color missionSColor = missionS.guiTexture.color;
            missionSColor.a = 0;
            missionS.guiTexture.color = missionSColor;
        }

        // Each lookup must find an active object with this exact name. Otherwise the field is
        // null, and later property access through it fails.
        this.logo = GameObject.Find("targetCounter");
        this.logoS = GameObject.Find("targetSCounter");
        this.over = GameObject.Find("over");
        this.backmenu2 = GameObject.Find("backmenu2");
        this.counter = GameObject.Find("counter");
        this.timeCounter = GameObject.Find("timeCounter");
        // The arrays keep the Inspector order, so index i in the collision loops means
        // target(i+1).
        this.targetC = new UnityScript.Lang.Array(new object[]
		{
			this.target1, this.target2, this.target3, this.target4, this.target5, this.target6, this.target7, this.target8, this.target9, this.target10, this.target11, this.target12, this.target13, this.target14, this.target15, this.target16, this.target17, this.target18, this.target19, this.target20, this.target21, this.target22, this.target23, this.target24, this.target25
		});
        this.targetSC = new UnityScript.Lang.Array(new object[]
		{
			this.targetS1, this.targetS2, this.targetS3, this.targetS4, this.targetS5
		});
        this.shipC = new UnityScript.Lang.Array(new object[]
		{
			this.ship1, this.ship2, this.ship3, this.ship4, this.ship5
		});
        {
            // These late-bound writes modify a boxed Color copy, so PropagateValueTypeChanges
            // writes it back through guiTexture. Without it, the alpha change would be lost.
            object overColor = RuntimeServices.GetProperty(RuntimeServices.GetProperty(over, "guiTexture"), "color");
            RuntimeServices.SetProperty(overColor, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(over, "guiTexture"), "color", overColor), new UnityRuntimeServices.MemberValueTypeChange(over, "guiTexture", RuntimeServices.GetProperty(over, "guiTexture")) });
        }

        {
            object backColor = RuntimeServices.GetProperty(RuntimeServices.GetProperty(backmenu2, "guiTexture"), "color");
            RuntimeServices.SetProperty(backColor, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(backmenu2, "guiTexture"), "color", backColor), new UnityRuntimeServices.MemberValueTypeChange(backmenu2, "guiTexture", RuntimeServices.GetProperty(backmenu2, "guiTexture")) });
        }

        {
            // Hides the final-time text by zeroing its material alpha. The game-over branch raises
            // it to 1.
            object counterText = RuntimeServices.GetProperty(counter, "guiText");
            object counterMaterial = RuntimeServices.GetProperty(counterText, "material");
            object counterColor = RuntimeServices.GetProperty(counterMaterial, "color");
            RuntimeServices.SetProperty(counterColor, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(counterMaterial, "color", counterColor), new UnityRuntimeServices.MemberValueTypeChange(counterText, "material", counterMaterial), new UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", counterText) });
        }

        {
            Color talk0Color = talk0.guiTexture.color;
            talk0Color.a = 0;
            talk0.guiTexture.color = talk0Color;
        }
    }

    public virtual void Update()
    {
        // Freezing the clock after game over keeps the counter showing the finishing time.
        if ((this.gameOver == false))
        {
            // seconds is whole elapsed seconds and hundredths is elapsed hundredths; for 75.42 s,
            // seconds = 75 and hundredths = 7542.
            this.seconds = Mathf.FloorToInt(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.startTime)));
            this.hundredths = Mathf.FloorToInt(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, this.startTime), 100)));
            // Adds at most one minute per frame. For example, at 60.3 s with minutes = 0, 60 - 0
            // >= 60, so minutes becomes 1. A later frame then sees 0 and stops.
            if (this.seconds - this.minutes * 60 >= 60)
                this.minutes = this.minutes + 1;
            // Each of minutes, seconds and hundredths gets a leading zero below 10; for 75.42 s,
            // minutes = 1, seconds = 75 - 60 = 15 and hundredths = 7542 - 7500 = 42, giving "01:15:42".
            if (this.minutes < 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 < 10)
                this.timeText = "0" + this.minutes + ":" + "0" + (this.seconds - this.minutes * 60) + ":" + "0" + (this.hundredths - this.seconds * 100);
            else if (this.minutes < 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 >= 10)
                this.timeText = "0" + this.minutes + ":" + "0" + (this.seconds - this.minutes * 60) + ":" + (this.hundredths - this.seconds * 100);
            else if (this.minutes < 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 < 10)
                this.timeText = "0" + this.minutes + ":" + (this.seconds - this.minutes * 60) + ":" + "0" + (this.hundredths - this.seconds * 100);
            else if (this.minutes < 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 >= 10)
                this.timeText = "0" + this.minutes + ":" + (this.seconds - this.minutes * 60) + ":" + (this.hundredths - this.seconds * 100);
            else if (this.minutes >= 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 < 10)
                this.timeText = this.minutes + ":" + "0" + (this.seconds - this.minutes * 60) + ":" + "0" + (this.hundredths - this.seconds * 100);
            else if (this.minutes >= 10 && this.seconds - this.minutes * 60 < 10 && this.hundredths - this.seconds * 100 >= 10)
                this.timeText = this.minutes + ":" + "0" + (this.seconds - this.minutes * 60) + ":" + (this.hundredths - this.seconds * 100);
            else if (this.minutes >= 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 < 10)
                this.timeText = this.minutes + ":" + (this.seconds - this.minutes * 60) + ":" + "0" + (this.hundredths - this.seconds * 100);
            else if (this.minutes >= 10 && this.seconds - this.minutes * 60 >= 10 && this.hundredths - this.seconds * 100 >= 10)
                this.timeText = this.minutes + ":" + (this.seconds - this.minutes * 60) + ":" + (this.hundredths - this.seconds * 100);
            {
                // Writes the formatted clock to the timeCounter GUIText each frame until game
                // over.
                object timeGuiText = RuntimeServices.GetProperty(timeCounter, "guiText");
                RuntimeServices.SetProperty(timeGuiText, "text", this.timeText);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(timeCounter, "guiText", timeGuiText) });
            }

            // From 5:00 onward the running clock text turns red. The colour is never set back.
            if (this.minutes >= 5)
            {
                {
                    object timeMaterial = RuntimeServices.GetProperty(RuntimeServices.GetProperty(timeCounter, "guiText"), "material");
                    RuntimeServices.SetProperty(timeMaterial, "color", Color.red);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(timeCounter, "guiText"), "material", timeMaterial), new UnityRuntimeServices.MemberValueTypeChange(timeCounter, "guiText", RuntimeServices.GetProperty(timeCounter, "guiText")) });
                }

            }

        }

        {
            // Turns the regular-target counter red once hit reaches targetCounter, and the special
            // counter below does the same at targetSCounter.
            if (this.hit >= this.targetCounter)
            {
                {
                    object logoMaterial = RuntimeServices.GetProperty(RuntimeServices.GetProperty(logo, "guiText"), "material");
                    RuntimeServices.SetProperty(logoMaterial, "color", Color.red);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(logo, "guiText"), "material", logoMaterial), new UnityRuntimeServices.MemberValueTypeChange(logo, "guiText", RuntimeServices.GetProperty(logo, "guiText")) });
                }

            }

        }
        {
            if (this.hit2 >= this.targetSCounter)
            {
                {
                    object logoSMaterial = RuntimeServices.GetProperty(RuntimeServices.GetProperty(logoS, "guiText"), "material");
                    RuntimeServices.SetProperty(logoSMaterial, "color", Color.red);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(logoS, "guiText"), "material", logoSMaterial), new UnityRuntimeServices.MemberValueTypeChange(logoS, "guiText", RuntimeServices.GetProperty(logoS, "guiText")) });
                }

            }

        }

        // The counter shows a leading space, so 3 hits displays as " 3".
        string hitText = RuntimeServices.op_Addition(" ", this.hit);
        {
            object hitGuiText = RuntimeServices.GetProperty(logo, "guiText");
            RuntimeServices.SetProperty(hitGuiText, "text", hitText);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(logo, "guiText", hitGuiText) });
        }

        string hit2Text = RuntimeServices.op_Addition(" ", this.hit2);
        {
            object hit2GuiText = RuntimeServices.GetProperty(logoS, "guiText");
            RuntimeServices.SetProperty(hit2GuiText, "text", hit2Text);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(logoS, "guiText", hit2GuiText) });
        }

        // Uses equality, so once all regular targets are hit, talk0 is shown at half alpha and
        // talk1 is hidden on every following frame.
        if (this.hit == this.targetCounter)
        {
            {
                UnityEngine.Color talk0Color = talk0.guiTexture.color;
                talk0Color.a = 0.5f;
                talk0.guiTexture.color = talk0Color;
            }

            {
                UnityEngine.Color talk1Color = talk1.guiTexture.color;
                talk1Color.a = 0;
                talk1.guiTexture.color = talk1Color;
            }

        }

        // This block runs every frame after the ship count is reached: gameOver stops the clock,
        // so timeText stays fixed and the counter shows the final time.
        if (this.hit3 >= this.shipCounter)
        {
            // Setting gameOver here freezes the clock branch on later frames, while this block
            // keeps re-applying the panel each frame.
            this.gameOver = true;
            this.transform.Translate(0f, 0f, 0f);
            {
                // Game-over panel and back button go to half alpha.
                object overColor = RuntimeServices.GetProperty(RuntimeServices.GetProperty(over, "guiTexture"), "color");
                RuntimeServices.SetProperty(overColor, "a", 0.5f);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(over, "guiTexture"), "color", overColor), new UnityRuntimeServices.MemberValueTypeChange(over, "guiTexture", RuntimeServices.GetProperty(over, "guiTexture")) });
            }

            {
                object backColor = RuntimeServices.GetProperty(RuntimeServices.GetProperty(backmenu2, "guiTexture"), "color");
                RuntimeServices.SetProperty(backColor, "a", 0.5f);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(backmenu2, "guiTexture"), "color", backColor), new UnityRuntimeServices.MemberValueTypeChange(backmenu2, "guiTexture", RuntimeServices.GetProperty(backmenu2, "guiTexture")) });
            }

            {
                // The final-time text becomes fully opaque and gets the frozen timeText.
                object counterText = RuntimeServices.GetProperty(counter, "guiText");
                object counterMaterial = RuntimeServices.GetProperty(counterText, "material");
                object counterColor = RuntimeServices.GetProperty(counterMaterial, "color");
                RuntimeServices.SetProperty(counterColor, "a", 1);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(counterMaterial, "color", counterColor), new UnityRuntimeServices.MemberValueTypeChange(counterText, "material", counterMaterial), new UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", counterText) });
            }

            {
                object counterGuiText = RuntimeServices.GetProperty(counter, "guiText");
                RuntimeServices.SetProperty(counterGuiText, "text", this.timeText);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(counter, "guiText", counterGuiText) });
            }

            // A left click starts scene 0 only when it lands inside the back button region.
            if (Input.GetMouseButtonDown(0))
            {
                // All four bounds are strict. On an 800×600 screen, a click loads the scene only
                // for x between 520 and 680 and y between 185 and 235, measured from the
                // bottom-left.
                if (!(Input.mousePosition.x <= Screen.width * 0.5f + 120)
                    && !(Input.mousePosition.x >= Screen.width * 0.5f + 280)
                    && !(Input.mousePosition.y <= Screen.height * 0.6f - 175)
                    && !(Input.mousePosition.y >= Screen.height * 0.6f - 125))
                    Application.LoadLevel(0);
            }

        }

        // Drives the special-notice fade: fade in, step flag2 down when alpha passes 1, fade out,
        // then advance flag2 past hit2 when alpha drops below 0.
        if (this.hiter2)
        {
            // On the first special hit, hit2 = 1 and flag2 = 1, so missionS starts fading in.
            if (this.flag2 == this.hit2)
                this.fadeIn(this.missionS);
            // Alpha above 1 means fadeIn overshot. (int)(1 - 0.016) truncates to 0, which is hit2
            // - 1, so fade-out begins in the same frame.
            if (!(this.missionS.guiTexture.color.a <= 1))
                this.flag2 = (int) (this.flag2 - Time.deltaTime);
            if (this.flag2 <= this.hit2 - 1)
                this.fadeOut(this.missionS);
            // Once alpha goes below 0, flag2 becomes hit2 + 1 (2 after the first hit), which arms
            // the fade for the next special hit.
            if (!(this.missionS.guiTexture.color.a >= 0))
            {
                this.flag2 = this.hit2 + 1;
                this.hiter2 = false;
            }

        }

        // Same fade sequence as above, for the regular-target notice using flag and hit.
        if (this.hiter)
        {
            if (this.flag == this.hit)
                this.fadeIn(this.mission);
            if (!(this.mission.guiTexture.color.a <= 1))
                this.flag = (int) (this.flag - Time.deltaTime);
            if (this.flag <= this.hit - 1)
                this.fadeOut(this.mission);
            if (!(this.mission.guiTexture.color.a >= 0))
            {
                this.flag = this.hit + 1;
                this.hiter = false;
            }

        }


    }

    /// <summary>
    /// Each contact scans all three lists. Regular and special targets that match the collided
    /// object are destroyed and counted, and ships count only after every regular target is hit.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        // Only the first targetCounter slots are checked, so targets after that index never score.
        for (int i = 0; i < this.targetCounter; i++)
        {
            // The truth check skips empty slots before the equality comparison.
            if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetC", new object[] { i }))
                && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetC", new object[] { i })))
            {
                // The target is destroyed so it cannot collide again. Hit and hiter then start the
                // notice fade in Update.
                Destroy(( (UnityEngine.Object) RuntimeServices.Coerce(RuntimeServices.GetSlice(this, "targetC", new object[] { i }), typeof(UnityEngine.Object))));
                this.hit = this.hit + 1;
                this.hiter = true;
            }

        }

        for (int i = 0; i < this.targetSCounter; i++)
        {
            if (i < this.targetSCounter
                && RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetSC", new object[] { i }))
                && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetSC", new object[] { i })))
            {
                Destroy(( (UnityEngine.Object) RuntimeServices.Coerce(RuntimeServices.GetSlice(this, "targetSC", new object[] { i }), typeof(UnityEngine.Object))));
                this.hit2 = this.hit2 + 1;
                this.hiter2 = true;
            }

        }

        // Ships only count once every regular target is hit; ships are not destroyed, so a ship
        // that counted is cleared from shipC and does not count again.
        if (this.hit == this.targetCounter)
        {
            for (int i = 0; i < this.shipCounter; i++)
            {
                if (i < this.shipCounter
                    && RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "shipC", new object[] { i }))
                    && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "shipC", new object[] { i })))
                {
                    this.hit3 = this.hit3 + 1;
                    RuntimeServices.SetSlice(this, "shipC", new object[] { i, null });
                }
            }

        }

    }

    /// <summary>
    /// Raises the notice alpha over fadeSpeed seconds, driven by one call per frame from Update.
    /// </summary>
    public virtual void fadeIn(object missionX)
    {
        // Alpha is read late-bound from guiTexture.color, so missionX must be an object with a
        // guiTexture.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
        {
            this.timeLeft -= Time.deltaTime;
            // With fadeSpeed 0.5 and a 0.1 s frame, timeLeft 0.5 → 0.4 gives ratio 0.8 and alpha
            // 0.2. When timeLeft goes negative, alpha exceeds 1.
            float fadeRatio = this.timeLeft/this.fadeSpeed;
            float alpha = 1 - fadeRatio;
            {
                object color = RuntimeServices.GetProperty(RuntimeServices.GetProperty(missionX, "guiTexture"), "color");
                RuntimeServices.SetProperty(color, "a", alpha);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(missionX, "guiTexture"), "color", color), new UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", RuntimeServices.GetProperty(missionX, "guiTexture")) });
            }

        }

        // After overshooting above 1, the countdown resets to fadeSpeed so fadeOut starts from a
        // full duration.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 1)))
            this.timeLeft = this.fadeSpeed;
    }

    /// <summary>
    /// Lowers the notice alpha from about 1 to below 0 over fadeSpeed seconds.
    /// </summary>
    public virtual void fadeOut(object missionX)
    {
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
        {
            this.timeLeft -= Time.deltaTime;
            float fadeRatio = this.timeLeft/this.fadeSpeed;
            // Alpha equals the remaining fraction. For example, timeLeft 0.25 of 0.5 gives 0.5,
            // and a negative timeLeft gives a negative alpha, which Update treats as finished.
            float alpha = fadeRatio;
            {
                object color = RuntimeServices.GetProperty(RuntimeServices.GetProperty(missionX, "guiTexture"), "color");
                RuntimeServices.SetProperty(color, "a", alpha);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(RuntimeServices.GetProperty(missionX, "guiTexture"), "color", color), new UnityRuntimeServices.MemberValueTypeChange(missionX, "guiTexture", RuntimeServices.GetProperty(missionX, "guiTexture")) });
            }

        }

        // The reset after going below 0 leaves timeLeft ready for the next fadeIn.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(missionX, "guiTexture"), "color"), "a"), 0)))
            this.timeLeft = this.fadeSpeed;
    }

    /// <summary>
    /// Runs each GUI pass to draw the map icon turned against the object's roll.
    /// </summary>
    public virtual void OnGUI()
    {
        this.roleRotation = this.transform.eulerAngles.z;
        // Rotates the GUI by minus the z angle around the icon's centre. The icon starts at x -
        // 235 and is 32 wide, so its centre is at x - 219, and y + 4 + 16 gives y + 20.
        GUIUtility.RotateAroundPivot(RuntimeServices.UnboxSingle(RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", this.roleRotation)), new Vector2(Screen.width*0.5f - 219, Screen.height*0.8f + 20));
        // Drawn after the rotation, so the 32×32 icon appears rotated about its own centre.
        GUI.DrawTexture(new Rect(Screen.width*0.5f - 235, Screen.height*0.8f + 4, 32, 32), this.mapIcon);
    }
}
