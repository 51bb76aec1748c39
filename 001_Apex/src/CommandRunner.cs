using System.Collections.Generic;
using net.velmevel.proto;
using UnityEngine;

/// <summary>
/// Carries out the combat commands in order and keeps each one carried out, so a battle can be
/// sent or written as its list of commands. A replay hands in such a list, and each command is
/// carried out once combat time reaches the time it was made at.
/// </summary>
public class CommandRunner : MonoBehaviour
{
	private const int k_heroIdsPerTeam = 1000;

	private static CommandRunner s_instance = null;

	private readonly List<CommandBase> m_executed = new List<CommandBase>();

	private readonly Queue<CommandBase> m_replay = new Queue<CommandBase>();

	private readonly Dictionary<Team, int> m_heroIds = new Dictionary<Team, int>();

	private bool m_isReplay;

	public static CommandRunner Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject gameObject = new GameObject("CommandRunner");
				s_instance = gameObject.AddComponent<CommandRunner>();
			}
			return s_instance;
		}
	}

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	/// <summary>
	/// Commands are stamped with combat time.
	/// </summary>
	public float GetTime()
	{
		return CombatTimebase.Instance.TotalTime;
	}

	/// <summary>
	/// Hero ids are unique within a battle; each team has its own block of a thousand.
	/// </summary>
	public int CreateHeroId(Team team)
	{
		int count;
		m_heroIds.TryGetValue(team, out count);
		count++;
		m_heroIds[team] = count;
		return (int)team * k_heroIdsPerTeam + count;
	}

	/// <summary>
	/// Forgets the commands and hero ids of the last battle.
	/// </summary>
	public void Reset()
	{
		m_executed.Clear();
		m_replay.Clear();
		m_heroIds.Clear();
		m_isReplay = false;
	}

	/// <summary>
	/// A command whose preconditions fail is dropped. While a replay plays, only its recorded
	/// commands are carried out: those its payloads and hits make again are dropped.
	/// </summary>
	public bool Run(CommandBase command)
	{
		return !m_isReplay && Execute(command);
	}

	private bool Execute(CommandBase command)
	{
		if (command == null || !command.CheckPreconditions())
		{
			return false;
		}
		// Kept before it is carried out: a command that ends the battle is in the record sent then.
		m_executed.Add(command);
		command.Process();
		return true;
	}

	public IList<MsgCombatCommand> GetCommands()
	{
		List<MsgCombatCommand> commands = new List<MsgCombatCommand>();
		foreach (CommandBase command in m_executed)
		{
			commands.Add(command.GetProtoBuf());
		}
		return commands;
	}

	/// <summary>
	/// Queues a recorded battle; commands the game cannot read are skipped.
	/// </summary>
	public void LoadReplay(IEnumerable<MsgCombatCommand> commands)
	{
		m_replay.Clear();
		m_isReplay = true;
		foreach (MsgCombatCommand message in commands)
		{
			CommandBase command = CommandBase.CreateCommandFromProto(message);
			if (command != null)
			{
				m_replay.Enqueue(command);
			}
		}
	}

	void Update()
	{
		float now = GetTime();
		while (m_replay.Count > 0 && m_replay.Peek().CreationTime <= now)
		{
			Execute(m_replay.Dequeue());
		}
	}
}
