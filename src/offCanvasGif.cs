/*
 * Shows or hides canvasGif and enables or disables _canvasRenderer together. Other scripts call it
 * through the static Instance set in Awake.
 */
using UnityEngine;

public class offCanvasGif : MonoBehaviour {

	public GameObject canvasGif;
	public Canvas _canvasRenderer;
	public static offCanvasGif Instance;
	
	void Awake()
	{
		Instance = this;
	}

	public void Switch_off_canvas()
	{
		canvasGif.SetActive (false);
		_canvasRenderer.enabled = false;
	}

	public void Switch_on_canvas()
	{
		canvasGif.SetActive (true);
		_canvasRenderer.enabled = true;
	}
}
