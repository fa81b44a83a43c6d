/*
 * Shuttles a NavMesh agent between carOrigin and carDest; Start sets no destination, so the car
 * only starts moving once it is within 1 unit of an end.
 */
using UnityEngine;

public class CarsMovement : MonoBehaviour
{
	public Transform carOrigin;
	public Transform carDest;
	NavMeshAgent agent;
	void Start ()
	{
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}
	void Update ()
	{
		if (Vector3.Distance (transform.position, carOrigin.transform.position) < 1) {
			agent.destination = carDest.position;
		} else if (Vector3.Distance (transform.position, carDest.transform.position) < 1) {
			agent.destination = carOrigin.position;
		}
	}
}
