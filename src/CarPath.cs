using UnityEngine;

/// <summary>
/// Drives this object through its waypoints in order at a fixed speed, and stops at the last one.
/// </summary>
public class CarPath : MonoBehaviour {

	public Transform[] waypoints;
	public float speed;
	// The train waits for trainCAM to start it; every other path runs from Start.
	public bool isTrain;

	// Waypoint positions as last read; RecalculatePath reads them again.
	private Vector3[] points;
	private int currentPoint;
	private bool isRunning;

	void Start () 
	{
		RecalculatePath();

		if(!isTrain)
		{
			isRunning = true;
		}
	}

	void Update () 
	{
		if(isRunning && currentPoint < points.Length)
		{
			Vector3 toPoint = points[currentPoint] - transform.position;
			float step = speed * Time.deltaTime;

			// A step that would pass the waypoint ends on it, and the next one becomes the target.
			if(toPoint.magnitude <= step)
			{
				transform.position = points[currentPoint];
				currentPoint++;
			}
			else
			{
				transform.position = transform.position + toPoint.normalized * step;
			}
		}
	}

	/// <summary>
	/// Called by destroyBuildings' broadcast after the floating-origin shift has moved the
	/// waypoints.
	/// </summary>
	public void RecalculatePath()
	{
		points = new Vector3[waypoints.Length];

		for(int i = 0; i < waypoints.Length; i++)
		{
			points[i] = waypoints[i].position;
		}
	}

	public void StopCarPath()
	{
		isRunning = false;
	}

	// The train goes on from where it stopped.
	public void TrainStart_CarPath()
	{
		isRunning = true;
	}

	public void TrainStop_CarPath()
	{
		isRunning = false;
	}

}
