using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Logs the object's name when the bound pointer event fires.
/// </summary>
public class EventTriggerTest : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PointerDetectTest()
    {
        Debug.Log(gameObject.name);
    }
}
