/*
 * Tells every active destroyBuildings, destroyBuildingsAlpha or MoveObject in the scene to reset
 * its position, with one method per type. Other scripts reach it through the static Instance
 * assigned in Awake.
 */
using UnityEngine;

public class instantFinder : MonoBehaviour
{
	public static instantFinder Instance;
	// Use this for initialization
	void Awake () 
	{
		Instance = this;
	}

	public void StartFind()
	{

		// FindObjectsOfType searches the whole loaded scene on each call and skips inactive
		// objects, so disabled ones are not reset.
		destroyBuildings[] finder = GameObject.FindObjectsOfType (typeof(destroyBuildings)) as destroyBuildings[];

		foreach (destroyBuildings result in finder) {

		
			result.ResetPos_FloatingPrecision();
		
		}
	}
	public void StartFind_Buildings_Alpha()
	{
		
		destroyBuildingsAlpha[] finder = GameObject.FindObjectsOfType (typeof(destroyBuildingsAlpha)) as destroyBuildingsAlpha[];
		
		foreach (destroyBuildingsAlpha result in finder) {
			
			
			result.ResetPos_FloatingPrecision();
			
		}
	}

	public void StartFind_Cars()
	{
		MoveObject[] finder = GameObject.FindObjectsOfType (typeof(MoveObject)) as MoveObject[];
		
		foreach (MoveObject result in finder) {
			
			
			result.ResetPos_FloatingPrecision_Cars();
			
		}
	}




}
