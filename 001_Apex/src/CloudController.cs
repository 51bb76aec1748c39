/*
 * Moves a cloud at a constant velocity each frame and destroys its game object once its position
 * leaves the assigned area.
 */
using UnityEngine;

public class CloudController : MonoBehaviour
{
	public Bounds area;

	public Vector3 velocity = new Vector3(0.5f, 0f, 0f);

	private void Update()
	{
		Vector3 vector = this.velocity * Time.deltaTime;
		base.transform.position += vector;
		if (!this.area.Contains(base.transform.position))
		{
			Object.Destroy(base.gameObject);
		}
	}
}
