/*
 * Flies forward at moveSpeed units per second and destroys itself on any trigger contact or after
 * a delay of one second.
 */
using UnityEngine;

public class moveRocket : MonoBehaviour {
	public int moveSpeed = 230;
	public int Damage = 60;

	void OnTriggerEnter (Collider other) {
		Destroy (gameObject);
	}

	void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime * moveSpeed);
		Destroy (gameObject, 1);
	}
}
