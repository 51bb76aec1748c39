/*
 * Serializes and deserializes several message types with protobuf-net's low-level ProtoReader and
 * ProtoWriter, as static Read and Write overloads on the type model. Each Read loops over field
 * headers until the reader reports zero. It creates its target lazily on the first field and
 * registers it with NoteObject, and hands nested messages to the matching Read overload between
 * StartSubItem and EndSubItem. Each Write first rejects any subclass of its exact type, emits
 * fields in field-number order, and ends with AppendExtensionData so that unknown fields captured
 * by Read's default branch are written back. MemHeroMgr calls into the MemHero and MemBattleTeam
 * overloads, and MemHero calls into the HeroIngredient and Rune overloads.
 */
#pragma warning disable CS0612, CS0618, CS1574, CS1591, CS3021, IDE0059, IDE1006, RCS1036, RCS1057, RCS1085, RCS1192
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills obj, or a new MemHero when obj is null, from the current message; the MemHeroMgr reader
  /// passes null to get a fresh instance per element. Fields 1 to 5 and 11 are scalars, where a
  /// later occurrence overwrites an earlier one, while 6 to 8 are repeated.
  /// </summary>
  private static net.velmevel.proto.MemHero Read(net.velmevel.proto.MemHero obj, ProtoBuf.ProtoReader reader) {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop; every
    // case creates obj before touching it, so a message holding only unknown fields still yields
    // an instance.
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          string str;
          // A null string leaves the existing id untouched rather than clearing it.
          if ((str = reader.ReadString()) != null)
            obj.id = str;
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          obj.level = reader.ReadInt32();
          break;
        case 3:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          obj.colorRank = reader.ReadInt32();
          break;
        case 4:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          obj.star = reader.ReadInt32();
          break;
        case 5:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          obj.exp = reader.ReadInt32();
          break;
        case 6:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          List<net.velmevel.proto.HeroIngredient> ingredients;
          if ((ingredients = obj.ingredients) == null)
            ingredients = new System.Collections.Generic.List<net.velmevel.proto.HeroIngredient>();
          int fieldNumber1 = reader.FieldNumber;
          ProtoBuf.SubItemToken token1;
          // Repeated message field: each element is a length-delimited sub-item decoded by the
          // HeroIngredient overload. TryReadFieldHeader keeps consuming while the very next header
          // has the same field number, so three adjacent field-6 entries are read in one pass of
          // this case.
          do {
            List<net.velmevel.proto.HeroIngredient> list = ingredients;
            token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
            net.velmevel.proto.HeroIngredient heroIngredient = EvnoRia.Read((net.velmevel.proto.HeroIngredient) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
            list.Add(heroIngredient);
          }
          while (reader.TryReadFieldHeader(fieldNumber1));
          break;
        case 7:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          List<int> abilityLevels;
          if ((abilityLevels = obj.abilityLevels) == null)
            abilityLevels = new System.Collections.Generic.List<int>();
          // Field 7 accepts both encodings. A wire type other than length-delimited means one
          // varint per header, read in the loop below. WireType.String means a packed block, whose
          // varints are read until HasSubValue reports the block is exhausted.
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber2 = reader.FieldNumber;
            do {
              abilityLevels.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(fieldNumber2));
            break;
          }
          ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
          while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
            abilityLevels.Add(reader.ReadInt32());
          ProtoBuf.ProtoReader.EndSubItem(token2, reader);
          break;
        case 8:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          List<net.velmevel.proto.Rune> runes;
          if ((runes = obj.runes) == null)
            runes = new System.Collections.Generic.List<net.velmevel.proto.Rune>();
          int fieldNumber3 = reader.FieldNumber;
          ProtoBuf.SubItemToken token3;
          do {
            List<net.velmevel.proto.Rune> list = runes;
            token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Same adjacent-header pattern as field 6, decoding each Rune sub-item with its own
            // overload.
            net.velmevel.proto.Rune rune = EvnoRia.Read((net.velmevel.proto.Rune) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token3, reader);
            list.Add(rune);
          }
          while (reader.TryReadFieldHeader(fieldNumber3));
          break;
        case 10:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          int stateValue = reader.ReadInt32();
          // Maps the wire integer to HeroState, for example 2 becomes HERO_STATE_READY; any value
          // outside 0 to 3 throws through ThrowEnumException. The continue statements resume the
          // outer field loop, so they act as the break of the outer switch.
          switch (stateValue) {
            case 0:
              obj.state = net.velmevel.proto.HeroState.HERO_STATE_NONE;
              continue;
            case 1:
              obj.state = net.velmevel.proto.HeroState.HERO_STATE_STATUE;
              continue;
            case 2:
              obj.state = net.velmevel.proto.HeroState.HERO_STATE_READY;
              continue;
            case 3:
              obj.state = net.velmevel.proto.HeroState.HERO_STATE_INACTIVE;
              continue;
            default:
              reader.ThrowEnumException(typeof (net.velmevel.proto.HeroState), stateValue);
              continue;
          }
        case 11:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          obj.power = reader.ReadInt32();
          break;
        // Field numbers without a case, including 9, are kept as extension data so that Write can
        // reproduce them instead of dropping them.
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHero(), reader);
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }

    // An empty message never enters a case, so the instance is created here; the method therefore
    // never returns null.
    if (obj == null) {
      net.velmevel.proto.MemHero obj1;
      ProtoBuf.ProtoReader.NoteObject(obj1 = new net.velmevel.proto.MemHero(), reader);
      obj = obj1;
    }
    return obj;
  }
  
  private static void Write(net.velmevel.proto.MemHeroMgr obj, ProtoBuf.ProtoWriter writer) {
    // Exact type check: a subclass instance throws because this writer only knows the MemHeroMgr
    // field layout.
    if (obj.GetType() != typeof (net.velmevel.proto.MemHeroMgr))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.MemHeroMgr), obj.GetType());
    List<net.velmevel.proto.MemHero> heroList = obj.heroList;
    if (heroList != null)
      foreach (net.velmevel.proto.MemHero instance in heroList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) instance, writer);
        EvnoRia.Write(instance, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    List<net.velmevel.proto.MemBattleTeam> teamList = obj.teamList;
    if (teamList != null)
      foreach (net.velmevel.proto.MemBattleTeam instance in teamList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) instance, writer);
        EvnoRia.Write(instance, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    // Called last, so unknown fields kept by Read follow the known ones in the output.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }
  
  /// <summary>
  /// Counterpart of the writer above: field-1 entries go to the MemHero reader and field-2 entries
  /// to the MemBattleTeam reader, each inside its own sub-item token.
  /// </summary>
  private static net.velmevel.proto.MemHeroMgr Read(net.velmevel.proto.MemHeroMgr obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHeroMgr(), reader);
          List<net.velmevel.proto.MemHero> heroList;
          if ((heroList = obj.heroList) == null)
            heroList = new System.Collections.Generic.List<net.velmevel.proto.MemHero>();
          int fieldNumber1 = reader.FieldNumber;
          ProtoBuf.SubItemToken token1;
          do {
            List<net.velmevel.proto.MemHero> list = heroList;
            token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
            net.velmevel.proto.MemHero memHero = EvnoRia.Read((net.velmevel.proto.MemHero) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
            list.Add(memHero);
          }
          while (reader.TryReadFieldHeader(fieldNumber1));
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHeroMgr(), reader);
          List<net.velmevel.proto.MemBattleTeam> teamList;
          if ((teamList = obj.teamList) == null)
            teamList = new System.Collections.Generic.List<net.velmevel.proto.MemBattleTeam>();
          int fieldNumber2 = reader.FieldNumber;
          ProtoBuf.SubItemToken token2;
          do {
            List<net.velmevel.proto.MemBattleTeam> list = teamList;
            token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
            net.velmevel.proto.MemBattleTeam memBattleTeam = EvnoRia.Read((net.velmevel.proto.MemBattleTeam) null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token2, reader);
            list.Add(memBattleTeam);
          }
          while (reader.TryReadFieldHeader(fieldNumber2));
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MemHeroMgr(), reader);
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }

    if (obj == null) {
      net.velmevel.proto.MemHeroMgr obj1;
      ProtoBuf.ProtoReader.NoteObject(obj1 = new net.velmevel.proto.MemHeroMgr(), reader);
      obj = obj1;
    }
    return obj;
  }
  
  private static void Write(net.velmevel.proto.MenArmoryItem obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof (net.velmevel.proto.MenArmoryItem))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.MenArmoryItem), obj.GetType());
    string itemId = obj.itemID;
    // A null itemID omits field 1 entirely; on reading, an absent field 1 leaves itemID as the
    // constructor set it.
    if (itemId != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(itemId, writer);
    }
    // rating has no presence check, so field 2 is written even when it is 0.
    int rating = obj.rating;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(rating, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }
  
  /// <summary>
  /// Field 1 overwrites itemID only with a non-null string; field 2 overwrites rating on every
  /// occurrence, so the last one on the wire wins.
  /// </summary>
  private static net.velmevel.proto.MenArmoryItem Read(net.velmevel.proto.MenArmoryItem obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MenArmoryItem(), reader);
          string str;
          if ((str = reader.ReadString()) != null)
            obj.itemID = str;
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MenArmoryItem(), reader);
          obj.rating = reader.ReadInt32();
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MenArmoryItem(), reader);
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }

    if (obj == null) {
      net.velmevel.proto.MenArmoryItem obj1;
      ProtoBuf.ProtoReader.NoteObject(obj1 = new net.velmevel.proto.MenArmoryItem(), reader);
      obj = obj1;
    }
    return obj;
  }
  
  private static void Write(net.velmevel.proto.MenUnitEquipInfo obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof (net.velmevel.proto.MenUnitEquipInfo))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.MenUnitEquipInfo), obj.GetType());
    List<string> armoryItemId = obj.armoryItemID;
    if (armoryItemId != null)
      foreach (string str in armoryItemId) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(str, writer);
      }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }
  
  /// <summary>
  /// Reads the repeated string field written above, one string per field-1 header.
  /// </summary>
  private static net.velmevel.proto.MenUnitEquipInfo Read(net.velmevel.proto.MenUnitEquipInfo obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MenUnitEquipInfo(), reader);
          List<string> armoryItemId;
          if ((armoryItemId = obj.armoryItemID) == null)
            armoryItemId = new System.Collections.Generic.List<string>();
          int fieldNumber = reader.FieldNumber;
          // Collects adjacent field-1 strings in one pass; a later, non-adjacent run of field 1
          // re-enters this case.
          do {
            armoryItemId.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MenUnitEquipInfo(), reader);
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }

    if (obj == null) {
      net.velmevel.proto.MenUnitEquipInfo obj1;
      ProtoBuf.ProtoReader.NoteObject(obj1 = new net.velmevel.proto.MenUnitEquipInfo(), reader);
      obj = obj1;
    }
    return obj;
  }
  
  private static void Write(net.velmevel.proto.MessageAsset obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof (net.velmevel.proto.MessageAsset))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.MessageAsset), obj.GetType());
    string version = obj.version;
    if (version != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(version, writer);
    }
    // info is emitted only when infoSpecified is set and the value is non-null; if either
    // condition fails, field 2 is omitted.
    if (obj.infoSpecified) {
      string info = obj.info;
      if (info != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(info, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }
  
  private static net.velmevel.proto.MessageAsset Read(net.velmevel.proto.MessageAsset obj, ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MessageAsset(), reader);
          string str1;
          if ((str1 = reader.ReadString()) != null)
            obj.version = str1;
          break;
        case 2:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MessageAsset(), reader);
          string str2;
          if ((str2 = reader.ReadString()) != null)
            obj.info = str2;
          // Presence is recorded whenever field 2 appears on the wire, even if ReadString yielded
          // null, which sets the flag that the writer above checks.
          obj.infoSpecified = true;
          break;
        default:
          if (obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.MessageAsset(), reader);
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          break;
      }

    if (obj == null) {
      net.velmevel.proto.MessageAsset obj1;
      ProtoBuf.ProtoReader.NoteObject(obj1 = new net.velmevel.proto.MessageAsset(), reader);
      obj = obj1;
    }
    return obj;
  }
}
