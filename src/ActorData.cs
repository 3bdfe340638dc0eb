/*
 * Base data for actors: a name, an icon, a move speed and a life count. Speed and life are stored
 * as obscured values and read back as plain numbers.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ActorData
{
    public string name;

    public Sprite icon;

    public ObscuredFloat moveSpeed = 1f;

    public ObscuredInt life = 1;

    public int GetLifeAmount()
    {
        return life;
    }

    /// <summary>
    /// Normal speed currently just returns GetSpeed.
    /// </summary>
    public float GetNormalSpeed()
    {
        return GetSpeed();
    }

    public float GetSpeed()
    {
        return moveSpeed;
    }
}
