/*
 * Fades the attached GUIText's material alpha in while the A key is held and out otherwise, after
 * a one-second delay at start. Each frame moves alpha by Time.deltaTime divided by fadeSpeed, so a
 * full fade takes fadeSpeed seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeText : MonoBehaviour
{
    public float fadeSpeed;
    float StartTime;
    float timeLeft;
    public fadeText()
    {
        this.fadeSpeed = 0.5F;
        this.StartTime = 1;
        this.timeLeft = 0.5F;
    }

    public void Awake()
    {
        // An inspector value of fadeSpeed replaces the constructor default here.
        this.timeLeft = this.fadeSpeed;
    }

    public void Update()
    {
        // No fading happens until StartTime has counted down from 1.
        if (this.StartTime > 0)
        {
            this.StartTime -= Time.deltaTime;
        }
        else if (Input.GetKey(KeyCode.A))
        {
            this.fade(true);
        }
        else
        {
            this.fade(false);
        }
    }

    public void fade(bool direction)
    {
        float alpha = 0;
        if (direction)
        {
            if (this.guiText.material.color.a < 1)
            {
                this.timeLeft = (1 - this.guiText.material.color.a) * this.fadeSpeed - Time.deltaTime;
                // timeLeft counts down from fadeSpeed, so the ratio falls from 1 to 0. With
                // fadeSpeed 0.5, the ratio is 0.5 after 0.25 s. timeLeft is taken from the current
                // alpha, so changing direction mid-fade goes on from where the alpha stands.
                alpha = this.timeLeft / this.fadeSpeed;
                Color tempColor = this.guiText.material.color;
                tempColor.a = 1 - alpha;
                this.guiText.material.color = tempColor;
            }
            else
            {
                this.timeLeft = this.fadeSpeed;
            }
        }
        else
        {
            if (this.guiText.material.color.a > 0)
            {
                // Alpha a gives a new alpha of a minus deltaTime/fadeSpeed. With fadeSpeed 0.5 and
                // a 0.02 s frame, alpha drops by 0.04.
                this.timeLeft = this.guiText.material.color.a * this.fadeSpeed - Time.deltaTime;
                alpha = this.timeLeft / this.fadeSpeed;
                Color tempColor_1 = this.guiText.material.color;
                tempColor_1.a = alpha;
                this.guiText.material.color = tempColor_1;
            }
            else
            {
                this.timeLeft = this.fadeSpeed;
            }
        }
    }
}
