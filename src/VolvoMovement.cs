/*
 * Shuttles the Volvo's NavMesh agent between volvoOrigin and volvoDestination, sending it to the
 * opposite point whenever it comes within 1 unit of either.
 */
using UnityEngine;

public class VolvoMovement : MonoBehaviour
{
	public Transform volvoOrigin;
	public Transform volvoDestination;
	NavMeshAgent agentVolvo;
	void Start ()
	{
		agentVolvo = gameObject.GetComponent<NavMeshAgent> ();
		agentVolvo.destination = volvoDestination.position;
	}

	void Update ()
	{
		if (Vector3.Distance (transform.position, volvoOrigin.transform.position) < 1) {
			agentVolvo.destination = volvoDestination.transform.position;
		}
		if (Vector3.Distance (transform.position, volvoDestination.transform.position) < 1) {
			agentVolvo.destination = volvoOrigin.transform.position;
		}
	}
}
