/// <summary>
/// Fades a GUITexture in while the mouse hovers one screen rectangle, fades it out elsewhere, and
/// loads scene 1 when that rectangle is clicked. Both fades share one timer, which each branch
/// refills to 0.5 once its target alpha is passed. Clicks count only while the dialogue2 component
/// on the object named guide has visible equal to 0.
/// </summary>
[System.Serializable]
public class loader1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture image;
    
    private float fadeSpeed;
    
    private float timeLeft;
    
    public virtual void Start()
    {
        UnityEngine.Color color = image.color;
        color.a = 0;
        image.color = color;
    }
    
    public virtual void Update()
    {
        // Input.mousePosition counts pixels from the bottom-left, so on an 800x600 screen this
        // rectangle spans x 115 to 365 and y 290 to 330.
        if (UnityEngine.Input.mousePosition.x > UnityEngine.Screen.width * 0.3F - 125 && UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width * 0.3F + 125 && UnityEngine.Input.mousePosition.y > UnityEngine.Screen.height * 0.5F - 10 && UnityEngine.Input.mousePosition.y < UnityEngine.Screen.height * 0.5F + 30)
        {
            if (image.color.a < 0.5F)
            {
                timeLeft -= UnityEngine.Time.deltaTime;
                float t = timeLeft / fadeSpeed;
                // With 0.1 s frames from a full timer, alpha goes -0.3, -0.1, 0.1, 0.3, 0.5, so
                // the image only shows after about 0.25 s.
                float alpha = 0.5F - t;
                UnityEngine.Color color = image.color;
                color.a = alpha;
                image.color = color;
            }
            else
            {
                timeLeft = fadeSpeed;
            }
        }
        else
        {
            if (image.color.a > 0)
            {
                timeLeft -= UnityEngine.Time.deltaTime;
                float t = timeLeft / fadeSpeed;
                float alpha = t - 0.5F;
                UnityEngine.Color color = image.color;
                color.a = alpha;
                image.color = color;
            }
            else
            {
                timeLeft = fadeSpeed;
            }
        }
        if (((dialogue2)UnityEngine.GameObject.Find("guide").GetComponent("dialogue2")).visible == 0 && UnityEngine.Input.GetMouseButtonDown(0) && UnityEngine.Input.mousePosition.x > UnityEngine.Screen.width * 0.3F - 125 && UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width * 0.3F + 125 && UnityEngine.Input.mousePosition.y > UnityEngine.Screen.height * 0.5F - 10 && UnityEngine.Input.mousePosition.y < UnityEngine.Screen.height * 0.5F + 30)
        {
            UnityEngine.Application.LoadLevel(1);
        }
    }
    
    public virtual void Main()
    {
    }
    
    public loader1()
    {
        fadeSpeed = 0.5F;
        timeLeft = 0.5F;
    }
}
