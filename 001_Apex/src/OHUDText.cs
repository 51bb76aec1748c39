/*
 * Extends HUDText so that floating text labels print one at a time from a queue rather than all at
 * once, and so that recycled labels sit above other widgets. Enqueue only stores a value, color
 * and stay duration. Each Update runs the base update, then passes at most one queued entry to
 * base.Add once m_queueTime seconds have passed since the last print. Create is the override that
 * supplies label entries, either taken from the shared unused list or newly built.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OHUDText : HUDText
{
	private class QueuedEntry
	{
		public object value;

		public Color color;

		public float stayDuration;

		public QueuedEntry(object value, Color color, float stayDuration)
		{
			this.value = value;
			this.color = color;
			this.stayDuration = stayDuration;
		}
	}

	private float m_timeSinceLastPrint;

	public GameObject depthRootObject;

	private Queue<OHUDText.QueuedEntry> m_queuedEntries = new Queue<OHUDText.QueuedEntry>();

	public Vector2 effectDistance = new Vector2(5f, 4f);

	/// <summary>
	/// Minimum seconds between queued prints; with 0.2 and five entries queued, the fifth appears
	/// roughly 0.8 seconds after the first.
	/// </summary>
	public float m_queueTime = 0.2f;

	protected override HUDText.Entry Create()
	{
		if (HUDText.mUnused.Count > 0)
		{
			HUDText.Entry entry = HUDText.mUnused[HUDText.mUnused.Count - 1];
			HUDText.mUnused.RemoveAt(HUDText.mUnused.Count - 1);
			entry.time = Time.realtimeSinceStartup;
			// A recycled label gets a fresh depth computed under depthRootObject, or under this
			// object when that is unset, so it draws above the existing widgets there.
			GameObject tag = (!(this.depthRootObject == null)) ? this.depthRootObject : base.gameObject;
			entry.label.depth = NGUITools.CalculateNextDepth(tag);
			NGUITools.SetActive(entry.label.gameObject, true);
			entry.offsetY = 0f;
			HUDText.mList.Add(entry);
			return entry;
		}
		HUDText.Entry entry2 = new HUDText.Entry();
		entry2.time = Time.realtimeSinceStartup;
		entry2.label = NGUITools.AddWidget<UILabel>(base.gameObject, 2147483647);
		entry2.label.name = HUDText.counter.ToString();
		entry2.label.ambigiousFont = base.ambigiousFont;
		entry2.label.fontSize = this.fontSize;
		entry2.label.fontStyle = this.fontStyle;
		entry2.label.applyGradient = this.applyGradient;
		entry2.label.gradientTop = this.gradientTop;
		entry2.label.gradientBottom = this.gradienBottom;
		entry2.label.effectStyle = this.effect;
		entry2.label.effectDistance = this.effectDistance;
		entry2.label.effectColor = this.effectColor;
		entry2.label.overflowMethod = UILabel.Overflow.ResizeFreely;
		entry2.label.cachedTransform.localScale = new Vector3(0.001f, 0.001f, 0.001f);
		HUDText.mList.Add(entry2);
		HUDText.counter++;
		return entry2;
	}

	public void Enqueue(object obj, Color c, float stayDuration)
	{
		this.m_queuedEntries.Enqueue(new OHUDText.QueuedEntry(obj, c, stayDuration));
	}

	protected override void Update()
	{
		base.Update();
		// Time.deltaTime is scaled game time, so the queue stalls while the time scale is zero,
		// unlike the realtimeSinceStartup stamps set in Create.
		this.m_timeSinceLastPrint += Time.deltaTime;
		if (this.m_timeSinceLastPrint >= this.m_queueTime && this.m_queuedEntries.Count > 0)
		{
			OHUDText.QueuedEntry queuedEntry = this.m_queuedEntries.Dequeue();
			base.Add(queuedEntry.value, queuedEntry.color, queuedEntry.stayDuration);
			// The timer resets only after a print, so while the queue is empty it keeps growing,
			// and the next Enqueue prints on the following frame.
			this.m_timeSinceLastPrint = 0f;
		}
	}
}
