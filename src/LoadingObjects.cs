/*
 * Activates the one scene object belonging to the selected level; any other level number activates
 * nothing.
 */
using UnityEngine;

public class LoadingObjects : MonoBehaviour
{
	public GameObject myObject1;
	public GameObject myObject2;
	public GameObject myObject3;
	public GameObject myObject4;
	void Start ()
	{
		if (LevelButtonEvents.selectedLevel == 1) {
			myObject1.SetActive (true);
		} else if (LevelButtonEvents.selectedLevel == 2) {
			
			myObject2.SetActive (true);
			
		} else if (LevelButtonEvents.selectedLevel == 3) {
			
			myObject3.SetActive (true);
			
		} else if (LevelButtonEvents.selectedLevel == 4) {
			
			myObject4.SetActive (true);
			// Level 4 also needs a scene object named taxi with a child named Cube; enabling
			// TaxiMovement starts the taxi driving.
			GameObject.Find ("taxi").GetComponent<TaxiMovement>().enabled = true;
			GameObject parent = GameObject.Find ("taxi");
			parent.transform.FindChild("Cube").gameObject.SetActive(true);
			
		}
	}
	void Update ()
	{

	}
}
