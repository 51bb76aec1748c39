using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pause in battle while an ability is shown: combat stops, the camera turns to the caster
/// for the presentation time, then combat goes on and the ability is told the presentation is
/// over. The hero and enemy presentations differ in the camera they ask for.
/// </summary>
public abstract class AbilityPresentationBase : IAbilityPresentationCallback
{
	private const float k_cameraDistance = 12f;

	protected readonly Ability m_ability;

	protected readonly ICombatObject m_army;

	protected readonly float m_presentationTime;

	protected readonly float m_horizontalOffset;

	private float m_timeLeft;

	private bool m_running;

	protected AbilityPresentationBase(Ability ability, ICombatObject army, float presentationTime, float horizontalOffset)
	{
		m_ability = ability;
		m_army = army;
		m_presentationTime = presentationTime;
		m_horizontalOffset = horizontalOffset;
	}

	/// <summary>
	/// True for the hero camera, false for the enemy one.
	/// </summary>
	protected abstract bool IsHeroType { get; }

	public bool IsRunning()
	{
		return m_running;
	}

	/// <summary>
	/// The targets the ability will hit stay drawn with the caster while the rest of the battle is
	/// hidden behind the presentation.
	/// </summary>
	public void Start(IList<ICombatObject> targets)
	{
		m_running = true;
		m_timeLeft = m_presentationTime;
		CombatTimebase.Instance.PauseCombat();
		AbilityManager.Instance.PresentationStarted();

		if (CombatCameraControl.Instance != null)
		{
			List<GameObject> renderObjects = new List<GameObject>();
			renderObjects.Add(m_army.ICO_GameObject);
			foreach (ICombatObject target in targets)
			{
				if (target != null && !renderObjects.Contains(target.ICO_GameObject))
				{
					renderObjects.Add(target.ICO_GameObject);
				}
			}
			Transform focusPoint = m_army.ICO_Commander_PresentationFocusPoint;
			CombatCameraControl.Instance.SetPresentation(focusPoint.position, k_cameraDistance, m_army.ICO_GameObject, focusPoint,
				m_horizontalOffset, renderObjects, m_presentationTime, this, IsHeroType);
		}
	}

	/// <summary>
	/// Counts in real time, since combat time stands still during the presentation.
	/// </summary>
	public void Update()
	{
		if (!m_running)
		{
			return;
		}
		m_timeLeft -= Time.deltaTime;
		if (m_timeLeft <= 0f)
		{
			Finish(true);
		}
	}

	public void OnAbilityExecute()
	{
	}

	/// <summary>
	/// Ends the presentation without telling the ability it finished.
	/// </summary>
	public void Cancel()
	{
		if (m_running)
		{
			Finish(false);
		}
	}

	public void IAPC_OnCameraControlDone()
	{
		if (m_running)
		{
			Finish(true);
		}
	}

	private void Finish(bool completed)
	{
		m_running = false;
		if (CombatCameraControl.Instance != null)
		{
			CombatCameraControl.Instance.FinishPresentation();
		}
		CombatTimebase.Instance.UnpauseCombat();
		AbilityManager.Instance.PresentationEnded();
		if (completed)
		{
			m_ability.OnPresentationFinish();
		}
	}
}
