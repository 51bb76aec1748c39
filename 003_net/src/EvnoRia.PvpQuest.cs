/*
 * Converts several protocol-buffer message types and enums to and from the wire format through
 * overloaded static Read and Write methods on one partial TypeModel class, with the overload
 * chosen by the static type of the first argument. The message readers loop over field headers
 * until the reader reports the end. They create the target object only when it is still null,
 * register it with NoteObject, and keep unknown fields as extension data. The message writers
 * reject subclasses, skip null strings and unflagged optional values, and append the kept
 * extension data, so unknown fields survive a round trip. Nested MatchRecord lists are read by
 * wrapping each item in StartSubItem and EndSubItem around a recursive Read call. Enum readers and
 * writers translate each member to and from a fixed integer and throw on any value outside that
 * table.
 */
using net.velmevel.proto;
  public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills obj from the current message and returns it, or fills a new PvpInfo if obj is null.
    /// When an instance is passed in, fields present on the wire overwrite its members and absent
    /// fields leave them untouched, so one instance can absorb several messages in turn.
    /// </summary>
    private static global::net.velmevel.proto.PvpInfo Read(global::net.velmevel.proto.PvpInfo obj, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader yields 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop. Each positive result is a field number handled below, in whatever order the
      // fields arrive on the wire.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              // The object is created lazily, on the first field actually seen, so an instance
              // supplied by the caller is never replaced. NoteObject registers the new instance
              // with the reader before any member is assigned.
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.pvpLevel = reader.ReadInt32();
              // Each scalar field sets a matching Specified flag, so a value read as 0 can be told
              // apart from a field that was never sent.
              obj.pvpLevelSpecified = true;
              break;
            }
          case 2:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.rating = reader.ReadInt32();
              obj.ratingSpecified = true;
              break;
            }
          case 3:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.aiLevel = reader.ReadInt32();
              obj.aiLevelSpecified = true;
              break;
            }
          case 4:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              // Fields 4 to 6 follow the same pattern as fields 1 to 3: a 32-bit varint plus a
              // Specified flag. Repeating a field number in one message makes the last value win.
              obj.totalAttackWins = reader.ReadInt32();
              obj.totalAttackWinsSpecified = true;
              break;
            }
          case 5:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.TotalDefendWins = reader.ReadInt32();
              obj.TotalDefendWinsSpecified = true;
              break;
            }
          case 6:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.teamPower = reader.ReadInt32();
              obj.teamPowerSpecified = true;
              break;
            }
          case 7:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var obj_list = obj.opponentUserIds;
              if (obj_list == null)
              {
                obj_list = new global::System.Collections.Generic.List<string>();
              }
                {
                  // tmpField holds the number of the header just consumed, 7 here, and the loop
                  // below accepts only that number.
                  var tmpReader = reader;
                  int tmpField = tmpReader.FieldNumber;
                  // The first string belongs to the header that was already read, so the body runs
                  // once before any test. TryReadFieldHeader then consumes the next header only if
                  // it has the same number. For example, headers 7, 7, 7, 8 give three Add calls
                  // and leave field 8 for the outer loop.
                  do
                  {
                    obj_list.Add(tmpReader.ReadString());
                  } while (tmpReader.TryReadFieldHeader(tmpField));
                }
              break;
            }
          case 8:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var obj_list = obj.attackHistory;
              if (obj_list == null)
              {
                obj_list = new global::System.Collections.Generic.List<global::net.velmevel.proto.MatchRecord>();
              }
                {
                  var tmpReader = reader;
                  int tmpField = tmpReader.FieldNumber;
                  do
                  {
                    // Each MatchRecord is a length-delimited sub-message. StartSubItem limits the
                    // reader to that item's bytes, so the nested Read sees its end as a 0 header.
                    // The token must be passed back to EndSubItem to restore the outer limit
                    // before the next header is tried.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(tmpReader);
                    // Passing a typed null selects the MatchRecord overload, and no existing
                    // record is reused for each item.
                    obj_list.Add(EvnoRia.Read((global::net.velmevel.proto.MatchRecord) null, tmpReader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, tmpReader);
                  } while (tmpReader.TryReadFieldHeader(tmpField));
                }
              break;
            }
          case 9:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var obj_list = obj.defendHistory;
              if (obj_list == null)
              {
                obj_list = new global::System.Collections.Generic.List<global::net.velmevel.proto.MatchRecord>();
              }
                {
                  var tmpReader = reader;
                  int tmpField = tmpReader.FieldNumber;
                  do
                  {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(tmpReader);
                    // Same per-item wrapping as attackHistory. Both lists use the MatchRecord
                    // reader but are filled from different field numbers, 8 and 9.
                    obj_list.Add(EvnoRia.Read((global::net.velmevel.proto.MatchRecord) null, tmpReader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, tmpReader);
                  } while (tmpReader.TryReadFieldHeader(tmpField));
                }
              break;
            }
          case 10:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              // refillTime is a 32-bit value, while the related lastRefillTime in field 11 is read
              // as 64-bit.
              obj.refillTime = reader.ReadInt32();
              obj.refillTimeSpecified = true;
              break;
            }
          case 11:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              // Field 11 is the only field here read with ReadInt64, so values outside the int
              // range are accepted for lastRefillTime.
              obj.lastRefillTime = reader.ReadInt64();
              obj.lastRefillTimeSpecified = true;
              break;
            }
          default:
          {
            if (((object) obj) == null)
            {
              global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
              global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
              obj = __newobj;
            }
            // Any unlisted field number is stored on obj as extension data instead of being
            // dropped. This requires obj to implement IExtensible, or the cast throws.
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);    // set extension data
            break;
          }
        }
      }
    // A message with no fields reaches this point with obj still null if none was supplied.
    // Creating the object here means the method never returns null.
    if (((object) obj) == null)
    {
      global::net.velmevel.proto.PvpInfo __newobj = new global::net.velmevel.proto.PvpInfo();
      global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
      obj = __newobj;
    }
    return obj;
    }
    /// <summary>
    /// Writes the entry's fields in ascending field-number order, then any extension data captured
    /// when it was read.
    /// </summary>
    private static void Write(global::net.velmevel.proto.PvpLeaderBoardEntry obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A subclass could carry members this writer does not know
      // about, so ThrowUnexpectedSubtype is raised instead of writing a partial message.
      if (((((object) obj).GetType()) != (typeof(global::net.velmevel.proto.PvpLeaderBoardEntry))))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.PvpLeaderBoardEntry), ((object) obj).GetType());
      }
      // A null string is skipped entirely, so on reading back the field is absent and the target
      // keeps its previous value. An empty string is still written as field 1 with length 0.
      if(obj.userId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(obj.userId, writer);
      }
      if(obj.name != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(obj.name, writer);
      }
      // level, rating and rank have no presence check and are written even when 0. An entry with
      // only rank set to 7 still emits fields 3, 4 and 5, with level and rating both 0.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(obj.level, writer);
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(obj.rating, writer);
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(obj.rank, writer);
      if(obj.icon != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(obj.icon, writer);
      }
      // Unknown fields stored by Read are written again after the known ones, so reading and then
      // writing an entry keeps fields this code does not recognise.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Uses the same lazy-create, merge-into-obj loop as the PvpInfo reader for the six leaderboard
    /// fields. There are no Specified flags here, so a 0 read for level, rating or rank cannot be
    /// told apart from an absent field.
    /// </summary>
    private static global::net.velmevel.proto.PvpLeaderBoardEntry Read(global::net.velmevel.proto.PvpLeaderBoardEntry obj, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var __pbn__userId = reader.ReadString();
              // The string is assigned only when the reader returns non-null, so an existing
              // userId is not cleared by a null result.
              if (__pbn__userId != null) obj.userId = __pbn__userId;
              break;
            }
          case 2:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var __pbn__name = reader.ReadString();
              if (__pbn__name != null) obj.name = __pbn__name;
              break;
            }
          case 3:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              // Integer fields are assigned directly with no flag. A later duplicate of field 3 in
              // the same message overwrites the earlier value.
              obj.level = reader.ReadInt32();
              break;
            }
          case 4:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.rating = reader.ReadInt32();
              break;
            }
          case 5:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.rank = reader.ReadInt32();
              break;
            }
          case 6:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var __pbn__icon = reader.ReadString();
              if (__pbn__icon != null) obj.icon = __pbn__icon;
              break;
            }
          default:
          {
            if (((object) obj) == null)
            {
              global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
              global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
              obj = __newobj;
            }
            // Unknown field numbers are kept so that the Write overload above can emit them again.
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);    // set extension data
            break;
          }
        }
      }
    // Guarantees a non-null result for an empty message, matching the other message readers.
    if (((object) obj) == null)
    {
      global::net.velmevel.proto.PvpLeaderBoardEntry __newobj = new global::net.velmevel.proto.PvpLeaderBoardEntry();
      global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
      obj = __newobj;
    }
    return obj;
    }
    /// <summary>
    /// Writes the enum as field 1, holding a varint with the member's listed wire number. The
    /// number comes from this table, not from a cast of the enum value, so wire compatibility
    /// depends on keeping these cases and the reader's cases in step.
    /// </summary>
    private static void Write(global::net.velmevel.proto.QuestConditionType obj, global::ProtoBuf.ProtoWriter writer)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_INVALID:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_PLAYERLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_BUILDINGUNLOCK:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_MAPUNLOCK:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_FRONTQUEST:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_MAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        default:
          // Any value outside the six listed members, such as an integer cast to the enum, is
          // rejected by ThrowEnumException instead of being written.
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Reads only the varint value, with no field header, so the caller must already have consumed
    /// the header. obj is unused and serves only to select this overload.
    /// </summary>
    private static global::net.velmevel.proto.QuestConditionType Read(global::net.velmevel.proto.QuestConditionType obj, global::ProtoBuf.ProtoReader reader)
    {
      int __pbn__value = reader.ReadInt32();
      switch (__pbn__value)
      {
        case 0: return global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_INVALID;
        case 1: return global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_PLAYERLEVEL;
        case 2: return global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_BUILDINGUNLOCK;
        case 3: return global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_MAPUNLOCK;
        case 4: return global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_FRONTQUEST;
        case 5: return global::net.velmevel.proto.QuestConditionType.QUEST_CONDITION_MAX;
        // Numbers 0 to 5 map back to members, and any other number, such as 6 or -1, throws. The
        // trailing default return only keeps every path returning a value.
        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.QuestConditionType), __pbn__value); return default(global::net.velmevel.proto.QuestConditionType);
      }
    }
    /// <summary>
    /// Writes baseId as field 1 when it is non-null, then completeTime as field 2 unconditionally,
    /// then any extension data. Subclasses are rejected, as in the other message writers.
    /// </summary>
    private static void Write(global::net.velmevel.proto.QuestHistoryNode obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (((((object) obj).GetType()) != (typeof(global::net.velmevel.proto.QuestHistoryNode))))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.QuestHistoryNode), ((object) obj).GetType());
      }
      if(obj.baseId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(obj.baseId, writer);
      }
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      // completeTime is written even when it is 0. A node with a null baseId, completeTime 0 and
      // no extension data serialises to the header byte 0x10 followed by a single 0x00.
      global::ProtoBuf.ProtoWriter.WriteInt32(obj.completeTime, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the writer above. baseId is overwritten only by a non-null string, completeTime by
    /// any value read, and unknown fields go to extension data.
    /// </summary>
    private static global::net.velmevel.proto.QuestHistoryNode Read(global::net.velmevel.proto.QuestHistoryNode obj, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.QuestHistoryNode __newobj = new global::net.velmevel.proto.QuestHistoryNode();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var __pbn__baseId = reader.ReadString();
              if (__pbn__baseId != null) obj.baseId = __pbn__baseId;
              break;
            }
          case 2:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.QuestHistoryNode __newobj = new global::net.velmevel.proto.QuestHistoryNode();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              // completeTime is read as a 32-bit varint to match the writer, and it has no
              // Specified flag.
              obj.completeTime = reader.ReadInt32();
              break;
            }
          default:
          {
            if (((object) obj) == null)
            {
              global::net.velmevel.proto.QuestHistoryNode __newobj = new global::net.velmevel.proto.QuestHistoryNode();
              global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
              obj = __newobj;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);    // set extension data
            break;
          }
        }
      }
    if (((object) obj) == null)
    {
      global::net.velmevel.proto.QuestHistoryNode __newobj = new global::net.velmevel.proto.QuestHistoryNode();
      global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
      obj = __newobj;
    }
    return obj;
    }
    /// <summary>
    /// Writes id when it is non-null, state and updateTime unconditionally, and progress only when
    /// flagged. Extension data follows.
    /// </summary>
    private static void Write(global::net.velmevel.proto.QuestNode obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (((((object) obj).GetType()) != (typeof(global::net.velmevel.proto.QuestNode))))
      {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.QuestNode), ((object) obj).GetType());
      }
      if(obj.id != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(obj.id, writer);
      }
      // The state is read into a local once, so the switch and any ThrowEnumException call see the
      // same value.
      global::net.velmevel.proto.QuestStateType oval__state__tmp = obj.state;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      switch (oval__state__tmp)
      {
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INVALID:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_LOCKED:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_UNLOCKED:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INPROGRESS:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_COMPLETE:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        // OUTDATE maps to 20, not 5. This writer never produces wire numbers 5 to 19, and the
        // matching reader rejects them.
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_OUTDATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, oval__state__tmp);
          break;
      }
      // updateTime has no presence check, so a 0 is still sent as field 3.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(obj.updateTime, writer);
      // progress is optional. It is written only when progressSpecified is true, so a progress of
      // 0 with the flag set is sent, while any value with the flag clear is omitted.
      if(obj.progressSpecified)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.progress, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Fills a QuestNode from the current message, creating it on the first field or at the end if
    /// none arrived. Each field overwrites the matching member of an existing instance.
    /// </summary>
    private static global::net.velmevel.proto.QuestNode Read(global::net.velmevel.proto.QuestNode obj, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.QuestNode __newobj = new global::net.velmevel.proto.QuestNode();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              var __pbn__id = reader.ReadString();
              if (__pbn__id != null) obj.id = __pbn__id;
              break;
            }
          case 2:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.QuestNode __newobj = new global::net.velmevel.proto.QuestNode();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              // The raw number is decoded through the same table the writer uses: 20 becomes
              // QUEST_STATE_TYPE_OUTDATE, and 5 throws. An unknown state aborts the whole read
              // instead of being kept as extension data.
              int __pbn__state__value = reader.ReadInt32();
              global::net.velmevel.proto.QuestStateType oval__state__tmp;
              switch (__pbn__state__value)
              {
                case 0: oval__state__tmp = global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INVALID; break;
                case 1: oval__state__tmp = global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_LOCKED; break;
                case 2: oval__state__tmp = global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_UNLOCKED; break;
                case 3: oval__state__tmp = global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INPROGRESS; break;
                case 4: oval__state__tmp = global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_COMPLETE; break;
                case 20: oval__state__tmp = global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_OUTDATE; break;
                default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.QuestStateType), __pbn__state__value); oval__state__tmp = default(global::net.velmevel.proto.QuestStateType); break;
              }
              obj.state = oval__state__tmp;
              break;
            }
          case 3:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.QuestNode __newobj = new global::net.velmevel.proto.QuestNode();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.updateTime = reader.ReadInt32();
              break;
            }
          case 4:
            {
              if (((object) obj) == null)
              {
                global::net.velmevel.proto.QuestNode __newobj = new global::net.velmevel.proto.QuestNode();
                global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
                obj = __newobj;
              }
              obj.progress = reader.ReadInt32();
              // Setting progressSpecified lets the writer emit field 4 again after a round trip. A
              // message without field 4 leaves the flag as it was on obj.
              obj.progressSpecified = true;
              break;
            }
          default:
          {
            if (((object) obj) == null)
            {
              global::net.velmevel.proto.QuestNode __newobj = new global::net.velmevel.proto.QuestNode();
              global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
              obj = __newobj;
            }
            // Unknown fields are kept for the writer's AppendExtensionData call.
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);    // set extension data
            break;
          }
        }
      }
    // Ensures an empty message still yields a non-null QuestNode.
    if (((object) obj) == null)
    {
      global::net.velmevel.proto.QuestNode __newobj = new global::net.velmevel.proto.QuestNode();
      global::ProtoBuf.ProtoReader.NoteObject(__newobj, reader);
      obj = __newobj;
    }
    return obj;
    }
    /// <summary>
    /// Writes the state enum on its own as field 1, using the same number table as the state field
    /// inside QuestNode, including 20 for OUTDATE.
    /// </summary>
    private static void Write(global::net.velmevel.proto.QuestStateType obj, global::ProtoBuf.ProtoWriter writer)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INVALID:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_LOCKED:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_UNLOCKED:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INPROGRESS:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_COMPLETE:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_OUTDATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Accepts 0 to 4 and 20 and throws on any other number. Like the other enum readers, it
    /// expects the field header to be consumed already.
    /// </summary>
    private static global::net.velmevel.proto.QuestStateType Read(global::net.velmevel.proto.QuestStateType obj, global::ProtoBuf.ProtoReader reader)
    {
      int __pbn__value = reader.ReadInt32();
      switch (__pbn__value)
      {
        case 0: return global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INVALID;
        case 1: return global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_LOCKED;
        case 2: return global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_UNLOCKED;
        case 3: return global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_INPROGRESS;
        case 4: return global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_COMPLETE;
        case 20: return global::net.velmevel.proto.QuestStateType.QUEST_STATE_TYPE_OUTDATE;
        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.QuestStateType), __pbn__value); return default(global::net.velmevel.proto.QuestStateType);
      }
    }
    /// <summary>
    /// Maps the five members to 0 to 4 as field 1. QUEST_TYPE_MAX is handled like any other member
    /// and written as 4.
    /// </summary>
    private static void Write(global::net.velmevel.proto.QuestType obj, global::ProtoBuf.ProtoWriter writer)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::net.velmevel.proto.QuestType.QUEST_TYPE_INVALID:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.QuestType.QUEST_TYPE_DAILY:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.QuestType.QUEST_TYPE_MISSION:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.QuestType.QUEST_TYPE_ACHIEVEMENT:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.QuestType.QUEST_TYPE_MAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Inverse of the table above. Any number outside 0 to 4, for example 5, throws instead of
    /// yielding an undefined member.
    /// </summary>
    private static global::net.velmevel.proto.QuestType Read(global::net.velmevel.proto.QuestType obj, global::ProtoBuf.ProtoReader reader)
    {
      int __pbn__value = reader.ReadInt32();
      switch (__pbn__value)
      {
        case 0: return global::net.velmevel.proto.QuestType.QUEST_TYPE_INVALID;
        case 1: return global::net.velmevel.proto.QuestType.QUEST_TYPE_DAILY;
        case 2: return global::net.velmevel.proto.QuestType.QUEST_TYPE_MISSION;
        case 3: return global::net.velmevel.proto.QuestType.QUEST_TYPE_ACHIEVEMENT;
        case 4: return global::net.velmevel.proto.QuestType.QUEST_TYPE_MAX;
        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.QuestType), __pbn__value); return default(global::net.velmevel.proto.QuestType);
      }
    }
    /// <summary>
    /// Maps the five realm members to 0 to 4. REALM_MODE_UNKNOWN is an ordinary listed member
    /// written as 0, not a fallback for unlisted values, which still throw.
    /// </summary>
    private static void Write(global::net.velmevel.proto.RealmMode obj, global::ProtoBuf.ProtoWriter writer)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::net.velmevel.proto.RealmMode.REALM_MODE_UNKNOWN:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.RealmMode.REALM_MODE_GATHER:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.RealmMode.REALM_MODE_TELEPORT:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.RealmMode.REALM_MODE_AMBUSH:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.RealmMode.REALM_MODE_ESCORT:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Inverse of the realm table. A value of 5 or more, or any negative number, throws.
    /// </summary>
    private static global::net.velmevel.proto.RealmMode Read(global::net.velmevel.proto.RealmMode obj, global::ProtoBuf.ProtoReader reader)
    {
      int __pbn__value = reader.ReadInt32();
      switch (__pbn__value)
      {
        case 0: return global::net.velmevel.proto.RealmMode.REALM_MODE_UNKNOWN;
        case 1: return global::net.velmevel.proto.RealmMode.REALM_MODE_GATHER;
        case 2: return global::net.velmevel.proto.RealmMode.REALM_MODE_TELEPORT;
        case 3: return global::net.velmevel.proto.RealmMode.REALM_MODE_AMBUSH;
        case 4: return global::net.velmevel.proto.RealmMode.REALM_MODE_ESCORT;
        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.RealmMode), __pbn__value); return default(global::net.velmevel.proto.RealmMode);
      }
    }
    /// <summary>
    /// Only three members are listed, written as 0 to 2. Any other value of the enum throws on
    /// write.
    /// </summary>
    private static void Write(global::net.velmevel.proto.ReplayMode obj, global::ProtoBuf.ProtoWriter writer)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::net.velmevel.proto.ReplayMode.RM_Invalid:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.ReplayMode.RM_HistoryReplay:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.ReplayMode.RM_InstantReplay:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Accepts 0 to 2 only. For example, 3 throws, so a peer that sends a newer mode number fails
    /// the read.
    /// </summary>
    private static global::net.velmevel.proto.ReplayMode Read(global::net.velmevel.proto.ReplayMode obj, global::ProtoBuf.ProtoReader reader)
    {
      int __pbn__value = reader.ReadInt32();
      switch (__pbn__value)
      {
        case 0: return global::net.velmevel.proto.ReplayMode.RM_Invalid;
        case 1: return global::net.velmevel.proto.ReplayMode.RM_HistoryReplay;
        case 2: return global::net.velmevel.proto.ReplayMode.RM_InstantReplay;
        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.ReplayMode), __pbn__value); return default(global::net.velmevel.proto.ReplayMode);
      }
    }
    /// <summary>
    /// Maps nine members to 0 through 8. For example, ResPvpTicket is written as 4 and ResEnd as 8.
    /// </summary>
    private static void Write(global::net.velmevel.proto.ResourceType obj, global::ProtoBuf.ProtoWriter writer)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (obj)
      {
        case global::net.velmevel.proto.ResourceType.ResNone:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResGoldCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResFoodCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResAbilityCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResPvpTicket:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResPvpCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResTocCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResAllianceCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case global::net.velmevel.proto.ResourceType.ResEnd:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
          break;
      }
    }
    /// <summary>
    /// Inverse of the resource table. A value of 9 or any negative number throws, so adding a
    /// member means updating both this switch and the writer's switch together.
    /// </summary>
    private static global::net.velmevel.proto.ResourceType Read(global::net.velmevel.proto.ResourceType obj, global::ProtoBuf.ProtoReader reader)
    {
      int __pbn__value = reader.ReadInt32();
      switch (__pbn__value)
      {
        case 0: return global::net.velmevel.proto.ResourceType.ResNone;
        case 1: return global::net.velmevel.proto.ResourceType.ResGoldCurrency;
        case 2: return global::net.velmevel.proto.ResourceType.ResFoodCurrency;
        case 3: return global::net.velmevel.proto.ResourceType.ResAbilityCurrency;
        case 4: return global::net.velmevel.proto.ResourceType.ResPvpTicket;
        case 5: return global::net.velmevel.proto.ResourceType.ResPvpCurrency;
        case 6: return global::net.velmevel.proto.ResourceType.ResTocCurrency;
        case 7: return global::net.velmevel.proto.ResourceType.ResAllianceCurrency;
        case 8: return global::net.velmevel.proto.ResourceType.ResEnd;
        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.ResourceType), __pbn__value); return default(global::net.velmevel.proto.ResourceType);
      }
    }
  }
  

