/*
 * Reads and writes protobuf wire data for building, gathering, campaign and trigger messages, and
 * for three enum types, as static Write/Read pairs on the EvnoRia type model. Each message Write
 * checks the exact runtime type and emits its fields in ascending field-number order. It then
 * replays any unknown fields kept from an earlier read. Each message Read loops over field headers
 * until the message ends and creates the object on the first field if none was passed in. It
 * stores unrecognized field numbers as extension data so a later Write can round-trip them. Each
 * enum's member list is repeated in every writer and reader switch, so a new member must be added
 * to all of them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel {
  /// <summary>
  /// Serializes one BuildingGatherInfo as fields 1 (building type), 2 and 3, all varints. Every
  /// field is written unconditionally, so zeros still appear on the wire. Example: with resCount 5
  /// and produceTime 60, the bytes after field 1 are 0x10 0x05 0x18 0x3C.
  /// </summary>
  private static void Write(global::net.velmevel.proto.BuildingGatherInfo obj, ProtoWriter writer) {
    // Compares the exact runtime type rather than assignability, so an instance of any class
    // derived from BuildingGatherInfo throws before anything is written.
    if (((object)obj.GetType()) != ((object)typeof(global::net.velmevel.proto.BuildingGatherInfo))) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.BuildingGatherInfo), obj.GetType());
    global::net.velmevel.proto.BuildingType key = obj.buildingType;
    // The header for field 1 with varint wire type is the single tag byte (1 << 3) | 0 = 0x08. It
    // is written before the switch, so an out-of-range type throws after the header is already in
    // the output.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // Each case writes the same integer the enum already holds; the switch only confines output to
    // the named members.
    switch(key) {
      case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_NONE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_CASTLE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_TREASURE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_TOC, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_SHOP, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_END:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_END, writer);
        break;
      // Any integer cast to BuildingType that matches no named member lands here, and protobuf-net
      // throws, aborting the write.
      default:
        ProtoWriter.ThrowEnumException(writer, key);
        break;
    }
    // WriteInt32 encodes negative values as ten-byte varints, so a negative resCount or
    // produceTime takes far more bytes than a small positive one.
    int key1 = obj.resCount;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(key1, writer);
    int key2 = obj.produceTime;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(key2, writer);
    // Replays unknown fields captured by Read's default branch, after the known fields, so data
    // for field numbers this model does not handle survives a read-then-write round trip.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Merges one BuildingGatherInfo from the reader into obj, or into a new instance when obj is
  /// null. Fields absent from the stream keep whatever values obj already had.
  /// </summary>
  private static global::net.velmevel.proto.BuildingGatherInfo Read(global::net.velmevel.proto.BuildingGatherInfo obj, ProtoReader reader) {
    int field;
    // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may arrive
    // in any order, and a scalar field seen twice keeps the later value.
    while((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        default:
          // The object is created at the first field of any kind and registered with the reader
          // through NoteObject, which is why every case repeats this null check.
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingGatherInfo(); ProtoReader.NoteObject(obj, reader); }
          // Stores the field's raw bytes on obj instead of skipping them; this is what lets
          // Write's AppendExtensionData emit them again.
          reader.AppendExtensionData(obj);
          break;
        case 1: {
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingGatherInfo(); ProtoReader.NoteObject(obj, reader); }
          // The raw integer is cast first and checked afterwards. A C# enum cast accepts any int,
          // so the switch below is the only range check.
          int val = reader.ReadInt32();
          global::net.velmevel.proto.BuildingType typedVal = (global::net.velmevel.proto.BuildingType)val;
          switch(typedVal)
          {
            case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
            case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
            case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
            case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
            case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
            case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
            case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
            case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
            case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
            case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
            case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
            case global::net.velmevel.proto.BuildingType.BUILDING_END:
            	obj.buildingType = typedVal;
            	break;
            // An integer outside the named members throws instead of being stored, so the whole
            // message read fails.
            default:
            	reader.ThrowEnumException(typeof(global::net.velmevel.proto.BuildingType), val);
            	break;
          }
          break;
        }
        case 2:
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingGatherInfo(); ProtoReader.NoteObject(obj, reader); }
          obj.resCount = reader.ReadInt32();
          break;
        case 3:
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingGatherInfo(); ProtoReader.NoteObject(obj, reader); }
          obj.produceTime = reader.ReadInt32();
          break;
      }
    }
    // Reached with obj still null only when the message body holds no fields, so an empty message
    // still yields a fresh default instance rather than null.
    if(obj == null) { obj = new global::net.velmevel.proto.BuildingGatherInfo(); ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Serializes BuildingInfo as field 1 (building type, with the same checks as BuildingGatherInfo)
  /// and field 2, a boolean. Both are always written, so isLock false still emits 0x10 0x00.
  /// </summary>
  private static void Write(global::net.velmevel.proto.BuildingInfo obj, ProtoWriter writer) {
    if (((object)obj.GetType()) != ((object)typeof(global::net.velmevel.proto.BuildingInfo))) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.BuildingInfo), obj.GetType());
    global::net.velmevel.proto.BuildingType key = obj.type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch(key) {
      case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_NONE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_CASTLE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_TREASURE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_TOC, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_SHOP, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE, writer);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_END:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_END, writer);
        break;
      default:
        ProtoWriter.ThrowEnumException(writer, key);
        break;
    }
    bool key1 = obj.isLock;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(key1, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Same merge loop as the BuildingGatherInfo reader: lazy creation, unknown fields kept as
  /// extension data, and enum values outside the named members throw.
  /// </summary>
  private static global::net.velmevel.proto.BuildingInfo Read(global::net.velmevel.proto.BuildingInfo obj, ProtoReader reader) {
    int field;
    while((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        default:
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingInfo(); ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        case 1: {
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingInfo(); ProtoReader.NoteObject(obj, reader); }
          int val = reader.ReadInt32();
          global::net.velmevel.proto.BuildingType typedVal = (global::net.velmevel.proto.BuildingType)val;
          switch(typedVal)
          {
            case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
            case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
            case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
            case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
            case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
            case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
            case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
            case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
            case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
            case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
            case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
            case global::net.velmevel.proto.BuildingType.BUILDING_END:
            	obj.type = typedVal;
            	break;
            default:
            	reader.ThrowEnumException(typeof(global::net.velmevel.proto.BuildingType), val);
            	break;
          }
          break;
        }
        case 2:
          if(obj == null) { obj = new global::net.velmevel.proto.BuildingInfo(); ProtoReader.NoteObject(obj, reader); }
          obj.isLock = reader.ReadBoolean();
          break;
      }
    }
    // As above, an empty message body produces a new BuildingInfo with default field values.
    if(obj == null) { obj = new global::net.velmevel.proto.BuildingInfo(); ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Writes a bare BuildingType as field 1 of a one-field wrapper, so the output is tag byte 0x08
  /// followed by the value as a varint.
  /// </summary>
  private static void Write(global::net.velmevel.proto.BuildingType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
      case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_NONE, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_CASTLE, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_TREASURE, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_TOC, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_SHOP, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE, dest);
        break;
      case global::net.velmevel.proto.BuildingType.BUILDING_END:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.BUILDING_END, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }
  /// <summary>
  /// Reads the varint at the reader's current position and reads no field header itself, so the
  /// header must already be consumed. The integer is returned as BuildingType only when it names a
  /// member.
  /// </summary>
  private static global::net.velmevel.proto.BuildingType Read(global::net.velmevel.proto.BuildingType value, ProtoReader source) {
    int val = source.ReadInt32();
    // Switching on the raw int, with each member cast to int, compares plain numbers. Every named
    // member must therefore have a distinct value, or the duplicate case labels would not build.
    switch(val)
    {
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_NONE:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_TOC:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
      case (int)global::net.velmevel.proto.BuildingType.BUILDING_END:
      	return (global::net.velmevel.proto.BuildingType)val;
      default:
      	source.ThrowEnumException(typeof(global::net.velmevel.proto.BuildingType), val);
      	break;
    }
    // Not reached, because ThrowEnumException throws for every unmatched value. The return exists
    // only because every path of a non-void C# method must return.
    return default(global::net.velmevel.proto.BuildingType);
  }
  /// <summary>
  /// Writes CampaignDifficulty as field 1 of a wrapper and accepts only the five named levels; any
  /// other value throws after the header is written.
  /// </summary>
  private static void Write(global::net.velmevel.proto.CampaignDifficulty value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyUnknown:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyUnknown, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyNormal:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyNormal, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyElite:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyElite, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyHell:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyHell, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyRaids:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyRaids, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }
  /// <summary>
  /// Mirror of the writer. The five named levels are returned unchanged, and any other integer read
  /// from the stream throws.
  /// </summary>
  private static global::net.velmevel.proto.CampaignDifficulty Read(global::net.velmevel.proto.CampaignDifficulty value, ProtoReader source) {
    int val = source.ReadInt32();
    switch(val)
    {
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyUnknown:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyNormal:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyElite:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyHell:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficultyRaids:
      	return (global::net.velmevel.proto.CampaignDifficulty)val;
      default:
      	source.ThrowEnumException(typeof(global::net.velmevel.proto.CampaignDifficulty), val);
      	break;
    }
    // Unreachable for the same reason as in the BuildingType reader.
    return default(global::net.velmevel.proto.CampaignDifficulty);
  }
  /// <summary>
  /// Serializes CampaignRecord in field order 1 to 6. name is written only when non-null, score and
  /// playCount always, the two loot lists element by element, and resetCount only when its
  /// Specified flag is set.
  /// </summary>
  private static void Write(global::net.velmevel.proto.CampaignRecord obj, ProtoWriter writer) {
    // Exact-type check as in the other message writers; derived instances throw.
    if (((object)obj.GetType()) != ((object)typeof(global::net.velmevel.proto.CampaignRecord))) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CampaignRecord), obj.GetType());
    string key = obj.name;
    // A null name writes nothing, so a reader keeps whatever name it had. An empty string, by
    // contrast, is written as 0x0A 0x00.
    if(key != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    // score and playCount are written even when zero, so they are always present on the wire.
    int key1 = obj.score;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(key1, writer);
    // Each element gets its own header, the unpacked repeated encoding. A null or empty list
    // writes no bytes, so readers cannot tell the two apart. Example: [5, 7] becomes 0x18 0x05
    // 0x18 0x07.
    List<long> list = obj.lootRecord;
    if (list != null) {
      List<long>.Enumerator en = list.GetEnumerator();
      // The list's struct enumerator walks it in index order. Changing the list during the write
      // makes MoveNext throw.
      while (en.MoveNext()) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(en.Current, writer); }
    }
    int key2 = obj.playCount;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(key2, writer);
    // raidLootRecord uses the same unpacked encoding under field 5, so [5] becomes 0x28 0x05.
    List<long> list0 = obj.raidLootRecord;
    if (list0 != null) {
      List<long>.Enumerator en0 = list0.GetEnumerator();
      while (en0.MoveNext()) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt64(en0.Current, writer); }
    }
    // resetCount is optional. With resetCountSpecified false nothing is written even if resetCount
    // is nonzero; with it true, a zero is still written as 0x30 0x00.
    if(obj.resetCountSpecified) {
      int key3 = obj.resetCount;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(key3, writer);
    }
    // Unknown fields saved during a read are appended last, after field 6.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Merges a CampaignRecord from the reader. Scalars overwrite, while loot values are added to the
  /// list obj already holds rather than replacing it, so reading into a populated object
  /// accumulates entries.
  /// </summary>
  private static global::net.velmevel.proto.CampaignRecord Read(global::net.velmevel.proto.CampaignRecord obj, ProtoReader reader) {
    int field;
    while((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        default:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        case 1:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          string name;
          // Only a non-null result replaces obj.name, so a present field never sets an existing
          // name to null.
          name = reader.ReadString();
          if(name != null) obj.name = name;
          break;
        case 2:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          obj.score = reader.ReadInt32();
          break;
        case 3:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          {
            // Starts from the list already on obj, so several occurrences of field 3, packed or
            // not, keep adding to it.
            List<long> list;
            list = obj.lootRecord;
            if (list == null) {
              list = new List<long>();
            }
            // A length-delimited wire type means the packed form: one header, a byte length, then
            // bare varints. Example: [5, 7] packed is 0x1A 0x02 0x05 0x07, and HasSubValue stops
            // after the two payload bytes.
            if (reader.WireType == WireType.String) {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                list.Add(reader.ReadInt64());
              }
              ProtoReader.EndSubItem(token, reader);
            } else {
              // Unpacked form: read this value, then continue while the very next header is again
              // field 3. TryReadFieldHeader consumes the header only on a match, so a different
              // following field is left for the outer loop.
              do {
                list.Add(reader.ReadInt64());
              } while (reader.TryReadFieldHeader(field));
            }
          }
          break;
        case 4:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          obj.playCount = reader.ReadInt32();
          break;
        case 5:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          {
            List<long> list0;
            list0 = obj.raidLootRecord;
            if (list0 == null) {
              list0 = new List<long>();
            }
            // Field 5 accepts the same two encodings as field 3: packed under tag 0x2A, or
            // unpacked under tag 0x28 per element.
            if (reader.WireType == WireType.String) {
              SubItemToken token0 = ProtoReader.StartSubItem(reader);
              while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                list0.Add(reader.ReadInt64());
              }
              ProtoReader.EndSubItem(token0, reader);
            } else {
              do {
                list0.Add(reader.ReadInt64());
              } while (reader.TryReadFieldHeader(field));
            }
          }
          break;
        case 6:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
          obj.resetCount = reader.ReadInt32();
          // Setting the flag here means a record read from the wire and written back keeps
          // emitting field 6, even when the value is zero.
          obj.resetCountSpecified = true;
          break;
      }
    }
    // An empty body yields a fresh CampaignRecord.
    if(obj == null) { obj = new global::net.velmevel.proto.CampaignRecord(); ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Serializes CampaignTriggerRecord: id as field 1 always, and time as a 64-bit varint in field 2
  /// only while timeSpecified is true.
  /// </summary>
  private static void Write(global::net.velmevel.proto.CampaignTriggerRecord obj, ProtoWriter writer) {
    if (((object)obj.GetType()) != ((object)typeof(global::net.velmevel.proto.CampaignTriggerRecord))) ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.CampaignTriggerRecord), obj.GetType());
    int key = obj.id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(key, writer);
    // Example: id 3 with timeSpecified false writes just 0x08 0x03. With it true and time 1, the
    // output continues 0x10 0x01.
    if(obj.timeSpecified) {
      long key0 = obj.time;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt64(key0, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Merges a CampaignTriggerRecord. A present field 2 sets timeSpecified; an absent one leaves
  /// both time and the flag as obj had them.
  /// </summary>
  private static global::net.velmevel.proto.CampaignTriggerRecord Read(global::net.velmevel.proto.CampaignTriggerRecord obj, ProtoReader reader) {
    int field;
    while((field = reader.ReadFieldHeader()) > 0) {
      switch(field) {
        default:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignTriggerRecord(); ProtoReader.NoteObject(obj, reader); }
          reader.AppendExtensionData(obj);
          break;
        case 1:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignTriggerRecord(); ProtoReader.NoteObject(obj, reader); }
          obj.id = reader.ReadInt32();
          break;
        case 2:
          if(obj == null) { obj = new global::net.velmevel.proto.CampaignTriggerRecord(); ProtoReader.NoteObject(obj, reader); }
          obj.time = reader.ReadInt64();
          obj.timeSpecified = true;
          break;
      }
    }
    // An empty body yields a fresh CampaignTriggerRecord.
    if(obj == null) { obj = new global::net.velmevel.proto.CampaignTriggerRecord(); ProtoReader.NoteObject(obj, reader); }
    return obj;
  }
  /// <summary>
  /// Writes ClientErrorType as field 1 of a wrapper, restricted to its seven named members.
  /// </summary>
  private static void Write(global::net.velmevel.proto.ClientErrorType value, ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_NONE:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_NONE, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_LOG:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_LOG, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_WARNING:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_WARNING, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ERROR:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ERROR, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_EXCEPTION:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_EXCEPTION, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ASSERT:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ASSERT, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_DEBUG:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_DEBUG, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }
  /// <summary>
  /// Reads a ClientErrorType value with no header of its own. An integer outside the seven members
  /// throws rather than falling back to the member called Unknow.
  /// </summary>
  private static global::net.velmevel.proto.ClientErrorType Read(global::net.velmevel.proto.ClientErrorType value, ProtoReader source) {
    int val = source.ReadInt32();
    switch(val)
    {
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_NONE:
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_LOG:
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_WARNING:
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ERROR:
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_EXCEPTION:
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ASSERT:
      case (int)global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_DEBUG:
      	return (global::net.velmevel.proto.ClientErrorType)val;
      default:
      	source.ThrowEnumException(typeof(global::net.velmevel.proto.ClientErrorType), val);
      	break;
    }
    // Unreachable, since the default branch always throws.
    return default(global::net.velmevel.proto.ClientErrorType);
  }
}
