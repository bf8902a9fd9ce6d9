/// <summary>
/// Toggles between fullscreen and windowed display each time this object's collider or GUI element
/// is clicked.
/// </summary>
[System.Serializable]
public class window : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
    }
    
    public virtual void OnMouseDown()
    {
        UnityEngine.Screen.fullScreen = !UnityEngine.Screen.fullScreen;
    }
    
    public virtual void Main()
    {
    }
    
    public window()
    {
    }
}
