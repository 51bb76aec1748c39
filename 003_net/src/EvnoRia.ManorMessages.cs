/*
 * Serializes and deserializes the manor building, enter and gather messages in the
 * protocol-buffers wire format, using protobuf-net's ProtoWriter and ProtoReader, as paired static
 * Write and Read overloads on the EvnoRia type model. Each Write rejects subclasses, emits its
 * fields in ascending field-number order and ends by appending any kept unknown fields. Each Read
 * loops over field headers, creates its target object only when needed, and stores unrecognized
 * fields as extension data. BuildingType values cross the wire through explicit switches that map
 * the fourteen members to 0 through 13 in both directions. Nested BuildingInfo and Store items go
 * to their own Write and Read overloads inside length-delimited sub-items.
 */
using net.velmevel.proto;
  public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Writes the single type field and then the extension data. obj must be non-null, because
    /// calling GetType on a null reference throws before any output is produced.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgManorBuildCancelRsp obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A derived instance could carry fields this method never
      // writes, so ThrowUnexpectedSubtype stops it before any bytes go out.
      if (((object) obj).GetType() != typeof (global::net.velmevel.proto.MsgManorBuildCancelRsp))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.velmevel.proto.MsgManorBuildCancelRsp), ((object) obj).GetType());
      global::net.velmevel.proto.BuildingType buildingType = obj.type;
      // Field 1 is written on every call, even for BUILDING_NONE, so the receiver always sees a
      // type. With the Variant wire type the tag byte is (1 << 3) | 0 = 0x08.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // Maps each member by name to a fixed wire number instead of casting, so the encoding does
      // not depend on the enum's own numeric values. For example, BUILDING_GEMMINE goes out as 3,
      // giving the bytes 0x08 0x03.
      switch (buildingType)
      {
        case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_END:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        // A value cast into BuildingType outside these fourteen members has no wire number. It
        // raises an exception instead of writing an arbitrary integer.
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) buildingType);
          break;
      }
      // Unknown fields captured by an earlier Read are re-emitted after the known ones. A message
      // passed through therefore keeps data this model does not understand.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 at the end of the message or sub-item. When obj
    /// is passed in non-null, decoded values are written onto that instance instead of a new one.
    /// </summary>
    private static global::net.velmevel.proto.MsgManorBuildCancelRsp Read(
      global::net.velmevel.proto.MsgManorBuildCancelRsp obj,
      global::ProtoBuf.ProtoReader reader)
    {
      // Holds the decoded enum between the switch and the assignment. It is reassigned on every
      // field 1, so if the field appears twice, only the last occurrence ends up in obj.type.
      global::net.velmevel.proto.BuildingType buildingType = default (global::net.velmevel.proto.BuildingType);
      while (reader.ReadFieldHeader() > 0)
      {
        switch (reader.FieldNumber)
        {
          case 1:
            // The instance is created on the first field that needs it and registered with the
            // reader through NoteObject. This happens before the value is decoded, so the object
            // exists even if decoding then throws.
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCancelRsp()), reader);
            int typeValue = reader.ReadInt32();
            // Inverse of the Write mapping: 0 through 13 become the fourteen members in the same
            // order, so a value written as 3 comes back as BUILDING_GEMMINE.
            switch (typeValue)
            {
              case 0:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_NONE;
                break;
              case 1:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_CASTLE;
                break;
              case 2:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE;
                break;
              case 3:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE;
                break;
              case 4:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_TREASURE;
                break;
              case 5:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER;
                break;
              case 6:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD;
                break;
              case 7:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_TOC;
                break;
              case 8:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON;
                break;
              case 9:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA;
                break;
              case 10:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS;
                break;
              case 11:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_SHOP;
                break;
              case 12:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE;
                break;
              case 13:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_END;
                break;
              // Any other number, such as 14 or a negative value, raises an exception. The message
              // is rejected rather than holding an undefined enum value.
              default:
                reader.ThrowEnumException(typeof (global::net.velmevel.proto.BuildingType), typeValue);
                break;
            }
            obj.type = buildingType;
            continue;
          // Fields with numbers this model does not know are kept on obj as extension data instead
          // of being dropped. This lets the matching Write emit them again.
          default:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCancelRsp()), reader);
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      // An empty payload never enters the loop, so this still returns a fresh default instance
      // rather than null.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCancelRsp()), reader);
      return obj;
    }

    /// <summary>
    /// Uses the same field 1 layout as the cancel response, plus an optional field 2 that is
    /// written only when its Specified flag is set.
    /// </summary>
    private static void Write(
      global::net.velmevel.proto.MsgManorBuildCompleteReq obj,
      global::ProtoBuf.ProtoWriter writer)
    {
      if (((object) obj).GetType() != typeof (global::net.velmevel.proto.MsgManorBuildCompleteReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.velmevel.proto.MsgManorBuildCompleteReq), ((object) obj).GetType());
      global::net.velmevel.proto.BuildingType buildingType = obj.type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (buildingType)
      {
        case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_END:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) buildingType);
          break;
      }
      // The gemCurrencySpecified flag, not the value, decides whether field 2 is present. A set
      // flag with gemCurrency 0 still writes tag 0x10 and value 0x00; a clear flag writes nothing
      // even when gemCurrency is non-zero.
      if (obj.gemCurrencySpecified)
      {
        int gemCurrency = obj.gemCurrency;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // Written as a plain varint: 150 becomes 0x96 0x01. A negative amount takes ten bytes,
        // because int32 varints are sign-extended to 64 bits.
        global::ProtoBuf.ProtoWriter.WriteInt32(gemCurrency, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes the type the same way as the cancel response, and also restores the optional gem
    /// amount together with its presence flag.
    /// </summary>
    private static global::net.velmevel.proto.MsgManorBuildCompleteReq Read(
      global::net.velmevel.proto.MsgManorBuildCompleteReq obj,
      global::ProtoBuf.ProtoReader reader)
    {
      global::net.velmevel.proto.BuildingType buildingType = default (global::net.velmevel.proto.BuildingType);
      while (reader.ReadFieldHeader() > 0)
      {
        switch (reader.FieldNumber)
        {
          case 1:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCompleteReq()), reader);
            int typeValue = reader.ReadInt32();
            switch (typeValue)
            {
              case 0:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_NONE;
                break;
              case 1:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_CASTLE;
                break;
              case 2:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE;
                break;
              case 3:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE;
                break;
              case 4:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_TREASURE;
                break;
              case 5:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER;
                break;
              case 6:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD;
                break;
              case 7:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_TOC;
                break;
              case 8:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON;
                break;
              case 9:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA;
                break;
              case 10:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS;
                break;
              case 11:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_SHOP;
                break;
              case 12:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE;
                break;
              case 13:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_END;
                break;
              default:
                reader.ThrowEnumException(typeof (global::net.velmevel.proto.BuildingType), typeValue);
                break;
            }
            obj.type = buildingType;
            continue;
          // Setting gemCurrencySpecified together with the value lets presence survive a round
          // trip. A message read with field 2 writes it back; a message read without field 2
          // leaves the flag untouched.
          case 2:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCompleteReq()), reader);
            int gemCurrency = reader.ReadInt32();
            obj.gemCurrency = gemCurrency;
            obj.gemCurrencySpecified = true;
            continue;
          default:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCompleteReq()), reader);
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildCompleteReq()), reader);
      return obj;
    }

    /// <summary>
    /// Writes each BuildingInfo in obj.buildings as its own field 1 entry, so the list becomes a
    /// repeated field with one length-delimited record per element and no count prefix. A null list
    /// and an empty list both produce no field 1 at all.
    /// </summary>
    private static void Write(
      global::net.velmevel.proto.MsgManorBuildingInfoNty obj,
      global::ProtoBuf.ProtoWriter writer)
    {
      if (((object) obj).GetType() != typeof (global::net.velmevel.proto.MsgManorBuildingInfoNty))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.velmevel.proto.MsgManorBuildingInfoNty), ((object) obj).GetType());
      if (obj.buildings != null)
      {
        foreach (global::net.velmevel.proto.BuildingInfo building in obj.buildings)
        {
          // WireType.String marks a length-delimited payload. With field 1 the tag byte is (1 <<
          // 3) | 2 = 0x0A.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          // StartSubItem and EndSubItem bracket the nested write so the writer can record the byte
          // length of the BuildingInfo once its content is known. Each StartSubItem must be closed
          // by EndSubItem with the returned token.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) building, writer);
          // Resolves to the BuildingInfo overload of Write, which emits that record's own fields
          // inside the sub-item.
          EvnoRia.Write(building, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Collects the repeated field 1 records into a list of BuildingInfo and keeps any other field
    /// as extension data.
    /// </summary>
    private static global::net.velmevel.proto.MsgManorBuildingInfoNty Read(
      global::net.velmevel.proto.MsgManorBuildingInfoNty obj,
      global::ProtoBuf.ProtoReader reader)
    {
      while (reader.ReadFieldHeader() > 0)
      {
        switch (reader.FieldNumber)
        {
          case 1:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildingInfoNty()), reader);
            // Decoded items are appended to the list read from obj.buildings. When that list is
            // null, a freshly created list is used in its place.
            global::System.Collections.Generic.List<global::net.velmevel.proto.BuildingInfo> buildings = obj.buildings;
            if (buildings == null)
              buildings = new global::System.Collections.Generic.List<global::net.velmevel.proto.BuildingInfo>();
            // Keeps the field number so the inner loop can go on consuming adjacent entries of the
            // same repeated field.
            int fieldNumber = reader.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<global::net.velmevel.proto.BuildingInfo> buildingList = buildings;
              // Each entry is a length-delimited sub-item. StartSubItem limits the nested Read to
              // that entry's bytes, and EndSubItem closes that limit before the next header is
              // read.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // Passes null rather than an existing item, so no earlier record is handed in to be
              // merged with this entry.
              global::net.velmevel.proto.BuildingInfo buildingInfo = EvnoRia.Read((global::net.velmevel.proto.BuildingInfo) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              buildingList.Add(buildingInfo);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          default:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildingInfoNty()), reader);
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildingInfoNty()), reader);
      return obj;
    }

    /// <summary>
    /// Writes type, rating and startTime in that order on every call, so all three fields appear on
    /// the wire even when rating or startTime is 0.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgManorBuildReq obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (((object) obj).GetType() != typeof (global::net.velmevel.proto.MsgManorBuildReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.velmevel.proto.MsgManorBuildReq), ((object) obj).GetType());
      global::net.velmevel.proto.BuildingType buildingType = obj.type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (buildingType)
      {
        case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          break;
        case global::net.velmevel.proto.BuildingType.BUILDING_END:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) buildingType);
          break;
      }
      int rating = obj.rating;
      // Field 2 uses tag 0x10, so a rating of 5 encodes as 0x10 0x05.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(rating, writer);
      int startTime = obj.startTime;
      // Field 3 uses tag 0x18. A startTime of 0 still costs the two bytes 0x18 0x00, because this
      // field has no presence flag.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(startTime, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes the three scalar fields in whatever order they arrive. A field missing from the
    /// payload leaves that property with the value the instance already had.
    /// </summary>
    private static global::net.velmevel.proto.MsgManorBuildReq Read(
      global::net.velmevel.proto.MsgManorBuildReq obj,
      global::ProtoBuf.ProtoReader reader)
    {
      global::net.velmevel.proto.BuildingType buildingType = default (global::net.velmevel.proto.BuildingType);
      while (reader.ReadFieldHeader() > 0)
      {
        switch (reader.FieldNumber)
        {
          case 1:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildReq()), reader);
            int typeValue = reader.ReadInt32();
            switch (typeValue)
            {
              case 0:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_NONE;
                break;
              case 1:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_CASTLE;
                break;
              case 2:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE;
                break;
              case 3:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE;
                break;
              case 4:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_TREASURE;
                break;
              case 5:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER;
                break;
              case 6:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD;
                break;
              case 7:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_TOC;
                break;
              case 8:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON;
                break;
              case 9:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA;
                break;
              case 10:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS;
                break;
              case 11:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_SHOP;
                break;
              case 12:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE;
                break;
              case 13:
                buildingType = global::net.velmevel.proto.BuildingType.BUILDING_END;
                break;
              default:
                reader.ThrowEnumException(typeof (global::net.velmevel.proto.BuildingType), typeValue);
                break;
            }
            obj.type = buildingType;
            continue;
          case 2:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildReq()), reader);
            // Read as a varint int32 and stored as is, including 0 and negative values, with no
            // range check.
            int rating = reader.ReadInt32();
            obj.rating = rating;
            continue;
          case 3:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildReq()), reader);
            int startTime = reader.ReadInt32();
            obj.startTime = startTime;
            continue;
          default:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildReq()), reader);
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorBuildReq()), reader);
      return obj;
    }

    /// <summary>
    /// Emits two separate repeated message fields: buildings as field 1 and timeMerchant as field
    /// 2, with each element in its own length-delimited sub-item.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgManorEnterRsp obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (((object) obj).GetType() != typeof (global::net.velmevel.proto.MsgManorEnterRsp))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.velmevel.proto.MsgManorEnterRsp), ((object) obj).GetType());
      if (obj.buildings != null)
      {
        foreach (global::net.velmevel.proto.BuildingInfo building in obj.buildings)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) building, writer);
          EvnoRia.Write(building, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Null and empty timeMerchant lists both write nothing for field 2. The tag for a
      // length-delimited field 2 item is 0x12.
      if (obj.timeMerchant != null)
      {
        foreach (global::net.velmevel.proto.Store store in obj.timeMerchant)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) store, writer);
          // Resolves to the Store overload of Write, nested the same way as the building records
          // above.
          EvnoRia.Write(store, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads both repeated fields. Each case loops only over adjacent entries of its own number, so
    /// buildings and stores may arrive interleaved and are still appended to the matching list.
    /// </summary>
    private static global::net.velmevel.proto.MsgManorEnterRsp Read(
      global::net.velmevel.proto.MsgManorEnterRsp obj,
      global::ProtoBuf.ProtoReader reader)
    {
      while (reader.ReadFieldHeader() > 0)
      {
        switch (reader.FieldNumber)
        {
          case 1:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorEnterRsp()), reader);
            global::System.Collections.Generic.List<global::net.velmevel.proto.BuildingInfo> buildings = obj.buildings;
            if (buildings == null)
              buildings = new global::System.Collections.Generic.List<global::net.velmevel.proto.BuildingInfo>();
            int fieldNumber1 = reader.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<global::net.velmevel.proto.BuildingInfo> buildingList = buildings;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              global::net.velmevel.proto.BuildingInfo buildingInfo = EvnoRia.Read((global::net.velmevel.proto.BuildingInfo) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              buildingList.Add(buildingInfo);
            }
            while (reader.TryReadFieldHeader(fieldNumber1));
            continue;
          case 2:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorEnterRsp()), reader);
            // Store entries are appended to the list taken from obj.timeMerchant, or to a freshly
            // created list when that is null.
            global::System.Collections.Generic.List<global::net.velmevel.proto.Store> merchants = obj.timeMerchant;
            if (merchants == null)
              merchants = new global::System.Collections.Generic.List<global::net.velmevel.proto.Store>();
            int fieldNumber2 = reader.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<global::net.velmevel.proto.Store> storeList = merchants;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // Passes null for each store entry, as for buildings, so no existing Store is handed
              // in to be merged with the decoded one.
              global::net.velmevel.proto.Store store = EvnoRia.Read((global::net.velmevel.proto.Store) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              storeList.Add(store);
            }
            while (reader.TryReadFieldHeader(fieldNumber2));
            continue;
          default:
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorEnterRsp()), reader);
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::net.velmevel.proto.MsgManorEnterRsp()), reader);
      return obj;
    }

    /// <summary>
    /// Writes obj.buildingType as an unpacked repeated enum: every element gets its own field 1 tag
    /// followed by its mapped number. For example, the list [BUILDING_CASTLE, BUILDING_SHOP]
    /// becomes 0x08 0x01 0x08 0x0B.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgManorGatherReq obj, global::ProtoBuf.ProtoWriter writer)
    {
      if (((object) obj).GetType() != typeof (global::net.velmevel.proto.MsgManorGatherReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.velmevel.proto.MsgManorGatherReq), ((object) obj).GetType());
      if (obj.buildingType != null)
      {
        foreach (global::net.velmevel.proto.BuildingType buildingType in obj.buildingType)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          // Each case ends with continue, which moves the foreach on to the next element. The
          // number mapping matches the one used for the single type field in the other messages.
          switch (buildingType)
          {
            case global::net.velmevel.proto.BuildingType.BUILDING_NONE:
              global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_CASTLE:
              global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE:
              global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_GEMMINE:
              global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_TREASURE:
              global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER:
              global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_COURTYARD:
              global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_TOC:
              global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_DUNGEON:
              global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_EVENTAREA:
              global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_FORTRESS:
              global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_SHOP:
              global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_ALLIANCE:
              global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
              continue;
            case global::net.velmevel.proto.BuildingType.BUILDING_END:
              global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
              continue;
            // An element without a mapping raises an exception partway through the list, after the
            // earlier elements have already been written.
            default:
              global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) buildingType);
              continue;
          }
        }
      }
      // startTime is written after the whole list and on every call, so a null or empty
      // buildingType list yields only field 2 followed by extension data.
      int startTime = obj.startTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(startTime, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
  }

