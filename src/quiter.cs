/// <summary>
/// Quits the application when this object's collider or GUI element is clicked; play mode in the
/// editor ignores it.
/// </summary>
[System.Serializable]
public class quiter : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
    }
    
    public virtual void OnMouseDown()
    {
        UnityEngine.Application.Quit();
    }
    
    public virtual void Main()
    {
    }
    
    public quiter()
    {
    }
}
