using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs every started ability and every activated payload once a frame until each is done, hands
/// out payload ids per army, and tells listeners when an ability presentation starts and ends.
/// </summary>
public class AbilityManager : MonoBehaviour
{
	private static AbilityManager s_instance = null;

	private readonly AbilityPayloadIdMgr m_idMgr = new AbilityPayloadIdMgr();

	private readonly Dictionary<int, AbilityPayload> m_payloads = new Dictionary<int, AbilityPayload>();

	private readonly List<AbilityPayload> m_activePayloads = new List<AbilityPayload>();

	private readonly List<Ability> m_runningAbilities = new List<Ability>();

	public event Action OnPresentationStart;

	public event Action OnPresentationEnd;

	public bool DebugEnabled { get; set; }

	public bool SoldierDebugEnabled { get; set; }

	public static AbilityManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject gameObject = new GameObject("AbilityManager");
				s_instance = gameObject.AddComponent<AbilityManager>();
			}
			return s_instance;
		}
	}

	public static bool InstanceValid
	{
		get { return s_instance != null; }
	}

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	/// <summary>
	/// Drops every ability, payload and id, as a new battle starts.
	/// </summary>
	public void Reset()
	{
		m_idMgr.Reset();
		m_payloads.Clear();
		m_activePayloads.Clear();
		m_runningAbilities.Clear();
	}

	public int GetCommanderId(ICombatObject owner)
	{
		return m_idMgr.GetCommanderId(owner);
	}

	public int GetSoldierId(ICombatObject owner)
	{
		return m_idMgr.GetSoldierId(owner);
	}

	public int GetDummyId(ICombatObject owner)
	{
		return m_idMgr.GetDummyId(owner);
	}

	public int GetIdOfMyType(ICombatObject owner, int myId)
	{
		return m_idMgr.GetIdOfSameType(owner, myId);
	}

	/// <summary>
	/// A registered payload waits until it is activated.
	/// </summary>
	public void RegisterPayload(AbilityPayload payload)
	{
		m_payloads[payload.GetId()] = payload;
	}

	public IAbilityPayloadQuery GetPayload(int id)
	{
		AbilityPayload payload;
		return m_payloads.TryGetValue(id, out payload) ? payload : null;
	}

	/// <summary>
	/// Executes the payload and updates it every frame from then on; an unknown or already active
	/// id does nothing.
	/// </summary>
	public void ActivatePayload(int id)
	{
		AbilityPayload payload;
		if (!m_payloads.TryGetValue(id, out payload) || payload.Activated)
		{
			return;
		}
		payload.Activated = true;
		m_activePayloads.Add(payload);
		payload.Execute();
	}

	/// <summary>
	/// Forgets the payload without completing it.
	/// </summary>
	public void RemovePayload(int id)
	{
		AbilityPayload payload;
		if (m_payloads.TryGetValue(id, out payload))
		{
			m_payloads.Remove(id);
			m_activePayloads.Remove(payload);
		}
	}

	/// <summary>
	/// The ability is updated every frame until it is done.
	/// </summary>
	public void AbilityStarted(Ability ability)
	{
		if (!m_runningAbilities.Contains(ability))
		{
			m_runningAbilities.Add(ability);
		}
	}

	public void PresentationStarted()
	{
		if (OnPresentationStart != null)
		{
			OnPresentationStart();
		}
	}

	public void PresentationEnded()
	{
		if (OnPresentationEnd != null)
		{
			OnPresentationEnd();
		}
	}

	void Update()
	{
		foreach (Ability ability in m_runningAbilities.ToArray())
		{
			ability.Update();
			if (ability.IsDone())
			{
				m_runningAbilities.Remove(ability);
			}
		}

		foreach (AbilityPayload payload in m_activePayloads.ToArray())
		{
			if (!m_activePayloads.Contains(payload))
			{
				continue;
			}
			payload.Update();
			if (payload.IsDone())
			{
				m_activePayloads.Remove(payload);
				m_payloads.Remove(payload.GetId());
				payload.OnComplete();
			}
		}
	}
}
