/// <summary>
/// Makes one screen rectangle act as a button for scene 5. Update fades the GUITexture toward alpha
/// 0.5 while the mouse is inside and back to 0 outside, using one shared countdown that each branch
/// refills to fadeSpeed when its target is passed. A left click inside loads scene 5, provided the
/// dialogue2 component on the object named guide has visible equal to 0.
/// </summary>
[System.Serializable]
public class loader5 : UnityEngine.MonoBehaviour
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
        // At 800x600 the rectangle spans x 115 to 365 and y 110 to 150.
        if (UnityEngine.Input.mousePosition.x > UnityEngine.Screen.width * 0.3F - 125 && UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width * 0.3F + 125 && UnityEngine.Input.mousePosition.y > UnityEngine.Screen.height * 0.5F - 190 && UnityEngine.Input.mousePosition.y < UnityEngine.Screen.height * 0.5F - 150)
        {
            if (image.color.a < 0.5F)
            {
                timeLeft -= UnityEngine.Time.deltaTime;
                float t = timeLeft / fadeSpeed;
                // Because timeLeft starts at fadeSpeed, t starts near 1 and alpha near -0.5,
                // crossing 0 halfway through the countdown.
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
        if (((dialogue2)UnityEngine.GameObject.Find("guide").GetComponent("dialogue2")).visible == 0 && UnityEngine.Input.GetMouseButtonDown(0) && UnityEngine.Input.mousePosition.x > UnityEngine.Screen.width * 0.3F - 125 && UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width * 0.3F + 125 && UnityEngine.Input.mousePosition.y > UnityEngine.Screen.height * 0.5F - 190 && UnityEngine.Input.mousePosition.y < UnityEngine.Screen.height * 0.5F - 150)
        {
            UnityEngine.Application.LoadLevel(5);
        }
    }
    
    public virtual void Main()
    {
    }
    
    public loader5()
    {
        fadeSpeed = 0.5F;
        timeLeft = 0.5F;
    }
}
