/*
 * Describes one debug menu entry parsed from a ResMap, where the type string selects what Progress
 * does: layer entries open a submenu path, gm entries run a console GM command and behaviour
 * entries send a message to the menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameUserDefineDebugElement
{
	/// <summary>
	/// Only the fields belonging to the entry's type are read; an unknown or null type keeps only
	/// id and type.
	/// </summary>
	public GameUserDefineDebugElement(ResMap map)
	{
		this.id = map.GetStr("id");
		this.type = map.GetStr("type");
		string text = this.type;
		if (text != null)
		{
			switch (text)
			{
			case "layer":
				// For example, "a/b" becomes ["a", "b"].
				this.layerPath = map.GetStr("layer").Split(new char[]
				{
					'/'
				});
				return;
			case "gm":
				this.argument = map.GetStr("arg");
				// This is a substring test, so tags "10" also sets the flag.
				this.quitAfterCommand = map.GetStr("tags").Contains("1");
				this.isNumericInput = !map.GetStr("input").Contains("string");
				return;
			case "behaviour":
				this.argument = map.GetStr("behaviour");
				return;
			}
		}
	}

	public string Id
	{
		get
		{
			return this.id;
		}
	}

	public bool IsLayer
	{
		get
		{
			return this.type == "layer";
		}
	}

	public void Progress(GameDebugMenu mgr)
	{
		string text = this.type;
		if (text != null)
		{
			switch (text)
			{
			case "gm":
			{
				DebugConsoleMgr instance = DebugConsoleMgr.Instance;
				if (instance == null)
				{
					Debug.LogError("DebugConsoleMgr is not ready!");
					return;
				}
				string commandName = null;
				string commandArgs = null;
				if (instance.ParseGMCommand(this.argument, ref commandName, ref commandArgs))
				{
					// The text is lowercased before {username} is replaced, so the user id keeps
					// its own case.
					commandArgs = commandArgs.ToLower().Replace("{username}", PlayerMgr.Instance.GetLocalPlayer().m_userId);
					instance.ExecuteGMCommand(commandName, commandArgs);
				}
				else
				{
					Debug.LogError("command error");
					return;
				}
				// The game quits only after a command parsed and ran.
				if (this.quitAfterCommand)
				{
					mgr.QuitGame();
					return;
				}
				break;
			}
			case "layer":
				if (this.layerPath != null)
				{
					mgr.EnterLayer(this.id, this.layerPath);
					return;
				}
				break;
			case "behaviour":
				// DontRequireReceiver means no error if the menu has no method named by argument.
				mgr.SendMessage(this.argument, SendMessageOptions.DontRequireReceiver);
				break;
			default:
				return;
			}
		}
	}

	private string id;

	private string type;

	private IList<string> layerPath;

	private string argument;

	private bool quitAfterCommand;

	private bool isNumericInput = true;
}
