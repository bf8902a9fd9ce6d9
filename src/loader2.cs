/// <summary>
/// Works as a hover button for scene 2: while the mouse is inside its rectangle the GUITexture
/// fades toward alpha 0.5, outside it fades back to 0, and a left click inside loads scene 2. One
/// timer serves both directions, and the click also needs the dialogue2 component on the object
/// named guide to report visible as 0.
/// </summary>
[System.Serializable]
public class loader2 : UnityEngine.MonoBehaviour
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
        // This band is 40 pixels tall and sits 45 pixels below loader1's; at 800x600 it covers x
        // 115 to 365 and y 245 to 285.
        if (UnityEngine.Input.mousePosition.x > UnityEngine.Screen.width * 0.3F - 125 && UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width * 0.3F + 125 && UnityEngine.Input.mousePosition.y > UnityEngine.Screen.height * 0.5F - 55 && UnityEngine.Input.mousePosition.y < UnityEngine.Screen.height * 0.5F - 15)
        {
            if (image.color.a < 0.5F)
            {
                timeLeft -= UnityEngine.Time.deltaTime;
                float t = timeLeft / fadeSpeed;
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
                // After a full fade-in the timer is back at 0.5, so a 0.1 s frame gives t 0.8 and
                // alpha 0.3, and alpha reaches 0 when timeLeft falls to 0.25.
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
        if (((dialogue2)UnityEngine.GameObject.Find("guide").GetComponent("dialogue2")).visible == 0 && UnityEngine.Input.GetMouseButtonDown(0) && UnityEngine.Input.mousePosition.x > UnityEngine.Screen.width * 0.3F - 125 && UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width * 0.3F + 125 && UnityEngine.Input.mousePosition.y > UnityEngine.Screen.height * 0.5F - 55 && UnityEngine.Input.mousePosition.y < UnityEngine.Screen.height * 0.5F - 15)
        {
            UnityEngine.Application.LoadLevel(2);
        }
    }
    
    public virtual void Main()
    {
    }
    
    public loader2()
    {
        fadeSpeed = 0.5F;
        timeLeft = 0.5F;
    }
}
