/*
 * Chooses an animation clip name by distance to the Player-tagged object and plays it through a
 * coroutine. Update starts Animate with the shared clip field each frame. Animate plays that clip
 * unless it is already playing, lets Playing pick the next clip, waits, then calls Played.
 * ChangeTo only rewrites the field, so a switch takes effect when a later Update starts Animate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimsWorking : MonoBehaviour
{
    Animation anim;
    string clip = "idle";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        StartCoroutine("Animate", clip);
	}

    public IEnumerator Animate(string clip)
    {
        if (!animation.IsPlaying(clip))
        {
            animation.Play(clip);
        }
        Playing(clip);
        // Waits the length of the component's default clip, which is not necessarily the clip
        // passed in.
        yield return new WaitForSeconds(animation.clip.length);
        Played(clip);
    }

    public void Playing(string clip)
    {
        if(clip == "idle")
        {
            if(GetDistance() > 30f)
            {
                ChangeTo("walk");
            }
            // At exactly 30 units neither branch runs, so the clip stays idle.
            if(GetDistance() < 30f)
            {
                ChangeTo("run");
            }
        }
    }

    public void Played(string clip)
    {
        
    }

    public void ChangeTo(string name)
    {
        clip = name;
    }

    public void MoveAhead()
    {
        transform.position = transform.position + transform.forward * 5f * Time.deltaTime;
    }

    public float GetDistance() 
    {
		// Searches by tag on every call, and Playing calls this twice per check.
		return Vector3.Distance (transform.position, GameObject.FindGameObjectWithTag ("Player").transform.position);
	}
}
