/*
 * Plays named USSequencer cutscenes and reports when they finish. Awake makes this instance the
 * static target of Play and indexes the configured sequences by name, and a duplicate name makes
 * Hashtable.Add throw. Play restarts the matching sequencer from time zero and remembers it with
 * its callback, replacing any earlier pending one. The finish handler ignores sequencers other
 * than the current one, so only the latest Play's callback fires.
 */
using System.Collections;
using UnityEngine;
using WellFired;

public class SequenceMgr : MonoBehaviour
{
	public delegate void PlaybackFinishedDelegate(string name);

	[System.Serializable]
	public class SequenceCfg
	{
		public string name;

		public USSequencer sequencer;
	}

	public SequenceCfg[] sequences;

	private Hashtable m_sequenceTable;

	private PlaybackFinishedDelegate m_finishedCallback;

	private SequenceCfg m_current;

	private static SequenceMgr s_instance;

	private void Awake()
	{
		s_instance = this;
		BuildSequenceTable();
	}

	private void BuildSequenceTable()
	{
		m_sequenceTable = new Hashtable();
		foreach (SequenceCfg sequenceCfg in sequences)
		{
			m_sequenceTable.Add(sequenceCfg.name, sequenceCfg);
		}
	}

	/// <summary>
	/// Returns false when the name is unknown or its sequencer is unset. A SequenceMgr must have
	/// run Awake before this is called.
	/// </summary>
	public static bool Play(string name, PlaybackFinishedDelegate callback = null)
	{
		return s_instance.InternalPlay(name, callback);
	}

	private SequenceCfg GetSequenceCfgByName(string name)
	{
		return m_sequenceTable[name] as SequenceCfg;
	}

	private bool InternalPlay(string name, PlaybackFinishedDelegate callback)
	{
		SequenceCfg sequenceCfgByName = GetSequenceCfgByName(name);
		if (sequenceCfgByName == null)
		{
			return false;
		}
		USSequencer sequencer = sequenceCfgByName.sequencer;
		if (sequencer == null)
		{
			return false;
		}
		m_current = sequenceCfgByName;
		m_finishedCallback = callback;
		sequencer.RunningTime = 0f;
		sequencer.PlaybackFinished = OnSeqencePlaybackFinish;
		sequencer.Play();
		return true;
	}

	private void OnSeqencePlaybackFinish(USSequencer target)
	{
		if (m_current == null || m_current.sequencer != target)
		{
			return;
		}
		PlaybackFinishedDelegate playbackFinishedDelegate = m_finishedCallback;
		string name = m_current.name;
		// Cleared before the callback, so a callback that starts a new Play keeps its new m_current.
		m_current = null;
		if (playbackFinishedDelegate != null)
		{
			playbackFinishedDelegate(name);
		}
	}
}
