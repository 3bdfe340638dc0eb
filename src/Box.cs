/*
 * Once the box-opening animation has played, plus 0.2 s, hides the box mesh and destroys the whole
 * object 5 s later.
 */
using UnityEngine;

public class Box : Actor
{
    public SkinnedMeshRenderer box_mesh;

    public override void Awake()
    {
        base.Awake();
       
    }

    public override void Start () 
    {
        base.Start();
        SleepThenCallFunction(anim["box_open_1"].length+0.2f, delegate 
        {
            HideBoxMesh();	
        }, false);
    }

    void HideBoxMesh()
    {
        box_mesh.gameObject.SetActive(false);
        DestroyObject(gameObject, 5);
    }
}
