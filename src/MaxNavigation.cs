/*
 * Walks a NavMesh agent between origin and maxDestination while isAlive, and plays the run
 * animation once Gun.hasShot is set.
 */
using UnityEngine;

public class MaxNavigation : MonoBehaviour
{
	public dfPanel failed;
	NavMeshAgent agent;
	public Transform maxDestination;
	public Transform origin;
	public Transform finalDest;
	public static bool destReached;
	private static bool dest2Reached;
	public static bool isAlive = true;
	private string currentAnimation = "walk";
	void Start ()
	{
		agent = gameObject.GetComponent<NavMeshAgent> ();
		agent.destination = origin.position;
		destReached = true;
		animation.Play (currentAnimation);
	}

	void Update ()
	{
		if (isAlive) {

			// Within 1 unit of either point, the agent is sent to the other one.
			if (Vector3.Distance (transform.position, origin.transform.position) < 1) {
				agent.destination = maxDestination.transform.position;
			} 
			if (Vector3.Distance (transform.position, maxDestination.transform.position) < 1) {
				agent.destination = origin.position;
			}
		
		}
		if (Gun.hasShot) {
			animation.Play ("run");
		}

		// Whenever the destination compares equal to maxDestination, including right after the
		// swap above, it is replaced by finalDest.
		if (agent.destination == maxDestination.transform.position) {
			agent.destination = finalDest.transform.position;
		}
	}
}
