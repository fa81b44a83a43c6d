/*
 * Sends the taxi's NavMesh agent toward taxiDestination, swaps that for finalDest, and sets
 * destReached once no path distance remains; destReached is never cleared here.
 */
using UnityEngine;

public class TaxiMovement : MonoBehaviour
{
	public Transform taxiOrigin;
	public Transform taxiDestination;
	public Transform finalDest;
	public bool destReached;
	public bool dest2Reached;
	NavMeshAgent agent;
	void Start ()
	{
		agent = gameObject.GetComponent<NavMeshAgent> ();
		agent.destination = taxiDestination.position;
	}

	void Update ()
	{
		if (Gun.hasShot) {

		}

		if (agent.destination == taxiDestination.transform.position) {
			agent.destination = finalDest.transform.position;
		}
		if (agent.remainingDistance <= float.Epsilon) {
			destReached = true;
		}


	}
}
