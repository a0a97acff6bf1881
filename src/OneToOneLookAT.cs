using UnityEngine;

/// <summary>
/// The arrow that guides the driver. It looks at its current target each frame; ChangePosition
/// turns it to the next one, from the pick-up stop to the drop-off stop.
/// </summary>
public class OneToOneLookAT : MonoBehaviour {

	public Transform[] targets;

	int current;

	void Update () {
		transform.LookAt (targets[current]);
	}

	public void ChangePosition () {
		current ++;
	}
}
