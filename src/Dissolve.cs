/*
 * Swaps every mesh and skinned mesh renderer under this object to copies of a dissolve material
 * and animates their "_BlendAmount" from 1.1 down to 0, optionally fading back and restoring the
 * original materials. Awake gathers the renderers and caches their material arrays in matching
 * order. Affect queues a Sequence on Globals.LevelController that waits a random time, swaps
 * materials, and starts per-material MaterialFloat fades through DissolveBegin. When recovering,
 * the sequence later runs DissolveRecover, whose fades end in RecoverMats. Every action handed to
 * the level controller is kept in actions_used so OnDestroy can remove them, and the affected flag
 * blocks repeat calls until RecoverMats clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Dissolve : MonoBehaviour
{
    /// <summary>
    /// Guard for Affect, set there and cleared only in RecoverMats, so without recover any later
    /// Affect call returns at once.
    /// </summary>
    bool affected = false;

    /// <summary>
    /// Material arrays captured in Awake, one per entry of meshRenderers and in the same order;
    /// RecoverMats puts them back by index.
    /// </summary>
    [HideInInspector]
    public List<Material[]> mesh_mats_cache = new List<Material[]>();
    [HideInInspector]
    public List<Material[]> skinned_mesh_mats_cache = new List<Material[]>();
    
    [HideInInspector]
    public MeshRenderer[] meshRenderers;
    [HideInInspector]
    public SkinnedMeshRenderer[] skinnedMeshRenderers;

    [HideInInspector]
    public List<Renderer> renderers;

    /// <summary>
    /// Every action this component registers with Globals.LevelController, including each
    /// per-material fade, so OnDestroy can remove them.
    /// </summary>
    public List<Cocos2dAction> actions_used = new List<Cocos2dAction>();

    public void Awake()
    {
        meshRenderers = GetComponentsInChildren<MeshRenderer>();
        skinnedMeshRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
        renderers = new List<Renderer>(GetComponentsInChildren<Renderer>());
        mesh_mats_cache.Clear();
        foreach(MeshRenderer mr in meshRenderers)
        {
            mesh_mats_cache.Add(mr.materials);
        }
        skinned_mesh_mats_cache.Clear();
        foreach(SkinnedMeshRenderer smr in skinnedMeshRenderers)
        {
            skinned_mesh_mats_cache.Add(smr.materials);
        }
    }

    /// <summary>
    /// Each call rolls one start delay in wait_range_x..wait_range_y and a separate fade duration
    /// per material in dissolve_range_x..dissolve_range_y; with the defaults the dissolve starts 0
    /// to 5 s later and each material fades over 0.5 to 1.5 s.
    /// </summary>
    public void Affect(bool change_mat_right_now,
        float wait_range_x = 0, float wait_range_y = 5f, float dissolve_range_x = 0.5f, float dissolve_range_y = 1.5f, bool recover = false)
    {
        if (affected) { return; }
        affected = true;

        
        foreach (MeshRenderer mr in meshRenderers)
        {
            // Mesh renderers are switched on so the effect also shows on ones that were disabled.
            mr.enabled = true;
        }
        

        List<Cocos2dAction> actions = new List<Cocos2dAction>();
        actions.Add(new SleepFor(UnityEngine.Random.Range(wait_range_x, wait_range_y)));
        // When true, materials swap now, before the delay, so the dissolve material is visible
        // while waiting; otherwise the swap runs inside the sequence right before DissolveBegin.
        if (change_mat_right_now)
        {
            ChangeMat();
        }
        else
        {
            actions.Add(new FunctionCall(() =>
            {
                ChangeMat();
            }));
        }
        
        actions.Add(new FunctionCall(() =>
        {
            DissolveBegin(dissolve_range_x, dissolve_range_y);
        }));

        // Without recover, affected stays true and the dissolve materials stay on the renderers.
        if (recover)
        {
            actions.Add(new SleepFor(dissolve_range_y));
            actions.Add(new FunctionCall(() =>
            {
                DissolveRecover(dissolve_range_x, dissolve_range_y);
            }));
        }

        // The sequence handle is kept so OnDestroy can cancel it even while it is still waiting.
        actions_used.Add(Globals.LevelController.AddAction(new Sequence(actions.ToArray())));
    }

    public void OnDestroy()
    {
        // Null entries are skipped, and the list is cleared afterwards, so entries need no reset
        // one by one.
        for (int i = 0; i < actions_used.Count; i++)
        {
            Cocos2dAction action = actions_used[i];
            if (action != null)
            {
                Globals.LevelController.RemoveAction(ref action);
            }
        }
        actions_used.Clear();
    }

    /// <summary>
    /// Builds a new array of the same length per renderer, each slot a new copy of
    /// Globals.body_dissolve_mat, so each slot animates its own _BlendAmount without touching the
    /// template or the other slots.
    /// </summary>
    public void ChangeMat()
    {
        foreach (MeshRenderer mr in meshRenderers)
        {
            Material[] mats = new Material[mr.materials.Length];
            for (int i = 0; i < mats.Length; i++)
            {
                mats[i] = new Material(Globals.body_dissolve_mat);
            }
            mr.materials = mats;
        }
        foreach (SkinnedMeshRenderer smr in skinnedMeshRenderers)
        {
            Material[] mats = new Material[smr.materials.Length];
            for (int i = 0; i < mats.Length; i++)
            {
                mats[i] = new Material(Globals.body_dissolve_mat);
            }
            smr.materials = mats;
        }
    }

    /// <summary>
    /// Starts one MaterialFloat per material from 1.1 to 0, each with its own random duration in
    /// range_x..range_y, so parts finish at different times; null checks skip renderers destroyed
    /// since Awake.
    /// </summary>
    private void DissolveBegin(float range_x, float range_y)
    {
        foreach (MeshRenderer mr in meshRenderers)
        {
            if (mr != null)
            {
                for (int i = 0; i < mr.materials.Length; i++)
                {
                    actions_used.Add(Globals.LevelController.AddAction(new MaterialFloat(mr.materials[i], "_BlendAmount", 1.1f, 0, UnityEngine.Random.Range(range_x, range_y))));
                }
            }
        }
        foreach (SkinnedMeshRenderer smr in skinnedMeshRenderers)
        {
            if (smr != null)
            {
                for (int i = 0; i < smr.materials.Length; i++)
                {
                    actions_used.Add(Globals.LevelController.AddAction(new MaterialFloat(smr.materials[i], "_BlendAmount", 1.1f, 0, UnityEngine.Random.Range(range_x, range_y))));
                }
            }
        }
    }

    /// <summary>
    /// Each material gets its own sequence that fades 0 back to 1.1 and then calls RecoverMats, so
    /// RecoverMats runs once per material, and the first call restores the cached arrays and clears
    /// affected.
    /// </summary>
    public void DissolveRecover(float range_x, float range_y)
    {
        foreach (MeshRenderer mr in meshRenderers)
        {
            if (mr != null)
            {
                for (int i = 0; i < mr.materials.Length; i++)
                {
                    // Affect waits out the longest possible fade out before calling this,
                    // so the fade back from 0 to 1.1 starts after the fade out ends.
                    actions_used.Add(Globals.LevelController.AddAction(new Sequence(
                        new MaterialFloat(mr.materials[i], "_BlendAmount", 0, 1.1f, UnityEngine.Random.Range(range_x, range_y)),
                        new FunctionCall(() => { RecoverMats(); })
                        )));
                }
            }
        }
        foreach (SkinnedMeshRenderer smr in skinnedMeshRenderers)
        {
            if (smr != null)
            {
                for (int i = 0; i < smr.materials.Length; i++)
                {
                    actions_used.Add(Globals.LevelController.AddAction(new Sequence(
                        new MaterialFloat(smr.materials[i], "_BlendAmount", 0, 1.1f, UnityEngine.Random.Range(range_x, range_y)),
                        new FunctionCall(() => { RecoverMats(); })
                        )));
                }
            }
        }
    }

    /// <summary>
    /// Restores by index, which relies on the caches holding one entry per renderer in the order
    /// Awake found them; clearing affected lets Affect run again.
    /// </summary>
    public void RecoverMats()
    {
        affected = false;
        for (int i = 0; i < meshRenderers.Length; i++)
        {
            if (meshRenderers[i] != null)
            {
                meshRenderers[i].materials = mesh_mats_cache[i];
            }
        }
        for (int i = 0; i < skinnedMeshRenderers.Length; i++)
        {
            if (skinnedMeshRenderers[i] != null)
            {
                skinnedMeshRenderers[i].materials = skinned_mesh_mats_cache[i];
            }
        }
    }
}
