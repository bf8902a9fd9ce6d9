/// <summary>
/// Loads the scene with build index 0 whenever this object's collider or GUI element is clicked.
/// </summary>
[System.Serializable]
public class loader0 : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
    }
    
    public virtual void OnMouseDown()
    {
        UnityEngine.Application.LoadLevel(0);
    }
    
    public virtual void Main()
    {
    }
    
    public loader0()
    {
    }
}
