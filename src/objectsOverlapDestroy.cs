/*
 * On trigger entry, this object destroys itself if the other object is tagged bridge, and destroys
 * the other object if that one is tagged tram.
 */
using UnityEngine;

public class objectsOverlapDestroy : MonoBehaviour {



	void OnTriggerEnter(Collider other) {


		if (other.gameObject.name != "road" && other.gameObject.tag != "bike" && other.gameObject.tag == "bridge") 
		{

			Destroy (gameObject);

		} 
		if (other.gameObject.name != "road" && other.gameObject.tag != "bike" && other.gameObject.tag == "tram") 
		{
			if(other.gameObject != null){
			Destroy (other.gameObject);

			}
		}
		

	}

}
