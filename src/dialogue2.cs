/*
 * Shows a paged panel of GUITexture pages and steps through it by mouse clicks, with only the
 * current page at alpha 0.5 and the rest at 0. A click in a small box near the bottom-right corner
 * opens or closes the panel through VisibleControl. While open, clicks left or right of screen
 * centre move the page index flag, and a box above the pages closes it. VisibleControl branches on
 * the old value of visible, so each caller flips visible only after calling it.
 */
using System;
using UnityEngine;

[Serializable]
public class dialogue2 : MonoBehaviour
{
    public GUITexture dialogue1;
    public GUITexture c;
    public GUITexture dialogue3;
    public GUITexture dialogue4;
    public GUITexture dialogue5;
    /// <summary>
    /// 1 while the panel is open, 0 while closed.
    /// </summary>
    public int visible;
    /// <summary>
    /// Index into dialogueS of the page now shown.
    /// </summary>
    int flag;
    /// <summary>
    /// How many dialogueS entries are in use, from the start of the array.
    /// </summary>
    public int dialogueCounter;
    GUITexture[] dialogueS;
    public GUITexture close;
    public GUITexture next;
    public GUITexture pre;
    /// <summary>
    /// Hides the first dialogueCounter pages and the three buttons, so the panel starts closed.
    /// </summary>
    public void Start()
    {
        dialogueS = new[]
                    {
                        this.dialogue1, this.c, this.dialogue3, this.dialogue4, dialogue5
                    };
        var i = 0;
        while (i < this.dialogueCounter)
        {
            SetAlpha(this.dialogueS[i], 0);
            i++;
        }
        SetAlpha(this.next, 0);
        SetAlpha(this.pre, 0);
        SetAlpha(this.close, 0);
    }

    public void LateUpdate()
    {
        // Toggle box: x from width-110 to width-90 and y from 30 to 70, in screen pixels measured
        // from the bottom-left.
        if (Input.GetMouseButtonDown(0))
        {
            if (Input.mousePosition.x > Screen.width - 110)
            {
                if (Input.mousePosition.x < Screen.width - 90)
                {
                    if (Input.mousePosition.y > 30)
                    {
                        if (Input.mousePosition.y < 70)
                        {
                            if (this.visible == 0)
                            {
                                this.VisibleControl();
                                this.visible = 1;
                            }
                            else
                            {
                                this.VisibleControl();
                                this.visible = 0;
                            }
                        }
                    }
                }
            }
        }
        // This block runs on the same click as the toggle, so opening the panel also sets the
        // arrow alphas below.
        if (Input.GetMouseButtonDown(0))
        {
            if (this.visible == 1)
            {
                // An alpha of exactly 0.5 marks an arrow as shown and clickable; alpha 0 disables
                // it.
                if (this.next.color.a == 0.5F)
                {
                    // Next box is 300 to 335 px right of centre, and the y band starts at 60% of
                    // screen height.
                    if (Input.mousePosition.x > (Screen.width*0.5F) + 300)
                    {
                        if (Input.mousePosition.x < (Screen.width*0.5F) + 335)
                        {
                            if (Input.mousePosition.y > Screen.height*0.6F)
                            {
                                if (Input.mousePosition.y < (Screen.height*0.6F) + 100)
                                {
                                    SetAlpha(this.dialogueS[this.flag], 0);
                                    SetAlpha(this.dialogueS[this.flag + 1], 0.5F);
                                    this.flag = this.flag + 1;
                                }
                            }
                        }
                    }
                }
                // The two arrow boxes lie on opposite sides of centre, so one click moves at most
                // one page.
                if (this.pre.color.a == 0.5F)
                {
                    if (Input.mousePosition.x > (Screen.width*0.5F) - 335)
                    {
                        if (Input.mousePosition.x < (Screen.width*0.5F) - 300)
                        {
                            if (Input.mousePosition.y > Screen.height*0.6F)
                            {
                                if (Input.mousePosition.y < (Screen.height*0.6F) + 100)
                                {
                                    SetAlpha(this.dialogueS[this.flag], 0);
                                    SetAlpha(this.dialogueS[this.flag - 1], 0.5F);
                                    this.flag = this.flag - 1;
                                }
                            }
                        }
                    }
                }
                // Arrows are set after any page move, so they match the new flag. With
                // dialogueCounter 3, flag 2 hides next and flag 0 hides pre.
                if (this.flag == (this.dialogueCounter - 1))
                {
                    SetAlpha(this.next, 0);
                }
                else
                {
                    SetAlpha(this.next, 0.5F);
                }
                if (this.flag == 0)
                {
                    SetAlpha(this.pre, 0);
                }
                else
                {
                    SetAlpha(this.pre, 0.5F);
                }
                // Close box is 260 to 300 px right of centre, 156 to 190 px above the page band's
                // bottom edge.
                if (Input.mousePosition.x > (Screen.width*0.5F) + 260)
                {
                    if (Input.mousePosition.x < (Screen.width*0.5F) + 300)
                    {
                        if (Input.mousePosition.y > (Screen.height*0.6F) + 156)
                        {
                            if (Input.mousePosition.y < (Screen.height*0.6F) + 190)
                            {
                                this.VisibleControl();
                                this.visible = 0;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// With visible 1 it hides every page and button. With visible 0 it shows page 0 with next and
    /// close and resets flag to 0. pre is not set here, and the arrow update in LateUpdate then
    /// sets it from flag.
    /// </summary>
    public void VisibleControl()
    {
        if (this.visible == 1)
        {
            var i = 0;
            while (i < this.dialogueCounter)
            {
                SetAlpha(this.dialogueS[i], 0);
                i++;
            }
            SetAlpha(this.next, 0);
            SetAlpha(this.pre, 0);
            SetAlpha(this.close, 0);
        }
        if (this.visible == 0)
        {
            SetAlpha(this.dialogueS[0], 0.5F);
            var i = 1;
            while (i < this.dialogueCounter)
            {
                SetAlpha(this.dialogueS[i], 0);
                i++;
            }
            SetAlpha(this.next, 0.5F);
            SetAlpha(this.close, 0.5F);
            this.flag = 0;
        }
    }

    /// <summary>
    /// Color is a struct, so it is copied, changed and assigned back.
    /// </summary>
    static void SetAlpha(GUITexture texture, float alpha)
    {
        Color color = texture.color;
        color.a = alpha;
        texture.color = color;
    }
}
