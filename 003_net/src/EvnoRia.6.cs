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
    ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
    // Each case writes the same integer the enum already holds; the switch only confines output to
    // the named members.
    switch(key) {
      case global::net.velmevel.proto.BuildingType.Empty:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Empty, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Castle:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Castle, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Lumber:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Lumber, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Barrack:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Barrack, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Bank:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Bank, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Iron:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Iron, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Apothecary:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Apothecary, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Farm:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Farm, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Barracks:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Barracks, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Tower:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Tower, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Cave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Cave, writer);
        break;
      case global::net.velmevel.proto.BuildingType.RockCave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.RockCave, writer);
        break;
      case global::net.velmevel.proto.BuildingType.IceCave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.IceCave, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Pyramid:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Pyramid, writer);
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
    ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
    ProtoWriter.WriteInt32(key1, writer);
    int key2 = obj.produceTime;
    ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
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
            case global::net.velmevel.proto.BuildingType.Empty:
            case global::net.velmevel.proto.BuildingType.Castle:
            case global::net.velmevel.proto.BuildingType.Lumber:
            case global::net.velmevel.proto.BuildingType.Barrack:
            case global::net.velmevel.proto.BuildingType.Bank:
            case global::net.velmevel.proto.BuildingType.Iron:
            case global::net.velmevel.proto.BuildingType.Apothecary:
            case global::net.velmevel.proto.BuildingType.Farm:
            case global::net.velmevel.proto.BuildingType.Barracks:
            case global::net.velmevel.proto.BuildingType.Tower:
            case global::net.velmevel.proto.BuildingType.Cave:
            case global::net.velmevel.proto.BuildingType.RockCave:
            case global::net.velmevel.proto.BuildingType.IceCave:
            case global::net.velmevel.proto.BuildingType.Pyramid:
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
    ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
    switch(key) {
      case global::net.velmevel.proto.BuildingType.Empty:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Empty, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Castle:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Castle, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Lumber:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Lumber, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Barrack:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Barrack, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Bank:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Bank, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Iron:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Iron, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Apothecary:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Apothecary, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Farm:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Farm, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Barracks:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Barracks, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Tower:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Tower, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Cave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Cave, writer);
        break;
      case global::net.velmevel.proto.BuildingType.RockCave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.RockCave, writer);
        break;
      case global::net.velmevel.proto.BuildingType.IceCave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.IceCave, writer);
        break;
      case global::net.velmevel.proto.BuildingType.Pyramid:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Pyramid, writer);
        break;
      default:
        ProtoWriter.ThrowEnumException(writer, key);
        break;
    }
    bool key1 = obj.isLock;
    ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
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
            case global::net.velmevel.proto.BuildingType.Empty:
            case global::net.velmevel.proto.BuildingType.Castle:
            case global::net.velmevel.proto.BuildingType.Lumber:
            case global::net.velmevel.proto.BuildingType.Barrack:
            case global::net.velmevel.proto.BuildingType.Bank:
            case global::net.velmevel.proto.BuildingType.Iron:
            case global::net.velmevel.proto.BuildingType.Apothecary:
            case global::net.velmevel.proto.BuildingType.Farm:
            case global::net.velmevel.proto.BuildingType.Barracks:
            case global::net.velmevel.proto.BuildingType.Tower:
            case global::net.velmevel.proto.BuildingType.Cave:
            case global::net.velmevel.proto.BuildingType.RockCave:
            case global::net.velmevel.proto.BuildingType.IceCave:
            case global::net.velmevel.proto.BuildingType.Pyramid:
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
    ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
    switch(value) {
      case global::net.velmevel.proto.BuildingType.Empty:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Empty, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Castle:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Castle, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Lumber:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Lumber, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Barrack:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Barrack, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Bank:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Bank, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Iron:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Iron, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Apothecary:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Apothecary, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Farm:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Farm, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Barracks:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Barracks, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Tower:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Tower, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Cave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Cave, dest);
        break;
      case global::net.velmevel.proto.BuildingType.RockCave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.RockCave, dest);
        break;
      case global::net.velmevel.proto.BuildingType.IceCave:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.IceCave, dest);
        break;
      case global::net.velmevel.proto.BuildingType.Pyramid:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.BuildingType.Pyramid, dest);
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
      case (int)global::net.velmevel.proto.BuildingType.Empty:
      case (int)global::net.velmevel.proto.BuildingType.Castle:
      case (int)global::net.velmevel.proto.BuildingType.Lumber:
      case (int)global::net.velmevel.proto.BuildingType.Barrack:
      case (int)global::net.velmevel.proto.BuildingType.Bank:
      case (int)global::net.velmevel.proto.BuildingType.Iron:
      case (int)global::net.velmevel.proto.BuildingType.Apothecary:
      case (int)global::net.velmevel.proto.BuildingType.Farm:
      case (int)global::net.velmevel.proto.BuildingType.Barracks:
      case (int)global::net.velmevel.proto.BuildingType.Tower:
      case (int)global::net.velmevel.proto.BuildingType.Cave:
      case (int)global::net.velmevel.proto.BuildingType.RockCave:
      case (int)global::net.velmevel.proto.BuildingType.IceCave:
      case (int)global::net.velmevel.proto.BuildingType.Pyramid:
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
    ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
    switch(value) {
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_I:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_I, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_II:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_II, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_III:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_III, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_IV:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_IV, dest);
        break;
      case global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_V:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_V, dest);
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
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_I:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_II:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_III:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_IV:
      case (int)global::net.velmevel.proto.CampaignDifficulty.CampaignDifficulty_V:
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
    ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
    ProtoWriter.WriteInt32(key1, writer);
    // Each element gets its own header, the unpacked repeated encoding. A null or empty list
    // writes no bytes, so readers cannot tell the two apart. Example: [5, 7] becomes 0x18 0x05
    // 0x18 0x07.
    List<long> list = obj.lootRecord;
    if (list != null) {
      List<long>.Enumerator en = list.GetEnumerator();
      // The list's struct enumerator walks it in index order. Changing the list during the write
      // makes MoveNext throw.
      while (en.MoveNext()) { ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer); ProtoWriter.WriteInt64((long)en.Current, writer); }
    }
    int key2 = obj.playCount;
    ProtoWriter.WriteFieldHeader(4, WireType.Varint, writer);
    ProtoWriter.WriteInt32(key2, writer);
    // raidLootRecord uses the same unpacked encoding under field 5, so [5] becomes 0x28 0x05.
    List<long> list0 = obj.raidLootRecord;
    if (list0 != null) {
      List<long>.Enumerator en0 = list0.GetEnumerator();
      while (en0.MoveNext()) { ProtoWriter.WriteFieldHeader(5, WireType.Varint, writer); ProtoWriter.WriteInt64((long)en0.Current, writer); }
    }
    // resetCount is optional. With resetCountSpecified false nothing is written even if resetCount
    // is nonzero; with it true, a zero is still written as 0x30 0x00.
    if(obj.resetCountSpecified) {
      int key3 = obj.resetCount;
      ProtoWriter.WriteFieldHeader(6, WireType.Varint, writer);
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
              while(ProtoReader.HasSubValue(WireType.Varint, reader)) {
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
              while(ProtoReader.HasSubValue(WireType.Varint, reader)) {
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
    ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
    ProtoWriter.WriteInt32(key, writer);
    // Example: id 3 with timeSpecified false writes just 0x08 0x03. With it true and time 1, the
    // output continues 0x10 0x01.
    if(obj.timeSpecified) {
      long key0 = obj.time;
      ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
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
    ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
    switch(value) {
      case global::net.velmevel.proto.ClientErrorType.Unknow:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Unknow, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.Unity:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Unity, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.Native:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Native, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.Fabric:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Fabric, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.Apm:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Apm, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.Crc:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Crc, dest);
        break;
      case global::net.velmevel.proto.ClientErrorType.Sqlite:
        ProtoWriter.WriteInt32((int)global::net.velmevel.proto.ClientErrorType.Sqlite, dest);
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
      case (int)global::net.velmevel.proto.ClientErrorType.Unknow:
      case (int)global::net.velmevel.proto.ClientErrorType.Unity:
      case (int)global::net.velmevel.proto.ClientErrorType.Native:
      case (int)global::net.velmevel.proto.ClientErrorType.Fabric:
      case (int)global::net.velmevel.proto.ClientErrorType.Apm:
      case (int)global::net.velmevel.proto.ClientErrorType.Crc:
      case (int)global::net.velmevel.proto.ClientErrorType.Sqlite:
      	return (global::net.velmevel.proto.ClientErrorType)val;
      default:
      	source.ThrowEnumException(typeof(global::net.velmevel.proto.ClientErrorType), val);
      	break;
    }
    // Unreachable, since the default branch always throws.
    return default(global::net.velmevel.proto.ClientErrorType);
  }
}
