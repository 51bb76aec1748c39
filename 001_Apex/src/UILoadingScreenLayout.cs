/*
 * Drives a loading-screen layout. Each frame it copies a task's description and progress into the
 * labels and bars. Until a pick succeeds, it also tries to show a random tip and a random image
 * whose colours restyle the background, frames and progress bars. The tip and image flags record
 * that a pick was made; Awake sets them up front when there is no tip label or no images, so
 * Update does not retry for those.
 */
using UnityEngine;
using System;


public class UILoadingScreenLayout : MonoBehaviour
{
	public UILabel labelDescription;
	public UILabel labelTip;
	//tip background
	public UIWidget background;
	public UIWidget[] frames;
	public UIWidget ghostBar;
	public UIProgressBar[] progressBars;
	//go config
	public Transform[] images;


	/// <summary>
	/// Excluded from Unity serialization, so its value comes only from runtime assignment.
	/// </summary>
	[NonSerialized]
	public GameScreenLoading.LayoutCfg cfg;

	ITask m_task;
	string m_tipCategory;
	bool m_tipSet;

	string m_imageCategory;
	bool m_imageSet;

	public void SetInfo(ITask task, string tipCategory, string imageCategory)
	{
		m_task = task;
		m_tipCategory = tipCategory;
		m_imageCategory = imageCategory;

		// Refreshes at once so the new task's text and progress appear before the next Update.
		UpdateTask();
	}

	void Awake()
	{
		if (labelDescription != null)
		{
			labelDescription.text = string.Empty;
		}

		if (labelTip != null)
		{
			labelTip.text = string.Empty;
		}
		else
		{
			m_tipSet = true;
		}

		if (images == null || images.Length == 0)
		{
			m_imageSet = true;
		}
	}

	void OnEnable()
	{
		SwitchRandomTip();

		SwitchRandomImage();
	}

	// Update is called once per frame
	void Update()
	{
		UpdateTask();

		if (!m_tipSet)
		{
			SwitchRandomTip();
		}

		if (!m_imageSet)
		{
			SwitchRandomImage();
		}
	}

	public void UpdateTask()
	{
		if (m_task == null)
		{
			return;
		}

		if (labelDescription != null)
		{
			labelDescription.text = m_task.TaskDescription;
		}

		foreach (var bar in progressBars)
		{
			if (bar == null)
			{
				continue;
			}

			// Bars are shown only while the task reports progress; the activeSelf checks avoid
			// toggling a bar that is already in the right state.
			if (m_task.TaskHasProgress)
			{
				if (!bar.gameObject.activeSelf)
				{
					NGUITools.SetActive(bar.gameObject, true);
				}

				bar.value = m_task.TaskProgress;
			}
			else
			{
				if (bar.gameObject.activeSelf)
				{
					NGUITools.SetActive(bar.gameObject, false);
				}

			}
		}
	}

	void SwitchRandomTip()
	{
		if (labelTip == null)
		{
			return;
		}

		// Returns without setting m_tipSet, so Update keeps retrying until TipMgr is initialised;
		// once it is, even an empty tip counts as done.
		if (!TipMgr.IsInit)
		{
			return;
		}

		var tipText = TipMgr.GetRandomTip(m_tipCategory);

		if (!string.IsNullOrEmpty(tipText))
		{
			UIUtility.SetLocal(labelTip, tipText);
		}

		if (!m_tipSet)
		{
			m_tipSet = true;
		}
	}

	void SwitchRandomImage()
	{
		if (images.Length == 0)
		{
			return;
		}

		if (!TipMgr.IsInit)
		{
			return;
		}

		// The image also waits for ResourceMgr to finish loading; once both managers are ready, a
		// null pick still marks the image as set and is not retried.
		if (ResourceMgr.Instance == null || !ResourceMgr.Instance.IsDone)
		{
			return;
		}

		TipMgr.ImageInfo info = TipMgr.GetRandomImage(m_imageCategory);
		

		if (info != null)
		{
			foreach (var image in images)
			{
				UIUtility.SetImage(image, info.image, "missing_texture");
			}

			if (background != null)
			{
				background.color = info.backgroundColor;
			}

			foreach (var frame in frames)
			{
				frame.color = info.frameColor;
			}

			if (ghostBar != null)
			{
				ghostBar.color = info.ghostBarColor;
			}

			foreach (var bar in progressBars)
			{
				if (bar == null)
				{
					continue;
				}

				if (bar.foregroundWidget != null)
				{
					bar.foregroundWidget.color = info.progressForegroundColor;
				}


				if (bar.backgroundWidget != null)
				{
					bar.backgroundWidget.color = info.progressBackgroundColor;
				}

				if (bar.thumb != null)
				{
					var widget = bar.thumb.GetComponentInChildren<UIWidget>();

					if (widget != null)
					{
						widget.color = info.progressThumbColor;
					}
				}
			}
		}

		if (!m_imageSet)
		{
			m_imageSet = true;
		}
	}
}
