using UnityEngine;

public class TestScene : MonoBehaviour
{
    private GameObject 小可爱;

    // Start is called before the first frame update
    void Start()
    {
        小可爱 = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // The cube starts at (5, 5, 0).
        小可爱.transform.position = new Vector3(5, 0, 0);
        小可爱.transform.position += new Vector3(0, 5, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown fires once per press, so each press moves the cube one unit and holding the
        // key does not repeat.
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            小可爱.transform.position += new Vector3(0, -1, 0);
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            小可爱.transform.position += new Vector3(0, 1, 0);
        }
    }
}
