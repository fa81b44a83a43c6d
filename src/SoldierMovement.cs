/*
 * Sends a NavMeshAgent soldier to its origin on start, idling within 0.25 units and otherwise
 * relaxed-walking, until the static Gun.hasShot flag turns true.
 */
using UnityEngine;

public class SoldierMovement : MonoBehaviour {
	
    public Transform soldierOrigin;
    public Transform soldierDestination;
    private NavMeshAgent agent;
    void Start()
    {
        // Resets the static hit count shared through Hit_Soldier each time a soldier starts.
        Hit_Soldier.hitcounter = 0;    
        agent = transform.gameObject.GetComponent<NavMeshAgent>();
        agent.destination = soldierOrigin.transform.position;
        animation.Play("RelaxedWalk");
    }

    void Update()
    {
        if (Vector3.Distance(agent.transform.position,soldierOrigin.transform.position) <= 0.25f)
        {
            if (Gun.hasShot == false)
            {
                animation.Play("Idle");
            }
        }
        else
        {
            if (Gun.hasShot == false)
            {
                animation.Play("RelaxedWalk");
                agent.speed = 1;
            }
        }

        // Runs after the distance check, so once a shot happens the crouch walk toward the
        // destination replaces whichever clip was chosen above in the same frame.
        if (Gun.hasShot == true)
        {
            
            agent.speed = 1;
            agent.destination = soldierDestination.transform.position;
            animation.Play("CrouchWalk");
        }
    }

}
