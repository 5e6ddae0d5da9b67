using UnityEngine;

/// <summary>
/// Traffic car that drives along x; a negative speed drives it the other way.
/// </summary>
public class MoveObject : MonoBehaviour {

	public float speed;

	float behindPlayer;

	void Update () 
	{
		transform.position = transform.position + new Vector3(speed * Time.deltaTime, 0, 0);

		// Offset from the player on x, kept for the floating-origin reset.
		behindPlayer = transform.position.x - playerPosition.Instance.playerPosXstatic;
	}

	/// <summary>
	/// Sets x to the last offset from the player, keeping y and z, as destroyBuildings does.
	/// </summary>
	public void ResetPos_FloatingPrecision_Cars()
	{
		transform.position = new Vector3(behindPlayer, transform.position.y, transform.position.z);
	}

}
