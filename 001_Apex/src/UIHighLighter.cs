using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; its Start and Update do nothing yet.
/// </summary>
public class UIHighLighter : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
    
    }
    
    // Update is called once per frame
    void Update ()
    {
    
    }
}
