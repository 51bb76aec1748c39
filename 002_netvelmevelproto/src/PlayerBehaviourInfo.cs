/*
 * Record of player statistics: ten required int counters in fields 1 to 10, covering best PvP rank
 * and rating, kills, chests, encounters, and PvP attacks and defends with their victories. Every
 * field is written, so a fresh instance serializes ten zeros at two bytes each, 20 bytes in all.
 * The class computes nothing; totals and victory counts sit side by side with no link between
 * them.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBehaviourInfo")]
  public class PlayerBehaviourInfo : global::ProtoBuf.IExtensible {
    private int _bestPvPRankAttained;
    private int _bestPvPRatingAttained;
    private int _totalKills;
    private int _chestsOpened;
    private int _totalEncounter;
    private int _encounterVictory;
    private int _totalPvpAttack;
    private int _pvpAttackVictory;
    private int _totalPvpDefend;
    private int _pvpDefendVictory;
    /// <summary>
    /// Plain varint encoding: a rank of 1 takes one byte, 300 takes two, and any negative value
    /// sign-extends to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bestPvPRankAttained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bestPvPRankAttained {
      get { return _bestPvPRankAttained; }
      set { _bestPvPRankAttained = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bestPvPRatingAttained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bestPvPRatingAttained {
      get { return _bestPvPRatingAttained; }
      set { _bestPvPRatingAttained = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"totalKills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalKills {
      get { return _totalKills; }
      set { _totalKills = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"chestsOpened", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chestsOpened {
      get { return _chestsOpened; }
      set { _chestsOpened = value; }
    }

    /// <summary>
    /// encounterVictory is not derived from totalEncounter, and nothing here keeps it at or below
    /// the total; a rate such as 7 victories over 10 encounters must be computed by the reader,
    /// guarding a total of 0 before dividing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"totalEncounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalEncounter {
      get { return _totalEncounter; }
      set { _totalEncounter = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"encounterVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int encounterVictory {
      get { return _encounterVictory; }
      set { _encounterVictory = value; }
    }

    /// <summary>
    /// The attack counters (fields 7 and 8) and defend counters (fields 9 and 10) form pairs laid
    /// out like the encounter pair, with the same lack of any check between total and victories.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"totalPvpAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalPvpAttack {
      get { return _totalPvpAttack; }
      set { _totalPvpAttack = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"pvpAttackVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpAttackVictory {
      get { return _pvpAttackVictory; }
      set { _pvpAttackVictory = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"totalPvpDefend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalPvpDefend {
      get { return _totalPvpDefend; }
      set { _totalPvpDefend = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"pvpDefendVictory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pvpDefendVictory {
      get { return _pvpDefendVictory; }
      set { _pvpDefendVictory = value; }
    }

    /// <summary>
    /// Keeps wire fields this class has no member for, so they survive a read and re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
