/*
 * Animates a node's steps: each rises from downPos to fixPos and sinks back with iTween, from the
 * last array entry to the first. The static m_extendRecords set, shared by every instance, records
 * levels whose steps already rose, so later extensions snap into place. InitPos and ResetHandle
 * put every step down and hide it. OnBobEnd starts the rise, and BeginSink stops it and lowers the
 * steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CrusaderVisualStep : MonoBehaviour, IDisableObfuscation
{
	[Serializable]
	public class StepObj
	{
		[SerializeField]
		public Transform trans;

		[SerializeField]
		public Vector3 fixPos;

		[SerializeField]
		public Vector3 downPos;

		[SerializeField]
		public CrusaderVisualStepMono mono;
	}

	public Transform orgCenter;

	public float stepCenterRate;

	public float step_extend_speed;

	public float step_extend_cycle_time;

	public iTween.EaseType step_extend_easetype;

	public float step_sink_speed;

	public float step_sink_cycle_time;

	public iTween.EaseType step_sink_easetype;

	public float step_sink_local_dis;

	public StepObj[] m_steps;

	/// <summary>
	/// Holds toc_level values, not instances; ResetHandle removes one so that level animates again.
	/// </summary>
	private static HashSet<int> m_extendRecords = new HashSet<int>();

	public void ResetHandle(CrusaderNode node)
	{
		m_extendRecords.Remove(node.toc_level);
		if (m_steps == null)
		{
			return;
		}
		StepObj[] steps = m_steps;
		foreach (StepObj stepObj in steps)
		{
			if (stepObj == null || stepObj.trans == null)
			{
				continue;
			}
			stepObj.trans.position = stepObj.downPos;
			stepObj.trans.gameObject.SetActive(value: false);
		}
	}

	public void InitPos(CrusaderNode node)
	{
		// Without orgCenter the whole component and its object are switched off.
		if (orgCenter == null)
		{
			Debug.LogWarning("Toc steps not set center for " + base.gameObject.name);
			base.enabled = false;
			base.gameObject.SetActive(value: false);
			return;
		}
		if (m_steps.Length < 1)
		{
			return;
		}
		StepObj[] steps = m_steps;
		foreach (StepObj stepObj in steps)
		{
			stepObj.trans.position = stepObj.downPos;
			stepObj.trans.gameObject.SetActive(value: false);
		}
	}

	public void OnBobEnd(CrusaderNode node)
	{
		net.velmevel.proto.Crusader state = CrusaderMgr.Instance.State;
		// Steps rise only once the player has reached the node. At state level 5, node 5 animates
		// the first time and snaps after that, while node 3 always snaps.
		if (state != null && !(node == null) && state.level >= node.toc_level)
		{
			// Stopping running coroutines keeps a sink and a rise from moving the same steps at
			// once.
			StopAllCoroutines();
			StartCoroutine(StepExtend(state.level > node.toc_level || m_extendRecords.Contains(node.toc_level)));
			m_extendRecords.Add(node.toc_level);
		}
	}

	private IEnumerator StepExtend(bool immediately)
	{
		// Steps appear from the last entry to the first, and step_extend_cycle_time separates them
		// when animated.
		for (int i = m_steps.Length - 1; i >= 0; i--)
		{
			Transform trans = m_steps[i].trans;
			trans.gameObject.SetActive(value: true);
			if (immediately)
			{
				trans.position = m_steps[i].fixPos;
				if (m_steps[i].mono != null)
				{
					m_steps[i].mono.TweenEndImmediately();
				}
				continue;
			}
			if (m_steps[i].mono != null)
			{
				m_steps[i].mono.StartMono();
			}
			iTween.MoveTo(trans.gameObject, iTween.Hash("time", 0.1f, "position", m_steps[i].fixPos, "speed", step_extend_speed, "easetype", step_extend_easetype, "ignorechildren", true, "name", "toc_anim"));
			yield return new WaitForSeconds(step_extend_cycle_time);
		}
		yield return 0;
	}

	public void BeginSink(CrusaderNode node)
	{
		// Stops a rise that is still running before the steps start to sink.
		StopAllCoroutines();
		StartCoroutine(StepSink());
	}

	private IEnumerator StepSink()
	{
		// Step_sink_cycle_time separates the steps as they sink, last entry first.
		for (int i = m_steps.Length - 1; i >= 0; i--)
		{
			Transform tempTrans = m_steps[i].trans;
			iTween.MoveTo(tempTrans.gameObject, iTween.Hash("position", m_steps[i].downPos, "speed", step_sink_speed, "easetype", step_sink_easetype, "ignorechildren", true));
			yield return new WaitForSeconds(step_sink_cycle_time);
		}
		yield return 0;
	}
}
