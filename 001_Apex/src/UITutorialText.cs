/*
 * Shows a tutorial text box. SetInfo maps style and position to a frame layout and activates only
 * the matching frames. It types the content with a typewriter effect, moves the frame to the
 * anchor for that position, and sets a portrait. When a tip is given, a tap hint appears rotated
 * 90 degrees and turns upright once typing finishes.
 */
using System;
using UnityEngine;

public class UITutorialText : MonoBehaviour
{
	public enum CombineStyle
	{
		Text,
		TextWithPortrait,
		TextWithProtraitRight
	}

	public enum Style
	{
		Text,
		TextWithPortrait
	}

	public enum Position
	{
		Top,
		Center,
		Bottom,
		Left,
		Right,
		BottomLeft
	}

	[Serializable]
	public class PositionCfg
	{
		public Position pos;

		public Transform anchor;
	}

	[Serializable]
	public class FrameCfg
	{
		public CombineStyle style;

		public Transform root;

		public Transform frame;

		public UILabel labelContent;

		public UILabel labelTip;

		public Transform portrait;

		public Transform tapTip;
	}

	public FrameCfg[] frames;

	public PositionCfg[] positions;

	private FrameCfg lastFrame;

	[HideInInspector]
	public TypewriterEffect lastTypewriter;

	/// <summary>
	/// Text casts to CombineStyle.Text by enum value. TextWithPortrait becomes the right-hand
	/// layout only for Position.Right; for example, TextWithPortrait at Left stays
	/// TextWithPortrait.
	/// </summary>
	private CombineStyle GetCombineStyle(Style style, Position pos)
	{
		switch (style)
		{
		default:
			return (CombineStyle)style;
		case Style.TextWithPortrait:
			if (pos == Position.Right)
			{
				return CombineStyle.TextWithProtraitRight;
			}
			return CombineStyle.TextWithPortrait;
		}
	}

	public void SetInfo(string content, Position pos, Style style = Style.Text, string tip = null, string portrait = null, float rotateAngle = 0f)
	{
		CombineStyle combineStyle = GetCombineStyle(style, pos);
		FrameCfg frameCfg = null;
		// Every frame with the matching style is activated, and the last match receives the
		// content; others are hidden. If nothing matches, all frames end up hidden and the method
		// returns.
		foreach (FrameCfg cfg in frames)
		{
			if (cfg.style == combineStyle)
			{
				frameCfg = cfg;
				if (cfg.root != null)
				{
					NGUITools.SetActive(cfg.root.gameObject, true);
				}
			}
			else if (cfg.root != null)
			{
				NGUITools.SetActive(cfg.root.gameObject, false);
			}
		}
		if (frameCfg == null)
		{
			return;
		}
		lastFrame = frameCfg;
		if (frameCfg.labelContent != null)
		{
			frameCfg.labelContent.text = content;
			lastTypewriter = frameCfg.labelContent.GetComponent<TypewriterEffect>();
			lastTypewriter.charsPerSecond = 30;
			lastTypewriter.ResetToBeginning();
			// The handler is removed before being re-added, so repeated calls don't stack it. With
			// no tip it stays removed, and the hint is never turned upright.
			EventDelegate.Remove(lastTypewriter.onFinished, HandleTypewriterEndWork);
			if (tip != null)
			{
				EventDelegate.Add(lastTypewriter.onFinished, HandleTypewriterEndWork);
			}
		}
		if (frameCfg.frame != null)
		{
			PositionCfg position = GetPosition(pos);
			if (position != null && position.anchor != null)
			{
				frameCfg.frame.position = position.anchor.position;
			}
		}
		// The tip label is hidden on every call; the tip argument only controls whether tapTip
		// shows.
		if (frameCfg.labelTip != null)
		{
			NGUITools.SetActive(frameCfg.labelTip.gameObject, false);
		}
		if (frameCfg.tapTip != null)
		{
			NGUITools.SetActive(frameCfg.tapTip.gameObject, tip != null);
			frameCfg.tapTip.localRotation = Quaternion.Euler(0f, 0f, 90f);
		}
		if (!string.IsNullOrEmpty(portrait))
		{
			// A UI3DCharacter on the frame root takes precedence; otherwise the name is set as an
			// image on the portrait transform. A null or empty portrait leaves the previous one in
			// place.
			UI3DCharacter character = frameCfg.root.GetComponent<UI3DCharacter>();
			if (character != null)
			{
				character.SetModel(portrait, rotateAngle);
			}
			else if (frameCfg.portrait != null)
			{
				UIUtility.SetImage(frameCfg.portrait, portrait, null);
			}
		}
	}

	public void HandleTypewriterEndWork()
	{
		if (lastFrame != null && lastFrame.tapTip != null)
		{
			lastFrame.tapTip.localRotation = Quaternion.Euler(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Returns the first entry for pos, or null, in which case SetInfo leaves the frame where it
	/// is.
	/// </summary>
	private PositionCfg GetPosition(Position pos)
	{
		foreach (PositionCfg positionCfg in positions)
		{
			if (positionCfg.pos == pos)
			{
				return positionCfg;
			}
		}
		return null;
	}
}
