using UnityEngine;

public class onemilPitchScript : MonoBehaviour {

	public AudioSource auds;
	bool startpitch;

	public GameObject scig;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{


					if(oneMscript.Instance.startScigacz == true)
			{
				// Steps 0.01 per frame, so the speed depends on frame rate. From 1.0 it reaches
				// 0.85 in 15 frames.
				auds.pitch = Mathf.MoveTowards(auds.pitch, 0.85f, 0.01f);
			}






	
	}
}
