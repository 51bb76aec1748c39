/*
 * Spawns cloud prefabs as children of this object and gives each one a velocity and the valid
 * area, within which its CloudController keeps it alive. Start fills the valid area with
 * countInitial clouds. After that, Update adds at most one cloud per frame in the birth area while
 * the child count is under countMax. A counter that gains generateSpeed per second sets the pace.
 * Prefab names are drawn at random from clouds and loaded through ResourceLoader.
 */
using UnityEngine;

public class CloudMgr : MonoBehaviour
{
	public string[] clouds;

	public Bounds birthArea;

	public Bounds validArea;

	public int countInitial = 5;

	public int countMax = 20;

	public float scaleMin = 0.5f;

	public float scaleMax = 1.5f;

	public Vector3 velocityMin = new Vector3(1f, 0f, 0f);

	public Vector3 velocityMax = new Vector3(1f, 0f, 0f);

	public float generateSpeed = 1f;

	/// <summary>
	/// Spawn credit; one whole unit is spent per cloud.
	/// </summary>
	private float m_generateCounter;

	private ResourceLoader m_cloudLoader = new ResourceLoader();

	private void Start()
	{
		for (int i = 0; i < this.countInitial; i++)
		{
			// Initial clouds are placed across the whole valid area, not only the birth area, so
			// the sky starts populated.
			this.Generate(this.validArea);
		}
	}

	private void Update()
	{
		this.UpdateGenerator();
	}

	private void UpdateGenerator()
	{
		// The counter stops growing once it reaches 1, so waiting at countMax banks about one
		// spawn, not a burst. Example: generateSpeed 2 at 60 fps adds 2/60 per frame, giving one
		// cloud every 0.5 s.
		if (this.m_generateCounter < 1f)
		{
			this.m_generateCounter += Time.deltaTime * this.generateSpeed;
		}
		if (base.transform.childCount >= this.countMax)
		{
			return;
		}
		if (this.m_generateCounter < 1f)
		{
			return;
		}
		this.m_generateCounter -= 1f;
		this.Generate(this.birthArea);
	}

	private GameObject Generate(Bounds bounds)
	{
		if (this.clouds.Length == 0)
		{
			return null;
		}
		string cloudName = this.clouds[Random.Range(0, this.clouds.Length)];
		// Each axis gets its own random factor, so positions fill the box
		// rather than lying on the line from min to max.
		Vector3 position = new Vector3(Random.Range(bounds.min.x, bounds.max.x), Random.Range(bounds.min.y, bounds.max.y), Random.Range(bounds.min.z, bounds.max.z));
		// Unlike position, velocity uses one random factor, so it lies on the segment from
		// velocityMin to velocityMax.
		Vector3 velocity = Vector3.Lerp(this.velocityMin, this.velocityMax, Random.value);
		float scale = Random.Range(this.scaleMin, this.scaleMax);
		return this.Generate(cloudName, position, scale, velocity);
	}

	private GameObject Generate(string cloudName, Vector3 position, float scale, Vector3 velocity)
	{
		GameObject prefab = this.m_cloudLoader.Get(cloudName) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject cloud = Object.Instantiate(prefab, position, Quaternion.identity) as GameObject;
		cloud.transform.parent = base.transform;
		// The scale multiplies the prefab's own local scale, so the range is relative to it.
		cloud.transform.localScale *= scale;
		CloudController cloudController = cloud.GetComponent<CloudController>();
		if (cloudController != null)
		{
			cloudController.velocity = velocity;
			// If birthArea lies outside validArea, a new cloud is destroyed on its first Update.
			cloudController.area = this.validArea;
		}
		return cloud;
	}
}
