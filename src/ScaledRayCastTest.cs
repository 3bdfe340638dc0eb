using UnityEngine;

/// <summary>
/// Logs where the mouse ray hits the Floor layer every frame, plus the point divided by 10.
/// </summary>
public class ScaledRayCastTest : MonoBehaviour {

    private RaycastHit hit;
    private int mask_layer;

	// Use this for initialization
	void Start () {
        // NameToLayer gives a layer index; it is shifted into a bit mask at the raycast.
        mask_layer = LayerMask.NameToLayer("Floor");
	}
	
	// Update is called once per frame
	void Update () {
        // Use the ray stuffs.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        UnityEngine.Debug.DrawRay(ray.origin, ray.direction * 1000f, Color.green, 5f);

        // The stuffs cast the rays.
        if (Physics.Raycast(ray, out hit, 1000f, (1 << mask_layer)))
        {
            Debug.Log(hit.point);
            Debug.Log(hit.point / 10f);
        }
	}
}
