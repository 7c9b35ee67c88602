/*
 * Keeps a LineRenderer stretched between the origin and destination transforms.
 */
using UnityEngine;

public class linescript : MonoBehaviour {
	private LineRenderer lineRenderer;
	private float counter;
	private float dist;

	public Transform origin;
	public Transform destination;
	public float linedrawspeed = 6f;

	void Start() {
		lineRenderer = GetComponent<LineRenderer>();

		lineRenderer.SetPosition(0, destination.position);
		lineRenderer.SetPosition(0, origin.position);

		dist = Vector2.Distance(origin.position, destination.position);

	}

	void Update() {

		// Both ends are refreshed every frame, so the line follows either transform as it moves.
		lineRenderer.SetPosition(1, destination.position);
		lineRenderer.SetPosition(0, origin.position);

	}
}
