/*
 * Swaps a renderer's whole materials array between materialsDay and materialsNight when the
 * simulated time crosses between day and night. It falls back to this object's Renderer when none
 * is assigned. It listens to onTimeChanged and applies once from Start whatever the state, since
 * m_initialized is still false then.
 */
using UnityEngine;

public class DayTimeMaterialController : MonoBehaviour
{
	public Renderer targetRenderer;

	public Material[] materialsDay;

	public Material[] materialsNight;

	private bool m_isDay;

	private bool m_initialized;

	private void Awake()
	{
		DayTimeSimulator.onTimeChanged += this.OnUpdateTimeOfDay;
		if (this.targetRenderer == null)
		{
			this.targetRenderer = base.GetComponent<Renderer>();
		}
	}

	private void OnDestroy()
	{
		DayTimeSimulator.onTimeChanged -= this.OnUpdateTimeOfDay;
	}

	private void Start()
	{
		this.OnUpdateTimeOfDay(DayTimeSimulator.TimeOfDay);
		if (!this.m_initialized)
		{
			this.m_initialized = true;
		}
	}

	private void OnUpdateTimeOfDay(float timeOfDay)
	{
		bool isDayTime = DayTimeSimulator.IsDayTime(timeOfDay);
		if (this.m_isDay == isDayTime && this.m_initialized)
		{
			return;
		}
		this.m_isDay = isDayTime;
		this.targetRenderer.materials = ((!isDayTime) ? this.materialsNight : this.materialsDay);
	}
}
