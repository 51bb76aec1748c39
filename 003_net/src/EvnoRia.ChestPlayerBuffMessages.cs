/*
 * Converts several network message types to and from the protobuf wire format, using static Read
 * and Write overloads on a partial TypeModel class. Each Read loops over field headers until the
 * reader reports the end of the current range. It creates the instance lazily, dispatches on the
 * field number and keeps unknown fields as extension data. Each Write first checks that the
 * runtime type matches exactly, then emits known fields in field-number order and finally appends
 * that extension data. Nested messages and repeated entries are framed with
 * StartSubItem/EndSubItem and handed to other EvnoRia overloads, which are picked by the static
 * parameter type. Enums are mapped through explicit switches between wire integers and members,
 * and any unmapped value leads to ThrowEnumException.
 */
using System;


using ProtoBuf;

using ProtoBuf.Meta;

using System.Collections.Generic;

using net.velmevel.proto;

#pragma warning disable CS1591

#pragma warning disable CS0612

    public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
        #region MsgManorGatherReq
        /// <summary>
        /// Decodes MsgManorGatherReq, where field 1 is a repeated BuildingType and field 2 is the
        /// int32 startTime. The caller passes an existing instance to merge into, or null to get a
        /// new one.
        /// </summary>
        private static net.velmevel.proto.MsgManorGatherReq Read(net.velmevel.proto.MsgManorGatherReq instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item
            // range, which ends the loop. A positive result is the field number of the next value.
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        // The instance is created on the first field seen, so a null argument
                        // still yields an object. Every case below repeats this before touching
                        // the instance.
                        if(instance == null) instance = new net.velmevel.proto.MsgManorGatherReq();
                        // Registers the instance with the reader before any of its fields are
                        // read, so the reader's object tracking knows about it.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        var list = instance.buildingType;

                        if(list == null) list = new System.Collections.Generic.List<net.velmevel.proto.BuildingType>();
                        // A non-String wire type means one plain varint per field header
                        // (unpacked). String means a packed, length-delimited block of varints.
                        // For example, the list [1, 4] arrives unpacked as 08 01 08 04, or packed
                        // as 0A 02 01 04. Both decode to CASTLE, TREASURE.
                        if(source.WireType != ProtoBuf.WireType.String) {
                            // Keeps the field number so that TryReadFieldHeader below consumes the
                            // next header only if it is field 1 again. This lets adjacent unpacked
                            // entries be read in one pass; any other header is left for the outer
                            // loop.
                            int num = source.FieldNumber;
                            do {
                                net.velmevel.proto.BuildingType key = default(net.velmevel.proto.BuildingType);
                                int value = source.ReadInt32();
                                // Wire integers 0 to 13 map one-to-one onto members, so 4 becomes
                                // BUILDING_TREASURE and 13 becomes BUILDING_END. Any other value,
                                // such as 14 or -1, goes to the default branch.
                                switch (value) {
                                    case 0: key = net.velmevel.proto.BuildingType.BUILDING_NONE; break;
                                    case 1: key = net.velmevel.proto.BuildingType.BUILDING_CASTLE; break;
                                    case 2: key = net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE; break;
                                    case 3: key = net.velmevel.proto.BuildingType.BUILDING_GEMMINE; break;
                                    case 4: key = net.velmevel.proto.BuildingType.BUILDING_TREASURE; break;
                                    case 5: key = net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER; break;
                                    case 6: key = net.velmevel.proto.BuildingType.BUILDING_COURTYARD; break;
                                    case 7: key = net.velmevel.proto.BuildingType.BUILDING_TOC; break;
                                    case 8: key = net.velmevel.proto.BuildingType.BUILDING_DUNGEON; break;
                                    case 9: key = net.velmevel.proto.BuildingType.BUILDING_EVENTAREA; break;
                                    case 10: key = net.velmevel.proto.BuildingType.BUILDING_FORTRESS; break;
                                    case 11: key = net.velmevel.proto.BuildingType.BUILDING_SHOP; break;
                                    case 12: key = net.velmevel.proto.BuildingType.BUILDING_ALLIANCE; break;
                                    case 13: key = net.velmevel.proto.BuildingType.BUILDING_END; break;
                                    // ThrowEnumException raises an error for the unmapped value,
                                    // so no entry is added for it.
                                    default: source.ThrowEnumException(typeof(net.velmevel.proto.BuildingType), value); break;
                                }
                                list.Add(key);
                            } while(source.TryReadFieldHeader(num));
                        } else {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. The returned token must be handed back to EndSubItem to
                            // restore the outer range.
                            var oldRange = ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // Each pass consumes one varint.
                            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                                net.velmevel.proto.BuildingType key = default(net.velmevel.proto.BuildingType);
                                int value = source.ReadInt32();
                                switch (value) {
                                    case 0: key = net.velmevel.proto.BuildingType.BUILDING_NONE; break;
                                    case 1: key = net.velmevel.proto.BuildingType.BUILDING_CASTLE; break;
                                    case 2: key = net.velmevel.proto.BuildingType.BUILDING_HEROTEMPLE; break;
                                    case 3: key = net.velmevel.proto.BuildingType.BUILDING_GEMMINE; break;
                                    case 4: key = net.velmevel.proto.BuildingType.BUILDING_TREASURE; break;
                                    case 5: key = net.velmevel.proto.BuildingType.BUILDING_FORTUNETELLER; break;
                                    case 6: key = net.velmevel.proto.BuildingType.BUILDING_COURTYARD; break;
                                    case 7: key = net.velmevel.proto.BuildingType.BUILDING_TOC; break;
                                    case 8: key = net.velmevel.proto.BuildingType.BUILDING_DUNGEON; break;
                                    case 9: key = net.velmevel.proto.BuildingType.BUILDING_EVENTAREA; break;
                                    case 10: key = net.velmevel.proto.BuildingType.BUILDING_FORTRESS; break;
                                    case 11: key = net.velmevel.proto.BuildingType.BUILDING_SHOP; break;
                                    case 12: key = net.velmevel.proto.BuildingType.BUILDING_ALLIANCE; break;
                                    case 13: key = net.velmevel.proto.BuildingType.BUILDING_END; break;
                                    default: source.ThrowEnumException(typeof(net.velmevel.proto.BuildingType), value); break;
                                }
                                list.Add(key);
                            }
                            // Closes the packed range and restores the outer limits, so the header
                            // loop resumes right after the block.
                            ProtoBuf.ProtoReader.EndSubItem(oldRange, source);
                        }
                        // Each case ends with continue, returning to the header loop; no case
                        // falls through to the next.
                        continue;
                    case 2:
                        if(instance == null) instance = new net.velmevel.proto.MsgManorGatherReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        // If field 2 appears more than once, each occurrence overwrites the
                        // previous value, so the last one wins.
                        instance.startTime = source.ReadInt32();
                        continue;
                    // Unknown field numbers are skipped but kept as extension data on the
                    // instance. A later Write can emit them again through AppendExtensionData.
                    default: {
                        if(instance == null) instance = new net.velmevel.proto.MsgManorGatherReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        source.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            // Input with no fields at all still returns a new, registered instance instead of
            // null.
            if(instance == null) {
                instance = new net.velmevel.proto.MsgManorGatherReq();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

        #region MsgManorGatherRsp
        /// <summary>
        /// Encodes MsgManorGatherRsp by writing each entry of infos as its own field 1 sub-message.
        /// A null or empty list produces nothing for field 1.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgManorGatherRsp instance, ProtoBuf.ProtoWriter dest) {
            // Only the exact type passes the ReferenceEquals check. A subclass instance goes to
            // ThrowUnexpectedSubtype, because this writer knows only this type's fields.
            if(object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgManorGatherRsp))) {} else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgManorGatherRsp), instance.GetType()); };
            var list = instance.infos;
            if(list != null) {
                foreach (var item in list) {
                    // The header for field 1 with wire type String is the single byte (1 << 3) | 2
                    // = 10.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can
                    // produce the length prefix for the sub-message. The token from StartSubItem
                    // must be passed back unchanged.
                    var last = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Overload resolution on the static type of item selects the matching
                    // EvnoRia.Write for the element.
                    EvnoRia.Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(last, dest);
                }
            }
            // Written last, after the known fields, so that unknown fields captured by Read are
            // re-emitted.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes MsgManorGatherRsp, where each field 1 occurrence is a nested BuildingGatherInfo.
        /// </summary>
        private static net.velmevel.proto.MsgManorGatherRsp Read(net.velmevel.proto.MsgManorGatherRsp instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(instance == null) instance = new net.velmevel.proto.MsgManorGatherRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        var list = instance.infos;

                        if(list == null) list = new System.Collections.Generic.List<net.velmevel.proto.BuildingGatherInfo>();
                        // There is no packed branch here, because nested messages always carry
                        // their own header and length prefix per entry.
                        int num = source.FieldNumber;
                        do {
                            var oldRange = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes each entry a new object rather than merging it
                            // into an earlier one.
                            var toAdd = EvnoRia.Read((net.velmevel.proto.BuildingGatherInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(oldRange, source);
                            list.Add(toAdd);
                        } while (source.TryReadFieldHeader(num));
                        continue;
                    default: {
                        if(instance == null) instance = new net.velmevel.proto.MsgManorGatherRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        source.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            if(instance == null) {
                instance = new net.velmevel.proto.MsgManorGatherRsp();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

        #region MsgOpenChestReq
        /// <summary>
        /// Encodes MsgOpenChestReq: chest is written only when non-null, number is always written,
        /// and isFree only when its Specified flag is set.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgOpenChestReq instance, ProtoBuf.ProtoWriter dest) {
            if(object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgOpenChestReq))) {} else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgOpenChestReq), instance.GetType()); };
            var val_chest = instance.chest;
            // A null chest skips field 1, while an empty string is still written as a zero-length
            // field.
            if(!(val_chest == null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val_chest, dest);
            }
            // number is written even when it is 0. A zero shows up on the wire as header byte (2
            // << 3) | 0 = 16 followed by 0.
            var val_number = instance.number;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_number, dest);
            // isFreeSpecified separates an explicit false from "not sent". When the flag is false,
            // field 3 is omitted whatever isFree holds.
            if(instance.isFreeSpecified) {
                var val_isFree = instance.isFree;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val_isFree, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes MsgOpenChestReq into the given instance, or into a new one when null is passed.
        /// </summary>
        private static net.velmevel.proto.MsgOpenChestReq Read(net.velmevel.proto.MsgOpenChestReq instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(instance == null) instance = new net.velmevel.proto.MsgOpenChestReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        var new_chest = source.ReadString();
                        // A null result from ReadString leaves any existing chest value in place.
                        if(new_chest != null) instance.chest = new_chest;
                        continue;
                    case 2:
                        if(instance == null) instance = new net.velmevel.proto.MsgOpenChestReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.number = source.ReadInt32();
                        continue;
                    case 3:
                        if(instance == null) instance = new net.velmevel.proto.MsgOpenChestReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.isFree = source.ReadBoolean();
                        // Marking the field as specified means that writing this instance back
                        // re-emits field 3, even when the value read was false.
                        instance.isFreeSpecified = true;
                        continue;
                    default: {
                        if(instance == null) instance = new net.velmevel.proto.MsgOpenChestReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        source.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            if(instance == null) {
                instance = new net.velmevel.proto.MsgOpenChestReq();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion
        #region MsgOpenChestRsp
        /// <summary>
        /// Encodes MsgOpenChestRsp, with rewards as repeated nested field 1 entries and freeChest
        /// as an optional nested field 2.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgOpenChestRsp instance, ProtoBuf.ProtoWriter dest) {
            if(object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgOpenChestRsp))) {} else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgOpenChestRsp), instance.GetType()); };
            var list = instance.rewards;
            if(list != null) {
                foreach (var item in list) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    var last = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // The overload is chosen by the static element type of rewards.
                    EvnoRia.Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(last, dest);
                }
            }
            var val_freeChest = instance.freeChest;
            // freeChest is written only when non-null; otherwise field 2 is absent.
            if(!(val_freeChest == null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                var last = ProtoBuf.ProtoWriter.StartSubItem(val_freeChest, dest);
                EvnoRia.Write(val_freeChest, dest);
                ProtoBuf.ProtoWriter.EndSubItem(last, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes MsgOpenChestRsp, appending a new reward per field 1 entry and merging field 2
        /// into freeChest.
        /// </summary>
        private static net.velmevel.proto.MsgOpenChestRsp Read(net.velmevel.proto.MsgOpenChestRsp instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) instance = new net.velmevel.proto.MsgOpenChestRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        var list = instance.rewards;

                        if (list == null) list = new System.Collections.Generic.List<net.velmevel.proto.GameThingInfo>();
                        int num = source.FieldNumber;
                        do
                        {
                            var oldRange = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each reward is read into a new GameThingInfo, because null is passed
                            // as the target.
                            var toAdd = EvnoRia.Read((net.velmevel.proto.GameThingInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(oldRange, source);
                            list.Add(toAdd);
                        } while (source.TryReadFieldHeader(num));
                        continue;
                    case 2:
                        if (instance == null) instance = new net.velmevel.proto.MsgOpenChestRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        // The current freeChest is passed to the nested Read, so repeated field 2
                        // occurrences merge into the same object. When it is null, the nested Read
                        // creates one.
                        var freeChest = instance.freeChest;
                        var freeChestRange = ProtoBuf.ProtoReader.StartSubItem(source);
                        var val = EvnoRia.Read(freeChest, source);
                        ProtoBuf.ProtoReader.EndSubItem(freeChestRange, source);
                        // The result is assigned only when non-null, otherwise the existing
                        // freeChest is kept.
                        if (val != null) instance.freeChest = val;
                        continue;
                    default:
                        {
                            if (instance == null) instance = new net.velmevel.proto.MsgOpenChestRsp();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            if (instance == null)
            {
                instance = new net.velmevel.proto.MsgOpenChestRsp();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

        #region MsgPlayerBehaviourInfoRsp
        /// <summary>
        /// Encodes MsgPlayerBehaviourInfoRsp as ten int32 counters in fields 1 to 10. None has a
        /// Specified flag, so each is written unconditionally, zeros included.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgPlayerBehaviourInfoRsp instance, ProtoBuf.ProtoWriter dest)
        {
            if (object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgPlayerBehaviourInfoRsp))) { } else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerBehaviourInfoRsp), instance.GetType()); };
                var val_bestPvPRankAttained = instance.bestPvPRankAttained;
                // For example, bestPvPRankAttained = 300 is written as header 8 followed by varint
                // AC 02. That is the low seven bits 0x2C with the continuation bit set, then 0x02
                // for the remaining bits. A negative value takes ten varint bytes under
                // WriteInt32.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_bestPvPRankAttained, dest);

                var val_bestPvPRatingAttained = instance.bestPvPRatingAttained;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_bestPvPRatingAttained, dest);

                var val_totalKills = instance.totalKills;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_totalKills, dest);

                var val_chestsOpened = instance.chestsOpened;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_chestsOpened, dest);

                var val_totalEncounter = instance.totalEncounter;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_totalEncounter, dest);

                var val_encounterVictory = instance.encounterVictory;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_encounterVictory, dest);

                var val_totalPvpAttack = instance.totalPvpAttack;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_totalPvpAttack, dest);

                var val_pvpAttackVictory = instance.pvpAttackVictory;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_pvpAttackVictory, dest);

                var val_totalPvpDefend = instance.totalPvpDefend;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_totalPvpDefend, dest);

                var val_pvpDefendVictory = instance.pvpDefendVictory;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_pvpDefendVictory, dest);

            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes MsgPlayerBehaviourInfoRsp. Each case overwrites one counter, and a field absent
        /// from the input leaves that counter as it was in the passed instance, or at its default
        /// for a new one.
        /// </summary>
        private static net.velmevel.proto.MsgPlayerBehaviourInfoRsp Read(net.velmevel.proto.MsgPlayerBehaviourInfoRsp instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.bestPvPRankAttained = source.ReadInt32();
                        continue;
                    case 2:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.bestPvPRatingAttained = source.ReadInt32();
                        continue;
                    case 3:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.totalKills = source.ReadInt32();
                        continue;
                    case 4:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.chestsOpened = source.ReadInt32();
                        continue;
                    case 5:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.totalEncounter = source.ReadInt32();
                        continue;
                    case 6:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.encounterVictory = source.ReadInt32();
                        continue;
                    case 7:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.totalPvpAttack = source.ReadInt32();
                        continue;
                    case 8:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.pvpAttackVictory = source.ReadInt32();
                        continue;
                    case 9:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.totalPvpDefend = source.ReadInt32();
                        continue;
                    case 10:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.pvpDefendVictory = source.ReadInt32();
                        continue;
                    // Field numbers above 10, or any other unlisted number, are kept as extension
                    // data and do not cause an error.
                    default: {
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        source.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            if(instance == null) {
                instance = new net.velmevel.proto.MsgPlayerBehaviourInfoRsp();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

        #region MsgPlayerBuffNty
        /// <summary>
        /// Encodes MsgPlayerBuffNty by writing buffs as a nested field 1 when non-null. Otherwise
        /// only extension data is written.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgPlayerBuffNty instance, ProtoBuf.ProtoWriter dest) {
            if(object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgPlayerBuffNty))) {} else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerBuffNty), instance.GetType()); };
            var val_buffs = instance.buffs;
            if(!(val_buffs == null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                var last = ProtoBuf.ProtoWriter.StartSubItem(val_buffs, dest);
                EvnoRia.Write(val_buffs, dest);
                ProtoBuf.ProtoWriter.EndSubItem(last, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes MsgPlayerBuffNty, merging field 1 into the existing buffs object when there is
        /// one.
        /// </summary>
        private static net.velmevel.proto.MsgPlayerBuffNty Read(net.velmevel.proto.MsgPlayerBuffNty instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBuffNty();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        var buffs = instance.buffs;
                        var oldRange = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The overload is picked by the static type of buffs. Passing the current
                        // value lets repeated field 1 occurrences merge rather than replace.
                        var val = EvnoRia.Read(buffs, source);
                        ProtoBuf.ProtoReader.EndSubItem(oldRange, source);
                        // A null result leaves instance.buffs unchanged.
                        if (val != null) instance.buffs = val;
                        continue;
                    default: {
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerBuffNty();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        source.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            if(instance == null) {
                instance = new net.velmevel.proto.MsgPlayerBuffNty();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

        #region MsgPlayerChangeGameModeReq
        /// <summary>
        /// Encodes MsgPlayerChangeGameModeReq: mode is always written as field 1, and battleId only
        /// when battleIdSpecified is set.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgPlayerChangeGameModeReq instance, ProtoBuf.ProtoWriter dest) {
            if(object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgPlayerChangeGameModeReq))) {} else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerChangeGameModeReq), instance.GetType()); };
            {
                var val_mode = instance.mode;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // Maps each of the six GameMode members to its wire integer, so GAMEMODE_CAMPAIGN
                // writes 3. Any other value, for example an int cast to GameMode, reaches
                // ThrowEnumException.
                switch(val_mode) {
                    case net.velmevel.proto.GameMode.GAMEMODE_NONE: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
                    case net.velmevel.proto.GameMode.GAMEMODE_MANOR: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case net.velmevel.proto.GameMode.GAMEMODE_BATTLE: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    case net.velmevel.proto.GameMode.GAMEMODE_CAMPAIGN: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                    case net.velmevel.proto.GameMode.GAMEMODE_REPLAY: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                    case net.velmevel.proto.GameMode.GAMEMODE_CRUSADER: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val_mode); break;
                }
            }
            // battleId is a 64-bit varint in field 2, whose header byte is (2 << 3) | 0 = 16.
            if(instance.battleIdSpecified) {
                var val_battleId = instance.battleId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val_battleId, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Decodes MsgPlayerChangeGameModeReq into the given or a new instance.
        /// </summary>
        private static net.velmevel.proto.MsgPlayerChangeGameModeReq Read(net.velmevel.proto.MsgPlayerChangeGameModeReq instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerChangeGameModeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        net.velmevel.proto.GameMode val_mode = default(net.velmevel.proto.GameMode);
                        // This is the inverse of the mapping in Write, so 5 reads as
                        // GAMEMODE_CRUSADER, while 6 or any negative value goes to
                        // ThrowEnumException.
                        int mode_value = source.ReadInt32();
                            switch(mode_value) {
                                case 0: val_mode = net.velmevel.proto.GameMode.GAMEMODE_NONE; break;
                                case 1: val_mode = net.velmevel.proto.GameMode.GAMEMODE_MANOR; break;
                                case 2: val_mode = net.velmevel.proto.GameMode.GAMEMODE_BATTLE; break;
                                case 3: val_mode = net.velmevel.proto.GameMode.GAMEMODE_CAMPAIGN; break;
                                case 4: val_mode = net.velmevel.proto.GameMode.GAMEMODE_REPLAY; break;
                                case 5: val_mode = net.velmevel.proto.GameMode.GAMEMODE_CRUSADER; break;
                                default: source.ThrowEnumException(typeof(net.velmevel.proto.GameMode), mode_value); break;
                            }
                            instance.mode =  val_mode;
                        continue;
                    case 2:
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerChangeGameModeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        instance.battleId = source.ReadInt64();
                        // Sets the flag so that a round trip through Write keeps field 2, even
                        // when battleId is 0.
                        instance.battleIdSpecified = true;
                        continue;
                    default: {
                        if(instance == null) instance = new net.velmevel.proto.MsgPlayerChangeGameModeReq();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        source.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            if(instance == null) {
                instance = new net.velmevel.proto.MsgPlayerChangeGameModeReq();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        #endregion

        #region MsgPlayerChangeGameModeRsp
        /// <summary>
        /// Encodes MsgPlayerChangeGameModeRsp as two int32 values in fields 2 and 3, both written
        /// even when zero, followed by extension data.
        /// </summary>
        private static void Write(net.velmevel.proto.MsgPlayerChangeGameModeRsp instance, ProtoBuf.ProtoWriter dest) {
            if(object.ReferenceEquals(instance.GetType(), typeof(net.velmevel.proto.MsgPlayerChangeGameModeRsp))) {} else { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerChangeGameModeRsp), instance.GetType()); };
            var val_pvpTicketProductTime = instance.pvpTicketProductTime;
                // The header byte for field 2 is 16 and for field 3 is (3 << 3) | 0 = 24, each
                // followed by the varint value.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_pvpTicketProductTime, dest);
            var val_foodProductTime = instance.foodProductTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val_foodProductTime, dest);
            // Appended after the known fields, re-emitting any unknown fields stored on the
            // instance.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        #endregion

    }
#pragma warning restore CS1591
#pragma warning restore CS0612
