using UnityEngine;

/// <summary>
/// Counts are static, so all instances share them and they stay across scene loads; play starts
/// with 5 arrows.
/// </summary>
public class ItemKeeper : MonoBehaviour
{

    //持っているアイテムの数(鍵)
    public static int hasKeys = 0;

    //持っているアイテムの数(矢)
    public static int hasArrows = 5;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
