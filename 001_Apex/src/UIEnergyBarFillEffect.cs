/*
 * Waits a fixed delay, shows a fill effect over the progress bar at the target energy unit, then
 * raises the bar to the target ratio and removes itself. Start spawns the effect and sets the
 * deadline, and Update polls the deadline. OnDestroy removes the spawned effect whether or not the
 * fill ran.
 */
using UnityEngine;

public class UIEnergyBarFillEffect : MonoBehaviour
{	
	public UIProgressBar progressBar;			// 血条
	public int targetEnergy;					// 填充到多少的能量
	public int totalEnergy;						// 血条总能量
	public GameObject fillEffectPrefab;			// 填充效果的prefab 
	private GameObject m_fillEffect;			// 填充效果
	
	public float duration = 0.3f;				// 特效周期，秒
	private float m_dueTime;
	
	void Start()
	{
		m_dueTime = Time.time + duration;
		m_fillEffect = NGUITools.AddChild(gameObject, fillEffectPrefab);
		// Offset from the background's local position, e.g. width 200, total 10 and target 3 give
		// 200 * 2.5 / 10 = 50.
		float effectOffsetX = (progressBar.backgroundWidget.width * (targetEnergy - 0.5f)) / totalEnergy;
		Vector3 localPosition = progressBar.backgroundWidget.transform.localPosition;
		localPosition.x += effectOffsetX;
		m_fillEffect.transform.localPosition = localPosition;
	}
	
	void Update()
	{
		if (m_dueTime <= Time.time)
		{
			FillAndDestroy();
		}	
	}
	
	void OnDestroy()
	{
		if (m_fillEffect != null)
		{
			Destroy(m_fillEffect);
			m_fillEffect = null;
		}
	}
	
	private void FillAndDestroy()
	{
		UpdateEnergy(targetEnergy, totalEnergy);
		Destroy(this);
	}
	
	private void UpdateEnergy(int current, int total)
	{
		if (progressBar == null)
			return;
		
		float target = (float)current / total;
		// The full sound plays only when the bar moves from below full to exactly full.
		if (progressBar.value != 1f && target == 1f)
		{
			SoundMgr.PlayUISound("combat_energy_full");
		}
		
		// The bar is only ever raised here, never lowered.
		if (progressBar.value >= target)
			return;
		
		progressBar.value = target;
	}
}
