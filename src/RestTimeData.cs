/*
 * Actor data for a rest period, holding the time it needs and a callback for when leaving is over.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class RestTimeData : ActorData
{
    public float time_need;
    public UnityAction leaving_over_function;
}
