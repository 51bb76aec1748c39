using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Some information about the basic payload: Owner, etc
/// Packaged as one param so that other payloads can also easily get this info
/// </summary>
public class PayloadInfo
{
	/// <summary>
	/// One shared instance is passed to the targeter, delivery and every behavior, so changes made
	/// here are seen by all of them.
	/// </summary>
	public PayloadInfo(int id, int seqNum, int level, AbilityData ad, AbilityDataPayload pd, ICombatObject owner, IAbilitySoldierQuery soldier, ICombatObject target, ICombatObject initiator)
	{
		this.PayloadId = id;
		this.SequenceNumber = seqNum;
		this.AbilityLevel = level;
		this.AbilityData = ad;
		this.PayloadData = pd;
		this.Owner = owner;
		this.Soldier = soldier;
		this.PrimaryTarget = target;
		this.Initiator = initiator;
		// Starts empty; a chained payload has this set replaced by the previous stage's set before
		// it is activated.
		this.TargetedArmies = new HashSet<int>();
	}

	public int PayloadId { get; set; }

	public int SequenceNumber { get; set; }

	public int AbilityLevel { get; set; }

	public AbilityData AbilityData { get; set; }

	public AbilityDataPayload PayloadData { get; set; }

	public ICombatObject Owner { get; set; }

	public IAbilitySoldierQuery Soldier { get; set; }

	public ICombatObject PrimaryTarget { get; set; }

	public ICombatObject Initiator { get; set; }

	public HashSet<int> TargetedArmies { get; private set; }
}
