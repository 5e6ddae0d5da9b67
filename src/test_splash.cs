/*
 * Empty MonoBehaviour; attaching it changes nothing in the scene.
 */
using UnityEngine;

public class test_splash : MonoBehaviour {

	void Awake () {
		
	}
	
	void Start () {
		
	}
}
