/*
 * Converts game messages to and from the protobuf wire format by hand, with one static Write and
 * one static Read per message type. Nested types such as MatchRecord, BattleHero, CombatHeroStatus
 * and CombatCommandHeader are handled by same-named overloads on the same class, so overload
 * resolution on the static type picks the right layout. Each Write checks the exact runtime type,
 * then emits field headers and values in field-number order. It wraps nested messages in
 * StartSubItem/EndSubItem so they carry a length prefix, and it finishes by appending any
 * extension data kept from an earlier read. Each Read loops over field headers until the reader
 * reports the end of the message, creates its target on the first field, and sends unrecognised
 * fields into extension data. Every Read returns a non-null object, even for an empty message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills obj, or a new MsgClientError when obj is null, from the current message. A singular
  /// field that arrives more than once overwrites the earlier value, which matches protobuf's
  /// last-value-wins rule for scalars.
  /// </summary>
  private static net.velmevel.proto.MsgClientError Read(net.velmevel.proto.MsgClientError obj, global::ProtoBuf.ProtoReader source)
  {
    // Holds the decoded enum between the switch and the assignment. It only ever receives a
    // matched case's value, because the default branch throws before the assignment.
    global::net.velmevel.proto.ClientErrorType newType = default(global::net.velmevel.proto.ClientErrorType);
    int field;
    // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
    // Each branch must consume exactly its own field's payload before continuing, or the next
    // header read would land mid-value.
    while ((field = source.ReadFieldHeader()) > 0)
    {
          if(field == 1){
              // The object is created only when a field is actually present, so a caller-supplied
              // instance is filled in place rather than replaced. NoteObject registers the new
              // instance with the reader.
              if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              float num = source.ReadSingle();
              obj.timeSinceStart = num;
              continue;
          }
          if(field == 2){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              // Wire numbers map one-to-one onto ClientErrorType; for example, a value of 3
              // becomes ERROR_SDK_REALTIMES. Any value outside 0 to 6 throws instead of being kept
              // as a raw number, so a new member on the sending side needs a matching case here.
              int value = source.ReadInt32();
              switch (value)
                {
                    case 0:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_NONE;
                        break;
                    case 1:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_LOG;
                        break;
                    case 2:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_WARNING;
                        break;
                    case 3:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ERROR;
                        break;
                    case 4:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_EXCEPTION;
                        break;
                    case 5:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ASSERT;
                        break;
                    case 6:
                        newType = global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_DEBUG;
                        break;
                    default:
                        source.ThrowEnumException(typeof(global::net.velmevel.proto.ClientErrorType), value);
                        break;
                }
              obj.errorType = newType;
              continue;
          }
          if(field == 3){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              string text = source.ReadString();
              // A null result leaves any existing errorMessage untouched, so reading into an
              // already filled object does not clear it. The same holds for stackTrace below.
              if(text != null) obj.errorMessage = text;
              continue;
          }
          if(field == 4){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              string text = source.ReadString();
              if(text != null) obj.stackTrace = text;
              continue;
          }
          if(field == 5){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              bool b = source.ReadBoolean();
              obj.tooMany = b;
              continue;
          }
          // Any field number not handled above is consumed and stored as extension data on the
          // object. It is then re-emitted by a later Write through AppendExtensionData instead of
          // being dropped.
          if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
          source.AppendExtensionData(obj);
    }

    // Guarantees a non-null return when the message had no fields at all. A zero-length payload is
    // a valid encoding of a message whose fields are all at their defaults.
    if(obj == null) { obj = new global::net.velmevel.proto.MsgClientError(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}

    return obj;
  }
  /// <summary>
  /// The request has no fields of its own. Only extension data captured on an earlier read is
  /// written, so a freshly built request encodes to zero bytes.
  /// </summary>
  private static void Write(net.velmevel.proto.MsgCombatBattleListReq obj, global::ProtoBuf.ProtoWriter dest)
  {
    // Rejects subclasses: the layout written here covers only this exact type, so a derived
    // instance throws rather than being written with just the base members.
    if(obj.GetType() != typeof(global::net.velmevel.proto.MsgCombatBattleListReq)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatBattleListReq), obj.GetType());
}
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}

  /// <summary>
  /// No field number is known to this type, so every field in the stream ends up in extension data.
  /// The result is still never null.
  /// </summary>
  private static net.velmevel.proto.MsgCombatBattleListReq Read(net.velmevel.proto.MsgCombatBattleListReq obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatBattleListReq(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
      source.AppendExtensionData(obj);
          }

    if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatBattleListReq(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}

    return obj;
  }
  /// <summary>
  /// Each attackHistory record is written as its own field 1 entry (tag byte 10, from 1 &lt;&lt; 3
  /// | 2), and each defendHistory record as field 2 (tag byte 18). List order is kept on the wire.
  /// </summary>
  private static void Write(net.velmevel.proto.MsgCombatBattleListRsp obj, global::ProtoBuf.ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::net.velmevel.proto.MsgCombatBattleListRsp)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatBattleListRsp), obj.GetType());
}
    // A null list writes nothing, the same as an empty one, so a reader cannot tell the two apart.
    if(obj.attackHistory != null)
    foreach(global::net.velmevel.proto.MatchRecord t in obj.attackHistory){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // StartSubItem opens a length-prefixed region and EndSubItem closes it once the nested
        // record has been written. The token pairs the two calls, and nested regions must be ended
        // in the reverse order of starting.
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(t, dest);
        Write(t, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    if(obj.defendHistory != null)
    foreach(global::net.velmevel.proto.MatchRecord obj_defendHistory in obj.defendHistory){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj_defendHistory, dest);
        Write(obj_defendHistory, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }

    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}

  /// <summary>
  /// Repeated fields 1 and 2 are decoded into lists of MatchRecord, and all other fields go to
  /// extension data.
  /// </summary>
  private static net.velmevel.proto.MsgCombatBattleListRsp Read(net.velmevel.proto.MsgCombatBattleListRsp obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
          if(field == 1){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatBattleListRsp(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              global::System.Collections.Generic.List<global::net.velmevel.proto.MatchRecord> attackHistory = obj.attackHistory;
              if(attackHistory == null) attackHistory = new global::System.Collections.Generic.List<global::net.velmevel.proto.MatchRecord>();
            // Keeps the current field number so the inner loop can go on consuming entries while
            // the next header repeats it. TryReadFieldHeader leaves a different header for the
            // outer loop, so three back-to-back field 1 entries take one pass through this branch
            // with three iterations.
            int diff_attackHistory = source.FieldNumber;
            do
            {
                global::net.velmevel.proto.MatchRecord newSub;
                // The sub-item token limits the nested Read to the record's length prefix. That
                // Read's own header loop therefore stops at the record's end instead of running on
                // into the parent's fields.
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing null makes each entry a fresh MatchRecord rather than a merge into the
                // previous one.
                newSub = Read((net.velmevel.proto.MatchRecord)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                attackHistory.Add(newSub);
            } while(source.TryReadFieldHeader(diff_attackHistory));
              continue;
          }
          if(field == 2){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatBattleListRsp(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              global::System.Collections.Generic.List<global::net.velmevel.proto.MatchRecord> defendHistory = obj.defendHistory;
              if(defendHistory == null) defendHistory = new global::System.Collections.Generic.List<global::net.velmevel.proto.MatchRecord>();
            int diff_defendHistory = source.FieldNumber;
            do
            {
                global::net.velmevel.proto.MatchRecord newSub;
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                newSub = Read((net.velmevel.proto.MatchRecord)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                defendHistory.Add(newSub);
            } while(source.TryReadFieldHeader(diff_defendHistory));
              continue;
          }
          if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatBattleListRsp(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
          source.AppendExtensionData(obj);
    }

    if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatBattleListRsp(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}

    return obj;
  }
  /// <summary>
  /// The header is written as field 1 and the body as field 2, each as a length-prefixed nested
  /// message. A null member is simply omitted.
  /// </summary>
  private static void Write(net.velmevel.proto.MsgCombatCommand obj, global::ProtoBuf.ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::net.velmevel.proto.MsgCombatCommand)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatCommand), obj.GetType());
}
    if(obj.header != null)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj.header, dest);
        Write(obj.header, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    if(obj.body != null)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj.body, dest);
        Write(obj.body, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}

  /// <summary>
  /// Reads the header and body sub-messages and stores everything else as extension data.
  /// </summary>
  private static net.velmevel.proto.MsgCombatCommand Read(net.velmevel.proto.MsgCombatCommand obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
          if(field == 1){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommand(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              { net.velmevel.proto.CombatCommandHeader subitem = obj.header;
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
              net.velmevel.proto.CombatCommandHeader result = Read(subitem, source);
              global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
              // The member is replaced only when the nested Read produced an object, so a
              // previously held header is not overwritten with null.
              if((object)result != null) obj.header=result;
              }
              continue;
          }
          if(field == 2){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommand(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              { net.velmevel.proto.CombatCommandBody subitem = obj.body;
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
              net.velmevel.proto.CombatCommandBody result = Read(subitem, source);
              global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
              if((object)result != null) obj.body=result;
              }
              continue;
          }
          if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommand(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
          source.AppendExtensionData(obj);
    }

    if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommand(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}

    return obj;
  }
  /// <summary>
  /// The header goes first as field 1, then every command as a separate field 2 entry in list
  /// order. Each command goes through the MsgCombatCommand overload, so its own header and body sit
  /// inside the outer length prefix.
  /// </summary>
  private static void Write(net.velmevel.proto.MsgCombatCommandSet obj, global::ProtoBuf.ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::net.velmevel.proto.MsgCombatCommandSet)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatCommandSet), obj.GetType());
}
    if(obj.header != null)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj.header, dest);
        Write(obj.header, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    if(obj.commands != null)
    foreach(global::net.velmevel.proto.MsgCombatCommand obj_commands in obj.commands){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj_commands, dest);
        Write(obj_commands, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}

  /// <summary>
  /// Decodes an optional set header followed by any number of commands, keeping their wire order.
  /// </summary>
  private static net.velmevel.proto.MsgCombatCommandSet Read(net.velmevel.proto.MsgCombatCommandSet obj, global::ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
          if(field == 1){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSet(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              { net.velmevel.proto.MsgCombatCommandSetHeader subitem = obj.header;
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
              net.velmevel.proto.MsgCombatCommandSetHeader result = Read(subitem, source);
              global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
              if((object)result != null) obj.header=result;
              }
              continue;
          }
          if(field == 2){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSet(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              global::System.Collections.Generic.List<global::net.velmevel.proto.MsgCombatCommand> commands = obj.commands;
              if(commands == null) commands = new global::System.Collections.Generic.List<global::net.velmevel.proto.MsgCombatCommand>();
            // The same repeated-field pattern as the battle history lists: adjacent field 2
            // entries are drained here in one pass.
            int diff_commands = source.FieldNumber;
            do
            {
                global::net.velmevel.proto.MsgCombatCommand newSub;
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // Each command is decoded into a new MsgCombatCommand and appended in the order it
                // appears on the wire.
                newSub = Read((net.velmevel.proto.MsgCombatCommand)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                commands.Add(newSub);
            } while(source.TryReadFieldHeader(diff_commands));
              continue;
          }
          if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSet(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
          source.AppendExtensionData(obj);
    }

    if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSet(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}

    return obj;
  }
  /// <summary>
  /// Optional scalars are gated by their Specified flags rather than by their values. A battleId of
  /// 0 is still written when battleIdSpecified is true, and any value is omitted when it is false.
  /// </summary>
  private static void Write(net.velmevel.proto.MsgCombatCommandSetHeader obj, global::ProtoBuf.ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::net.velmevel.proto.MsgCombatCommandSetHeader)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatCommandSetHeader), obj.GetType());
}
    if(obj.battleIdSpecified)
    {
        // The field 1 tag byte is 8 (1 << 3 | 0). WriteInt64 encodes the id as a varint, so small
        // positive ids take only a few bytes while negative ones take ten.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(obj.battleId, dest);
    }
    if(obj.modeSpecified)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Mode is written through an explicit mapping rather than a cast, so the wire numbers stay
        // fixed whatever the enum's underlying values are. For example, BATTLE_MODE_MULTI goes out
        // as tag byte 16 followed by 4.
        switch(obj.mode)
        {
            case global::net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            default:
                // An undefined BattleMode value, such as one made by casting an arbitrary integer,
                // throws here after the field 2 header has already gone to dest.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.mode);
                break;
        }
    }
    // Fields 3 and 4 need both the flag and a non-null string, so a set Specified flag alone does
    // not guarantee the field appears on the wire.
    if(obj.opponentUserIdSpecified && obj.opponentUserId != null)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(obj.opponentUserId, dest);
    }
    if(obj.sceneSpecified && obj.scene != null)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(obj.scene, dest);
    }
    // Player heroes are written as field 5 and enemy heroes as field 6 (tag bytes 42 and 50), one
    // length-prefixed BattleHero per entry.
    if(obj.playerHeroes != null)
    foreach(global::net.velmevel.proto.BattleHero obj_playerHeroes in obj.playerHeroes){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj_playerHeroes, dest);
        Write(obj_playerHeroes, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    if(obj.enemyHeroes != null)
    foreach(global::net.velmevel.proto.BattleHero obj_enemyHeroes in obj.enemyHeroes){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj_enemyHeroes, dest);
        Write(obj_enemyHeroes, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}

  /// <summary>
  /// Each recognised scalar also sets its Specified flag, so a header read from the wire and then
  /// written again carries the same optional fields.
  /// </summary>
  private static net.velmevel.proto.MsgCombatCommandSetHeader Read(net.velmevel.proto.MsgCombatCommandSetHeader obj, global::ProtoBuf.ProtoReader source)
  {
    // Holds the decoded mode until it is stored together with modeSpecified. It is only assigned
    // where a case matched, since the default branch throws.
    global::net.velmevel.proto.BattleMode newType = default(global::net.velmevel.proto.BattleMode);
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
          if(field == 1){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              // The flag is set alongside the value, so an explicit zero battleId stays distinct
              // from one that was never sent.
              obj.battleId = source.ReadInt64();
              obj.battleIdSpecified = true;
              continue;
          }
          if(field == 2){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              // Uses the same number-to-member mapping as Write: 0 to 5 become the six BattleMode
              // members, and any other value throws.
              int value = source.ReadInt32();
              switch (value)
                {
                    case 0:
                        newType = global::net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN;
                        break;
                    case 1:
                        newType = global::net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE;
                        break;
                    case 2:
                        newType = global::net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER;
                        break;
                    case 3:
                        newType = global::net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL;
                        break;
                    case 4:
                        newType = global::net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON;
                        break;
                    case 5:
                        newType = global::net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT;
                        break;
                    default:
                        source.ThrowEnumException(typeof(global::net.velmevel.proto.BattleMode), value);
                        break;
                }
              obj.mode = newType; obj.modeSpecified = true;
              continue;
          }
          if(field == 3){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              {
              string t = source.ReadString();
              if(t != null) obj.opponentUserId=t;
                  }
              // The flag is set even if ReadString yields null. Write still omits the field in
              // that case, because it also checks the string for null.
              obj.opponentUserIdSpecified = true;
              continue;
          }
          if(field == 4){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              {
              string t = source.ReadString();
              if(t != null) obj.scene=t;
                  }
              obj.sceneSpecified = true;
              continue;
          }
          if(field == 5){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              global::System.Collections.Generic.List<global::net.velmevel.proto.BattleHero> playerHeroes = obj.playerHeroes;
              if(playerHeroes == null) playerHeroes = new global::System.Collections.Generic.List<global::net.velmevel.proto.BattleHero>();
            // Adjacent field 5 entries are drained in one pass, each decoded into a new
            // BattleHero. Field 6 below follows the same pattern for enemy heroes.
            int diff_playerHeroes = source.FieldNumber;
            do
            {
                global::net.velmevel.proto.BattleHero newSub;
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                newSub = Read((net.velmevel.proto.BattleHero)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                playerHeroes.Add(newSub);
            } while(source.TryReadFieldHeader(diff_playerHeroes));
              continue;
          }
          if(field == 6){
              if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
              global::System.Collections.Generic.List<global::net.velmevel.proto.BattleHero> enemyHeroes = obj.enemyHeroes;
              if(enemyHeroes == null) enemyHeroes = new global::System.Collections.Generic.List<global::net.velmevel.proto.BattleHero>();
            int diff_enemyHeroes = source.FieldNumber;
            do
            {
                global::net.velmevel.proto.BattleHero newSub;
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                newSub = Read((net.velmevel.proto.BattleHero)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                enemyHeroes.Add(newSub);
            } while(source.TryReadFieldHeader(diff_enemyHeroes));
              continue;
          }
          if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}
          source.AppendExtensionData(obj);
    }

    if(obj == null) { obj = new global::net.velmevel.proto.MsgCombatCommandSetHeader(); global::ProtoBuf.ProtoReader.NoteObject(obj, source);}

    return obj;
  }
  /// <summary>
  /// Unlike the set header, fields 1 to 4 have no Specified check, so battleId, result, score and
  /// progress always appear even at default values. Only fields 10 to 12 are optional.
  /// </summary>
  private static void Write(net.velmevel.proto.MsgCombatEndReq obj, global::ProtoBuf.ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::net.velmevel.proto.MsgCombatEndReq)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatEndReq), obj.GetType());
}
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    // Always written, so a battleId of 0 still costs two bytes: tag 8, then 0.
    global::ProtoBuf.ProtoWriter.WriteInt64(obj.battleId, dest);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Result is mapped explicitly: COM_UNKNOWN is 0, COM_WIN 1, COM_FAIL 2 and COM_TIMEOUT 3,
        // so a win goes out as bytes 16 then 1. An undefined value throws after the field 2 header
        // has been written.
        switch(obj.result)
        {
            case global::net.velmevel.proto.CombatResult.CombatResult_Unknown:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::net.velmevel.proto.CombatResult.CombatResult_Victory:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::net.velmevel.proto.CombatResult.CombatResult_Defeat:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::net.velmevel.proto.CombatResult.CombatResult_Retreat:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                 global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.result);
                 break;
        }
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    // score goes through WriteInt32 as a plain varint, so a negative score is sign-extended and
    // takes ten bytes on the wire.
    global::ProtoBuf.ProtoWriter.WriteInt32(obj.score, dest);
    // progress is a 32-bit float with wire type Fixed32: tag byte 37 (4 << 3 | 5) followed by
    // exactly four bytes, whatever the value.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
    global::ProtoBuf.ProtoWriter.WriteSingle(obj.progress, dest);
    // Each hero status becomes its own field 10 entry with tag byte 82 (10 << 3 | 2). A null or
    // empty list writes nothing.
    if(obj.heroStatus != null)
    {
        foreach(global::net.velmevel.proto.CombatHeroStatus item in obj.heroStatus)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
        }
    }
    // teamEnergy is written only when teamEnergySpecified is set, so an energy of 0 can still be
    // sent explicitly.
    if(obj.teamEnergySpecified)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.teamEnergy, dest);
    }
    // replayData is field 12, nested and length-prefixed like the other sub-messages, and it is
    // left out when null.
    if(obj.replayData != null)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken itemToken=global::ProtoBuf.ProtoWriter.StartSubItem(obj.replayData, dest);
        Write(obj.replayData, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
    }
    // Extension data always comes last, after all known fields, so fields kept from an earlier
    // read follow this message's own fields on the wire.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
}

}
