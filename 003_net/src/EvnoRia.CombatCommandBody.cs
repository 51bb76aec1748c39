/*
 * Encodes combat command bodies and headers into the protobuf binary wire format, and decodes
 * bodies back from it. The body writer emits each non-null command as a length-delimited nested
 * message under field numbers 1 to 19. It hands each command to the Write overload for that
 * command's type. The body reader walks field headers until the reader reports the end, merging
 * each nested message into a body it creates lazily. The header writer always emits the command
 * kind, the army id and the timestamp, in that order. Unrecognised body fields are kept as
 * extension data, and both writers append stored extension data after their known fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : TypeModel
{
    /// <summary>
    /// Serialises a CombatCommandBody by visiting its nineteen command references in ascending
    /// field order. Each non-null one becomes a tag, a length prefix and the nested bytes, and a
    /// null one costs nothing on the wire. Nothing here limits a body to one command. A body with
    /// two commands set is written with both, in field order, and the body Read fills both back in.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatCommandBody __pbn__instance, ProtoWriter __pbn__writer)
    {
        // The instance must be non-null: GetType on a null reference throws NullReferenceException
        // before any byte reaches the writer.
        var __pbn__it = __pbn__instance;
        Type __pbn__type = __pbn__it.GetType();
        // Only the exact CombatCommandBody type is accepted. A derived type is rejected here,
        // because only the fields listed below would be written for it.
        if (__pbn__type != typeof(net.velmevel.proto.CombatCommandBody))
            ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandBody), __pbn__type);
        #region Write fields
        net.velmevel.proto.CombatCommandBody instance = __pbn__it;

        {
            // Field 1 has the tag byte 0x0A, that is (1 << 3) | 2 for the length-delimited wire
            // type. A null reference writes nothing at all, which is how an absent command is
            // expressed.
            var obj = instance.cmdArmyAbility;
            if (obj != null)
            {
                // The field header must come before the sub-item. WireType.String is the
                // length-delimited wire type that protobuf uses for strings, bytes and nested
                // messages alike.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, __pbn__writer);
                // StartSubItem opens a length-prefixed region for the nested message. The returned
                // token is what EndSubItem needs to close that exact region, so the two calls must
                // stay paired and properly nested.
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                // Overload resolution picks the Write for CombatCommandArmyAbility from the static
                // type of obj. Changing a property's declared type therefore changes which
                // serialiser runs for it.
                Write(obj, __pbn__writer);
                // Closing the region settles the length prefix. Leaving it open would give the
                // outer message a wrong length and corrupt every field written after it.
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 2, tag 0x12 ((2 << 3) | 2), is written only when cmdArmyDie is set. It follows
            // the same header, open, nested write, close sequence as field 1.
            var obj = instance.cmdArmyDie;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 3, tag 0x1A, carries cmdArmyMovePoint when it is non-null.
            var obj = instance.cmdArmyMovePoint;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 4, tag 0x22, carries cmdArmyMoveTarget when it is non-null.
            var obj = instance.cmdArmyMoveTarget;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 5, tag 0x2A, carries cmdArmySpawn when it is non-null.
            var obj = instance.cmdArmySpawn;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 6, tag 0x32, carries cmdArmyVictory when it is non-null.
            var obj = instance.cmdArmyVictory;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 7, tag 0x3A, carries cmdArmyTakeDamage.
            var obj = instance.cmdArmyTakeDamage;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 8, tag 0x42, carries cmdArmyTakeBuff when it is non-null.
            var obj = instance.cmdArmyTakeBuff;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 9, tag 0x4A, carries cmdArmyRemoveBuff when it is non-null.
            var obj = instance.cmdArmyRemoveBuff;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 10, tag 0x52, carries cmdArmyMarch when it is non-null.
            var obj = instance.cmdArmyMarch;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 11, tag 0x5A, carries cmdArmyRemoveEnergy when it is non-null.
            var obj = instance.cmdArmyRemoveEnergy;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 12, tag 0x62, carries cmdArmyMovePath when it is non-null.
            var obj = instance.cmdArmyMovePath;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 13, tag 0x6A, carries cmdArmySetTarget when it is non-null.
            var obj = instance.cmdArmySetTarget;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 14, tag 0x72, carries cmdArmyFireProjectile when it is non-null.
            var obj = instance.cmdArmyFireProjectile;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 15, tag 0x7A, is the last field number whose tag fits in one byte: (15 << 3) |
            // 2 = 122, which is below 128.
            var obj = instance.cmdArmyEnableProcPayload;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // From field 16 on, the tag needs two bytes. (16 << 3) | 2 = 130 encodes as the varint
            // 0x82 0x01, so each command from here on costs one extra byte.
            var obj = instance.cmdArmyDisableProcPayload;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 17 has tag 138, encoded as 0x8A 0x01, and carries cmdArmyTeleportPoint.
            var obj = instance.cmdArmyTeleportPoint;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 18 has tag 146, encoded as 0x92 0x01, and carries cmdArmyTakeLifeSteal.
            var obj = instance.cmdArmyTakeLifeSteal;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        {
            // Field 19 has tag 154, encoded as 0x9A 0x01. It is the highest body field.
            var obj = instance.cmdArmyStun;
            if (obj != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, __pbn__writer);
                var grp = ProtoBuf.ProtoWriter.StartSubItem(obj, __pbn__writer);
                Write(obj, __pbn__writer);
                ProtoBuf.ProtoWriter.EndSubItem(grp, __pbn__writer);
            }
        }
        // Appends any extension data the body holds after all known fields, such as fields an
        // earlier Read did not recognise, so those fields survive a read-then-write round trip.
        // The instance is passed directly as IExtensible, so CombatCommandBody implements that
        // interface.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, __pbn__writer);
        #endregion
    }
    /// <summary>
    /// Reads a CombatCommandBody from the reader's current message. It merges into __pbn__instance
    /// when one is passed, and otherwise creates a body on the first field. The result is never
    /// null: input with no fields yields a fresh body whose command references are all null.
    /// </summary>
    private static net.velmevel.proto.CombatCommandBody Read(net.velmevel.proto.CombatCommandBody __pbn__instance, ProtoReader __pbn__reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the message or current sub-item
        // has no bytes left, which ends the loop. Two-byte tags such as 0x82 0x01 arrive here
        // already decoded to 16.
        while ((num = __pbn__reader.ReadFieldHeader()) > 0)
        {
            // Dispatch is on field number alone. Each case from 1 to 19 reads one nested command
            // into the property that the body Write emits under the same number.
            switch (num)
            {
                // Field 1, tag 0x0A on the wire, carries a CombatCommandArmyAbility.
                case 1:
                    {
                        // The body is created lazily, so a caller that passes an existing instance
                        // has it updated in place rather than replaced.
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            // NoteObject registers the new body with the reader as soon as it
                            // exists, before any nested message is read into it.
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        // The current value is fetched so that a field 1 seen twice merges into
                        // the command already read instead of replacing it, which is protobuf's
                        // rule for a repeated singular message field.
                        net.velmevel.proto.CombatCommandArmyAbility __pbn__x = __pbn__value.cmdArmyAbility;
                        // StartSubItem reads the length prefix and confines the reader to those
                        // bytes. The nested Read's own field loop therefore stops at the end of
                        // the nested message instead of consuming the outer fields.
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyAbility __pbn__result = __pbn__x;
                        // Delegates to the Read overload for CombatCommandArmyAbility, which
                        // receives the existing value and may receive null.
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        // Releases the confinement and returns the reader to the outer message. It
                        // must pair with the token from the StartSubItem above, or the outer loop
                        // reads from the wrong position.
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyAbility __pbn__result1 = __pbn__result;
                        // Only a non-null result is stored, so a null from the nested Read leaves
                        // the property as it was.
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyAbility = __pbn__result1;
                        }
                        // Returns to the loop for the next field header; the code after the switch
                        // runs only once the loop ends.
                        continue;
                    }
                // Field 2, tag 0x12, fills cmdArmyDie with the same create, fetch, confine, read,
                // release and store steps as field 1.
                case 2:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyDie __pbn__x = __pbn__value.cmdArmyDie;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyDie __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyDie __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyDie = __pbn__result1;
                        }
                        continue;
                    }
                // Field 3, tag 0x1A, fills cmdArmyMovePoint, merging into any value already
                // present.
                case 3:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyMovePoint __pbn__x = __pbn__value.cmdArmyMovePoint;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyMovePoint __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyMovePoint __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyMovePoint = __pbn__result1;
                        }
                        continue;
                    }
                // Field 4, tag 0x22, fills cmdArmyMoveTarget.
                case 4:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyMoveTarget __pbn__x = __pbn__value.cmdArmyMoveTarget;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyMoveTarget __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyMoveTarget __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyMoveTarget = __pbn__result1;
                        }
                        continue;
                    }
                // Field 5, tag 0x2A, fills cmdArmySpawn.
                case 5:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmySpawn __pbn__x = __pbn__value.cmdArmySpawn;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmySpawn __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmySpawn __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmySpawn = __pbn__result1;
                        }
                        continue;
                    }
                // Field 6, tag 0x32, fills cmdArmyVictory.
                case 6:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyVictory __pbn__x = __pbn__value.cmdArmyVictory;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyVictory __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyVictory __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyVictory = __pbn__result1;
                        }
                        continue;
                    }
                // Field 7, tag 0x3A, fills cmdArmyTakeDamage.
                case 7:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyTakeDamage __pbn__x = __pbn__value.cmdArmyTakeDamage;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyTakeDamage __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyTakeDamage __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyTakeDamage = __pbn__result1;
                        }
                        continue;
                    }
                // Field 8, tag 0x42, fills cmdArmyTakeBuff.
                case 8:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyTakeBuff __pbn__x = __pbn__value.cmdArmyTakeBuff;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyTakeBuff __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyTakeBuff __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyTakeBuff = __pbn__result1;
                        }
                        continue;
                    }
                // Field 9, tag 0x4A, fills cmdArmyRemoveBuff.
                case 9:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyRemoveBuff __pbn__x = __pbn__value.cmdArmyRemoveBuff;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyRemoveBuff __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyRemoveBuff __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyRemoveBuff = __pbn__result1;
                        }
                        continue;
                    }
                // Field 10, tag 0x52, fills cmdArmyMarch.
                case 10:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyMarch __pbn__x = __pbn__value.cmdArmyMarch;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyMarch __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyMarch __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyMarch = __pbn__result1;
                        }
                        continue;
                    }
                // Field 11, tag 0x5A, fills cmdArmyRemoveEnergy.
                case 11:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyRemoveEnergy __pbn__x = __pbn__value.cmdArmyRemoveEnergy;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyRemoveEnergy __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyRemoveEnergy __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyRemoveEnergy = __pbn__result1;
                        }
                        continue;
                    }
                // Field 12, tag 0x62, fills cmdArmyMovePath.
                case 12:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyMovePath __pbn__x = __pbn__value.cmdArmyMovePath;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyMovePath __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyMovePath __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyMovePath = __pbn__result1;
                        }
                        continue;
                    }
                // Field 13, tag 0x6A, fills cmdArmySetTarget.
                case 13:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmySetTarget __pbn__x = __pbn__value.cmdArmySetTarget;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmySetTarget __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmySetTarget __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmySetTarget = __pbn__result1;
                        }
                        continue;
                    }
                // Field 14, tag 0x72, fills cmdArmyFireProjectile.
                case 14:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyFireProjectile __pbn__x = __pbn__value.cmdArmyFireProjectile;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyFireProjectile __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyFireProjectile __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyFireProjectile = __pbn__result1;
                        }
                        continue;
                    }
                // Field 15, tag 0x7A, fills cmdArmyEnableProcPayload. It is the last field with a
                // one-byte tag.
                case 15:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyEnableProcPayload __pbn__x = __pbn__value.cmdArmyEnableProcPayload;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyEnableProcPayload __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyEnableProcPayload __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyEnableProcPayload = __pbn__result1;
                        }
                        continue;
                    }
                // Field 16, two-byte tag 0x82 0x01, fills cmdArmyDisableProcPayload.
                case 16:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyDisableProcPayload __pbn__x = __pbn__value.cmdArmyDisableProcPayload;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyDisableProcPayload __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyDisableProcPayload __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyDisableProcPayload = __pbn__result1;
                        }
                        continue;
                    }
                // Field 17, tag 0x8A 0x01, fills cmdArmyTeleportPoint.
                case 17:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyTeleportPoint __pbn__x = __pbn__value.cmdArmyTeleportPoint;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyTeleportPoint __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyTeleportPoint __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyTeleportPoint = __pbn__result1;
                        }
                        continue;
                    }
                // Field 18, tag 0x92 0x01, fills cmdArmyTakeLifeSteal.
                case 18:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyTakeLifeSteal __pbn__x = __pbn__value.cmdArmyTakeLifeSteal;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyTakeLifeSteal __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyTakeLifeSteal __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyTakeLifeSteal = __pbn__result1;
                        }
                        continue;
                    }
                // Field 19, tag 0x9A 0x01, fills cmdArmyStun. It is the last known number; 20 and
                // above fall to the default case.
                case 19:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }

                        var __pbn__value = __pbn__instance;
                        net.velmevel.proto.CombatCommandArmyStun __pbn__x = __pbn__value.cmdArmyStun;
                        var __pbn__token = ProtoReader.StartSubItem(__pbn__reader);
                        net.velmevel.proto.CombatCommandArmyStun __pbn__result = __pbn__x;
                        __pbn__result = Read(__pbn__result, __pbn__reader);
                        ProtoReader.EndSubItem(__pbn__token, __pbn__reader);

                        net.velmevel.proto.CombatCommandArmyStun __pbn__result1 = __pbn__result;
                        if (__pbn__result1 != null)
                        {
                            __pbn__value.cmdArmyStun = __pbn__result1;
                        }
                        continue;
                    }
                // Handles any field number outside 1 to 19, for example 20. The body is still
                // created first, so a message made only of unknown fields returns an instance that
                // holds them.
                default:
                    {
                        if (__pbn__instance == null)
                        {
                            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
                            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
                        }
                        // Stores the unknown field's bytes on the body as extension data instead
                        // of discarding them, and the body Write appends them again after the
                        // known fields. The cast succeeds because the body Write already passes
                        // this type as IExtensible.
                        __pbn__reader.AppendExtensionData(__pbn__instance as IExtensible);
                        continue;
                    }
            }
        }
        // Reached when the loop ended before any field was seen, for example on a zero-length
        // sub-item. A new body is created here so callers never receive null.
        if (__pbn__instance == null)
        {
            __pbn__instance = new net.velmevel.proto.CombatCommandBody();
            ProtoReader.NoteObject(__pbn__instance, __pbn__reader);
        }
        // Returns the instance that was passed in when there was one, otherwise the body created
        // on the first field or just above.
        return __pbn__instance;
    }
    /// <summary>
    /// Serialises a CombatCommandHeader as exactly three fields in a fixed order, without skipping
    /// zero or default values, so every header carries commandId, armyId and timestamp. For
    /// example, commandId COMBAT_COMMAND_ARMY_ABILITY, armyId 7 and timestamp 1.5 give the nine bytes 08 02 10 07 1D 00
    /// 00 C0 3F.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatCommandHeader __pbn__instance, ProtoWriter __pbn__writer)
    {
        // The header must be non-null: GetType on a null reference throws NullReferenceException
        // before anything is written.
        var __pbn__it = __pbn__instance;
        Type __pbn__type = __pbn__it.GetType();
        // Only the exact CombatCommandHeader type is accepted; a derived type throws here, because
        // only the three fields below would be written for it.
        if (__pbn__type != typeof(net.velmevel.proto.CombatCommandHeader))
            ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandHeader), __pbn__type);
        #region Write fields
        net.velmevel.proto.CombatCommandHeader instance = __pbn__it;
        {
            // The field 1 tag 0x08 is written before the value is checked. An unmapped commandId
            // therefore throws after this byte has already gone to the writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, __pbn__writer);
            net.velmevel.proto.CombatCommandId __pbn__value = instance.commandId;
            // The wire number comes from this switch and not from the enum's underlying integer,
            // so the bytes stay the same even if the enum members are reordered or renumbered.
            // Every value from 1 to 21 fits in one varint byte.
            switch (__pbn__value)
            {
                // COMBAT_COMMAND_INVALID through COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD map to 1 to 19, each
                // member's own number in CombatCommandId.
                case CombatCommandId.COMBAT_COMMAND_INVALID:
                    ProtoBuf.ProtoWriter.WriteInt32(1, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_ABILITY:
                    ProtoBuf.ProtoWriter.WriteInt32(2, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_DIE:
                    ProtoBuf.ProtoWriter.WriteInt32(3, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_POINT:
                    ProtoBuf.ProtoWriter.WriteInt32(4, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_TARGET:
                    ProtoBuf.ProtoWriter.WriteInt32(5, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_SPAWN:
                    ProtoBuf.ProtoWriter.WriteInt32(6, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_VICTORY:
                    ProtoBuf.ProtoWriter.WriteInt32(7, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_DAMAGE:
                    ProtoBuf.ProtoWriter.WriteInt32(8, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_BUFF:
                    ProtoBuf.ProtoWriter.WriteInt32(9, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_BUFF:
                    ProtoBuf.ProtoWriter.WriteInt32(10, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_MARCH:
                    ProtoBuf.ProtoWriter.WriteInt32(11, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_ENERGY:
                    ProtoBuf.ProtoWriter.WriteInt32(12, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_PATH:
                    ProtoBuf.ProtoWriter.WriteInt32(13, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_STUN:
                    ProtoBuf.ProtoWriter.WriteInt32(14, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_SET_TARGET:
                    ProtoBuf.ProtoWriter.WriteInt32(15, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_TURTLE:
                    ProtoBuf.ProtoWriter.WriteInt32(16, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_FIRE_PROJECTILE:
                    ProtoBuf.ProtoWriter.WriteInt32(17, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD:
                    ProtoBuf.ProtoWriter.WriteInt32(18, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD:
                    ProtoBuf.ProtoWriter.WriteInt32(19, __pbn__writer);
                    break;
                // COMBAT_COMMAND_ARMY_TELEPORT_POINT and COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL map to 20 and 21.
                case CombatCommandId.COMBAT_COMMAND_ARMY_TELEPORT_POINT:
                    ProtoBuf.ProtoWriter.WriteInt32(20, __pbn__writer);
                    break;
                case CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL:
                    ProtoBuf.ProtoWriter.WriteInt32(21, __pbn__writer);
                    break;
                default:
                    // Any value outside the twenty-one cases, such as an integer cast to
                    // CombatCommandId that names no member, raises an enum exception instead of
                    // writing an arbitrary number.
                    ProtoBuf.ProtoWriter.ThrowEnumException(__pbn__writer, __pbn__value);
                    break;
            }
        }
        {
            // armyId is written even when it is 0. As an Int32 varint, ids from 0 to 127 take one
            // byte, so 7 becomes 0x07 after the tag 0x10. Any negative id is sign-extended to ten
            // bytes.
            int __pbn__value = instance.armyId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, __pbn__writer);
            ProtoBuf.ProtoWriter.WriteInt32(__pbn__value, __pbn__writer);
        }
        {
            float __pbn__value = instance.timestamp;
            // The Fixed32 tag is 0x1D, that is (3 << 3) | 5. The float always takes four
            // little-endian IEEE 754 bytes whatever its magnitude, so 1.5 is written as 00 00 C0
            // 3F.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, __pbn__writer);
            ProtoBuf.ProtoWriter.WriteSingle(__pbn__value, __pbn__writer);
        }
        // Writes any extension data the header instance holds after the three known fields. This
        // keeps field numbers other than 1 to 3 on output, and CombatCommandHeader must implement
        // IExtensible for this call.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, __pbn__writer);
        #endregion
    }
}
