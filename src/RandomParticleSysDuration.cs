/*
 * Keeps a particle system emitting single particles at random moments, replacing its bursts with
 * one new randomly timed burst every two seconds.
 */
using UnityEngine;

public class RandomParticleSysDuration : Actor
{
    public ParticleSystem sys;

    public Vector2 burst_time_random;
    public override void Awake()
    {
        base.Awake();
        sys = GetComponent<ParticleSystem>();
    }

    public override void Start()
    {
        base.Start();
        RandomBursts();
    }
    private void RandomBursts()
    {
        var emission = sys.emission;
        ParticleSystem.Burst[] bs = new ParticleSystem.Burst[1];
        bs[0].minCount = 1;
        bs[0].maxCount = 1;
        // The burst fires at a time drawn between burst_time_random.x and .y, e.g. somewhere from
        // 0.5 to 1.5 for (0.5, 1.5).
        bs[0].time = Random.Range(burst_time_random.x, burst_time_random.y);
        emission.SetBursts(bs);
        // Invoke finds the method by its name string, so renaming RandomBursts stops the
        // repeating.
        Invoke("RandomBursts",2);
    }
}
