/*
 * Drives a character's clip playback from a timer per state, calling an empty hook each frame a
 * clip plays and another when its time runs out. Start picks random idle and walk durations, and
 * Update advances only the timer of the current State while the character is alive. In the idle
 * state, idle and then walk alternate as one repeating cycle. In the run, attack and death states,
 * the timer is measured against the clip's own length.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
public AnimationClip idleClip;
public AnimationClip walkClip;
public AnimationClip runClip;
public AnimationClip attackClip;
public AnimationClip deathClip;

/// <summary>
/// Lengths are in seconds; each Time field counts up by Time.deltaTime and is set back to zero when
/// its phase ends.
/// </summary>
private float idleLength;
private float idleTime;
private float walkLength;
private float walkTime;
private float runLength;
private float runTime;
private float attackLength;
private float attackTime;
private float deathTime;

private CurrentAnimation State;
private bool isAlive = true;

    // Use this for initialization
    void Start () {
    // With int arguments Random.Range excludes the maximum, so idleLength is a whole number from 0
    // to 4 and walkLength from 0 to 9.
    idleLength = Random.Range(0,5);
    walkLength = Random.Range(0,10);
    }
    
    // Update is called once per frame
    void Update () {
        if(isAlive){
            if(State == CurrentAnimation.idle)
            {
                idleTime += Time.deltaTime;
                if(idleTime < idleLength)
                {
                    animation.clip = idleClip;
                    animation.Play();
                    OnIdle();
                }
                // Walking starts only after idle time has passed idleLength; with idleLength 3 and
                // walkLength 5, the idle clip plays for 3 s, then walk plays for 5 s, and then
                // both timers reset so the 8 s cycle repeats.
                if(idleTime >idleLength)
                {
                    walkTime += Time.deltaTime;
                    if(walkTime < walkLength)
                    {
                        animation.clip = walkClip;
                        animation.Play();
                        OnWalk();
                    }
                    if(walkTime > walkLength)
                    {
                        idleTime = 0;
                        OnIdleFinished();
                        walkTime = 0;
                        OnWalkFinished();
                    }
                }
            }
            if(State == CurrentAnimation.run)
            {
                runTime += Time.deltaTime;
                // Play is called again on every frame the timer is below the clip length; once it
                // passes, the timer resets and OnRunFinished fires, so the clip starts over on the
                // next frame.
                if(runTime < runClip.length)
                {
                    animation.clip = runClip;
                    animation.Play();
                    OnRun();
                }
                if(runTime > runClip.length)
                {
                    runTime = 0;
                    OnRunFinished();
                }
            }
            if(State == CurrentAnimation.attack)
            {
                attackTime += Time.deltaTime;
                if(attackTime < attackClip.length)
                {
                    animation.clip = attackClip;
                    animation.Play();
                    OnAttack();
                }
                if(attackTime > attackClip.length)
                {
                    attackTime = 0;
                    OnAttackFinished();
                }
            }
            if(State == CurrentAnimation.death)
            {
                deathTime += Time.deltaTime;
                if(deathTime < deathClip.length)
                {
                    animation.clip = deathClip;
                    animation.Play();
                    OnDeath();
                }
                if(deathTime > deathClip.length)
                {
                    deathTime = 0;
                    OnDeathFinished();
                }
            }
        }
    }
                    
    void OnIdle()
    {
    }
    void OnIdleFinished()
    {

    }
    void OnWalk()
    {


    }
    void OnWalkFinished()
    {

    }
    void OnRun()
    {

    }
    void OnRunFinished()
    {

    }

    void OnAttack()
    {
    }
    void OnAttackFinished()
    {
    }
    void OnDeath()
    {

    }
    void OnDeathFinished()
    {

    }
    public void SmoothLookAtPlayer()
    {

    }
    public void MoveAhead()
    {
        // Moves three units per second along the object's facing; multiplying by deltaTime keeps
        // the speed independent of frame rate.
        transform.position += transform.forward * 3 * Time.deltaTime;
    }
}
