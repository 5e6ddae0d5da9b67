/*
 * On Awake, makes every Rigidbody under player, including player itself, kinematic and logs each
 * one. It also enables every Collider there, so physics no longer moves those bodies while their
 * colliders stay active.
 */
using UnityEngine;

public class ragdollDisable : MonoBehaviour {

	public Transform player;

	// Use this for initialization
	void Awake () {
		DisableRagdoll (true);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void DisableRagdoll(bool active) 
	{
		Component[] rigidBodies = player.GetComponentsInChildren (typeof(Rigidbody));
		foreach (Rigidbody com in rigidBodies) 
		{
			com.isKinematic = true;
			Debug.Log(com.isKinematic);
		}
		
		Component[] colliders = player.GetComponentsInChildren (typeof(Collider));
		foreach (Collider com in colliders) {
			com.enabled = true;
		}
	}

}
