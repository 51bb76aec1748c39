/*
 * Converts the combat command messages to and from the protobuf wire format, field by field,
 * through protobuf-net's ProtoReader and ProtoWriter, with one static Read or Write overload per
 * message type chosen by parameter type. Each Read loops over field headers until the reader
 * reports the end of the message. It creates the target object on the first field, registers it
 * with NoteObject, and routes any field number it does not recognise into the object's extension
 * data. Each Write emits only the fields whose Specified flag is set, or, for nested vectors,
 * those that are non-null. It then appends the stored extension data, so unknown fields pass
 * through unchanged. Nested MsgVector3 values are framed with StartSubItem/EndSubItem and handed
 * to the MsgVector3 overloads.
 */
using ProtoBuf;using ProtoBuf.Meta;using System;using System.Collections.Generic;using System.ComponentModel;using System.IO;using System.Text;using net.velmevel.proto;public sealed partial class EvnoRia : TypeModel {
/// <summary>
/// Fills obj when the caller passes an existing instance, and builds a new one when obj is null.
/// The fallback creation after the loop means the result is never null, even for a zero-length
/// message.
/// </summary>
private static net.velmevel.proto.CombatCommandArmySetTarget Read(net.velmevel.proto.CombatCommandArmySetTarget obj, ProtoReader source)
{int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 1:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySetTarget(); ProtoReader.NoteObject(obj, source);}int valtargetId_1 = source.ReadInt32();obj.targetId = valtargetId_1;obj.targetIdSpecified = true;break;
// If a field number repeats on the wire, the later value overwrites the earlier one, so the last
// slotNum wins. The Specified flag records presence, which lets a sent 0 be told apart from an
// absent field.
case 2:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySetTarget(); ProtoReader.NoteObject(obj, source);}int valslotNum_1 = source.ReadInt32();obj.slotNum = valslotNum_1;obj.slotNumSpecified = true;break;
// Wire values map 0 to SingleAlly, 1 to SingleEnemy and 2 to Group. Any other number, for example
// 5, is passed to ThrowEnumException instead of being stored, so this mapping must change whenever
// the enum's wire numbers change.
case 3:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySetTarget(); ProtoReader.NoteObject(obj, source);}net.velmevel.proto.CombatPairType valpairType = default(net.velmevel.proto.CombatPairType);int valpairType_1 = source.ReadInt32();if(valpairType_1 == 0) valpairType = net.velmevel.proto.CombatPairType.COMBAT_PAIR_NONE; else if(valpairType_1 == 1) valpairType = net.velmevel.proto.CombatPairType.COMBAT_PAIR_FLANK; else if(valpairType_1 == 2) valpairType = net.velmevel.proto.CombatPairType.COMBAT_PAIR_MATCHED; else source.ThrowEnumException(typeof(net.velmevel.proto.CombatPairType), valpairType_1);obj.pairType = valpairType;obj.pairTypeSpecified = true;break;
// An unrecognised field number, such as 4 from a newer sender, is copied raw into obj's extension
// data rather than being dropped.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySetTarget(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySetTarget(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// The exact-type check rejects subclasses, because only this type's fields would be serialized.
/// position is written as field 1 with the length-delimited wire type inside a sub-item frame, and
/// a null position is simply omitted. Team.A, B and NEUTRAL are written as 0, 1 and 2; for example,
/// Team.B with teamSpecified produces header byte 16 ((2&lt;&lt;3)|0) followed by varint 1.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmySpawn obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmySpawn)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmySpawn), obj.GetType());net.velmevel.proto.MsgVector3 valposition = obj.position;if(valposition != null){ProtoWriter.WriteFieldHeader(1, WireType.String, dest);{SubItemToken token = ProtoWriter.StartSubItem(valposition, dest);Write(valposition, dest);ProtoWriter.EndSubItem(token, dest);}}if(obj.teamSpecified){net.velmevel.proto.Team valteam = obj.team;ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);if(valteam == net.velmevel.proto.Team.TEAM_UNKNOWN) ProtoWriter.WriteInt32(0, dest); else if(valteam == net.velmevel.proto.Team.TEAM_FRIEND) ProtoWriter.WriteInt32(1, dest); else if(valteam == net.velmevel.proto.Team.TEAM_ENEMY) ProtoWriter.WriteInt32(2, dest); else ProtoWriter.ThrowEnumException(dest, valteam);}if(obj.logCombatSpecified){bool vallogCombat = obj.logCombat;ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);ProtoWriter.WriteBoolean(vallogCombat, dest);}ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Mirrors the Spawn Write: field 1 fills position, field 2 fills team and field 3 fills logCombat.
/// The scalar fields also set their Specified flags so the same fields are emitted again on a later
/// Write.
/// </summary>
private static net.velmevel.proto.CombatCommandArmySpawn Read(net.velmevel.proto.CombatCommandArmySpawn obj, ProtoReader source)
{net.velmevel.proto.Team valteam = default(net.velmevel.proto.Team);
// ReadFieldHeader returns 0 at the end of the current message. When this method runs inside a
// nested sub-item, the limit set by the caller's StartSubItem is what stops the loop.
int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 1:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySpawn(); ProtoReader.NoteObject(obj, source);}net.velmevel.proto.MsgVector3 valposition = obj.position;SubItemToken token = ProtoReader.StartSubItem(source);valposition = Read(valposition, source);ProtoReader.EndSubItem(token, source);net.velmevel.proto.MsgVector3 valposition_1 = valposition;if((object)(valposition_1) != null) {obj.position = valposition_1;}break;
// Decodes 0, 1 and 2 back to Team.A, B and NEUTRAL, the exact inverse of the Write mapping. Any
// other value goes to ThrowEnumException instead of being assigned.
case 2:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySpawn(); ProtoReader.NoteObject(obj, source);}int valteam_1 = source.ReadInt32();if(valteam_1 == 0) valteam = net.velmevel.proto.Team.TEAM_UNKNOWN; else if(valteam_1 == 1) valteam = net.velmevel.proto.Team.TEAM_FRIEND; else if(valteam_1 == 2) valteam = net.velmevel.proto.Team.TEAM_ENEMY; else source.ThrowEnumException(typeof(net.velmevel.proto.Team), valteam_1);obj.team = valteam;obj.teamSpecified = true;break;
// A boolean is read as a varint, and false still counts as present because logCombatSpecified
// becomes true.
case 3:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySpawn(); ProtoReader.NoteObject(obj, source);}bool vallogCombat = source.ReadBoolean();obj.logCombat = vallogCombat;obj.logCombatSpecified = true;break;
// Unknown fields are kept here so that the Spawn Write's AppendExtensionData can put them back on
// the wire.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySpawn(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmySpawn(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// activate is written only when activateSpecified is true, so an unset Stun writes nothing beyond
/// its extension data. With the flag set, false is still written as field 1 with varint 0.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmyStun obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmyStun)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmyStun), obj.GetType());if(obj.activateSpecified){bool valactivate = obj.activate;ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteBoolean(valactivate, dest);}ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Field 1 restores activate and its Specified flag; every other field number is kept as extension
/// data.
/// </summary>
private static net.velmevel.proto.CombatCommandArmyStun Read(net.velmevel.proto.CombatCommandArmyStun obj, ProtoReader source)
{int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 1:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyStun(); ProtoReader.NoteObject(obj, source);}bool valactivate = source.ReadBoolean();obj.activate = valactivate;obj.activateSpecified = true;break;
// Anything other than field 1 ends up here and is preserved for re-emission.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyStun(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyStun(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// A string field needs both its Specified flag and a non-null value; if the flag is set but the
/// value is null, nothing is written, and a reader will see the field as absent. For example,
/// abilityName as field 3 starts with header byte 26 ((3&lt;&lt;3)|2), then the byte length, then
/// the string bytes.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmyTakeBuff obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmyTakeBuff)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmyTakeBuff), obj.GetType());if(obj.buffIdSpecified){int valbuffId = obj.buffId;ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteInt32(valbuffId, dest);}if(obj.attackerIdSpecified){int valattackerId = obj.attackerId;ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteInt32(valattackerId, dest);}if(obj.abilityNameSpecified){string valabilityName = obj.abilityName;if((object)valabilityName != null){ProtoWriter.WriteFieldHeader(3, WireType.String, dest);ProtoWriter.WriteString(valabilityName, dest);}}if(obj.behaviorNameSpecified){string valbehaviorName = obj.behaviorName;if((object)valbehaviorName != null){ProtoWriter.WriteFieldHeader(4, WireType.String, dest);ProtoWriter.WriteString(valbehaviorName, dest);}}ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Reverses the TakeBuff Write for field numbers 1 to 4. A message with none of them still returns
/// a fresh instance with every Specified flag false.
/// </summary>
private static net.velmevel.proto.CombatCommandArmyTakeBuff Read(net.velmevel.proto.CombatCommandArmyTakeBuff obj, ProtoReader source)
{int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 1:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeBuff(); ProtoReader.NoteObject(obj, source);}int valbuffId_1 = source.ReadInt32();obj.buffId = valbuffId_1;obj.buffIdSpecified = true;break;
// attackerId here uses field number 2, while TakeDamage uses field 1 for its attackerId, so field
// numbers are local to each message type.
case 2:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeBuff(); ProtoReader.NoteObject(obj, source);}int valattackerId_1 = source.ReadInt32();obj.attackerId = valattackerId_1;obj.attackerIdSpecified = true;break;
// A null from ReadString leaves any existing abilityName untouched, yet abilityNameSpecified is
// set to true either way.
case 3:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeBuff(); ProtoReader.NoteObject(obj, source);}string valabilityName_1 = source.ReadString();if((object)(valabilityName_1) != null) {obj.abilityName = valabilityName_1;}obj.abilityNameSpecified = true;break;
// The same null handling applies to behaviorName as to abilityName above.
case 4:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeBuff(); ProtoReader.NoteObject(obj, source);}string valbehaviorName_1 = source.ReadString();if((object)(valbehaviorName_1) != null) {obj.behaviorName = valbehaviorName_1;}obj.behaviorNameSpecified = true;break;
// Field numbers above 4 are stored as extension data instead of raising an error.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeBuff(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeBuff(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// Writes fields 1 to 10 in ascending order. The two MsgVector3 fields have no Specified flag, so a
/// null value is the only way to leave them out. FlankBonus None, Front and Back are written as 0,
/// 1 and 2; any other value goes to ThrowEnumException, and nothing after field 8 is written for
/// that call.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmyTakeDamage obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmyTakeDamage)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmyTakeDamage), obj.GetType());if(obj.attackerIdSpecified){int valattackerId = obj.attackerId;ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteInt32(valattackerId, dest);}if(obj.abilityNameSpecified){string valabilityName = obj.abilityName;if((object)valabilityName != null){ProtoWriter.WriteFieldHeader(2, WireType.String, dest);ProtoWriter.WriteString(valabilityName, dest);}}if(obj.payloadNameSpecified){string valpayloadName = obj.payloadName;if((object)valpayloadName != null){ProtoWriter.WriteFieldHeader(3, WireType.String, dest);ProtoWriter.WriteString(valpayloadName, dest);}}if(obj.behaviorNameSpecified){string valbehaviorName = obj.behaviorName;if((object)valbehaviorName != null){ProtoWriter.WriteFieldHeader(4, WireType.String, dest);ProtoWriter.WriteString(valbehaviorName, dest);}}net.velmevel.proto.MsgVector3 valattackDirection = obj.attackDirection;if(valattackDirection != null){ProtoWriter.WriteFieldHeader(5, WireType.String, dest);{SubItemToken token = ProtoWriter.StartSubItem(valattackDirection, dest);Write(valattackDirection, dest);ProtoWriter.EndSubItem(token, dest);}}net.velmevel.proto.MsgVector3 valattackLocation = obj.attackLocation;if(valattackLocation != null){ProtoWriter.WriteFieldHeader(6, WireType.String, dest);{SubItemToken token = ProtoWriter.StartSubItem(valattackLocation, dest);Write(valattackLocation, dest);ProtoWriter.EndSubItem(token, dest);}}if(obj.critIfAllowedSpecified){bool valcritIfAllowed = obj.critIfAllowed;ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);ProtoWriter.WriteBoolean(valcritIfAllowed, dest);}if(obj.flankBonusSpecified){net.velmevel.proto.FlankBonus valflankBonus = obj.flankBonus;ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);if(valflankBonus == net.velmevel.proto.FlankBonus.FLANK_BONUS_NONE) ProtoWriter.WriteInt32(0, dest); else if(valflankBonus == net.velmevel.proto.FlankBonus.FLANK_BONUS_FLANK) ProtoWriter.WriteInt32(1, dest); else if(valflankBonus == net.velmevel.proto.FlankBonus.FLANK_BONUS_PREEMPTIVE_STRIKE) ProtoWriter.WriteInt32(2, dest); else ProtoWriter.ThrowEnumException(dest, valflankBonus);}if(obj.isProcSpecified){bool valisProc = obj.isProc;ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);ProtoWriter.WriteBoolean(valisProc, dest);}if(obj.abilityLevelSpecified){int valabilityLevel = obj.abilityLevel;ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);ProtoWriter.WriteInt32(valabilityLevel, dest);}ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Reads the ten TakeDamage fields. valflankBonus is declared before the loop and is overwritten
/// each time field 8 appears.
/// </summary>
private static net.velmevel.proto.CombatCommandArmyTakeDamage Read(net.velmevel.proto.CombatCommandArmyTakeDamage obj, ProtoReader source)
{net.velmevel.proto.FlankBonus valflankBonus = default(net.velmevel.proto.FlankBonus);
// Fields may arrive in any order, because each case sets its own member independently.
int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 1:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}int valattackerId_1 = source.ReadInt32();obj.attackerId = valattackerId_1;obj.attackerIdSpecified = true;break;
// As with the other string fields, a null result keeps the prior value but still marks abilityName
// as present.
case 2:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}string valabilityName_1 = source.ReadString();if((object)(valabilityName_1) != null) {obj.abilityName = valabilityName_1;}obj.abilityNameSpecified = true;break;
// payloadName follows the same rule: it is assigned only when non-null and flagged as present
// regardless.
case 3:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}string valpayloadName_1 = source.ReadString();if((object)(valpayloadName_1) != null) {obj.payloadName = valpayloadName_1;}obj.payloadNameSpecified = true;break;
// behaviorName is field 4 here, as it is in TakeBuff.
case 4:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}string valbehaviorName_1 = source.ReadString();if((object)(valbehaviorName_1) != null) {obj.behaviorName = valbehaviorName_1;}obj.behaviorNameSpecified = true;break;
// The current attackDirection is passed into the MsgVector3 Read, so a repeated field 5 merges
// into the same instance instead of replacing it. The result is assigned back only when it is
// non-null.
case 5:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}net.velmevel.proto.MsgVector3 valattackDirection = obj.attackDirection;SubItemToken token = ProtoReader.StartSubItem(source);valattackDirection = Read(valattackDirection, source);ProtoReader.EndSubItem(token, source);net.velmevel.proto.MsgVector3 valattackDirection_1 = valattackDirection;if((object)(valattackDirection_1) != null) {obj.attackDirection = valattackDirection_1;}break;
// token_1 is a separate name because token is already declared in the switch's shared scope by
// case 5. The logic is otherwise the same as case 5, applied to attackLocation.
case 6:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}net.velmevel.proto.MsgVector3 valattackLocation = obj.attackLocation;SubItemToken token_1 = ProtoReader.StartSubItem(source);valattackLocation = Read(valattackLocation, source);ProtoReader.EndSubItem(token_1, source);net.velmevel.proto.MsgVector3 valattackLocation_1 = valattackLocation;if((object)(valattackLocation_1) != null) {obj.attackLocation = valattackLocation_1;}break;
// critIfAllowed is decoded as a varint boolean and marked as present.
case 7:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}bool valcritIfAllowed = source.ReadBoolean();obj.critIfAllowed = valcritIfAllowed;obj.critIfAllowedSpecified = true;break;
// Inverts the Write mapping: 0 becomes None, 1 Front and 2 Back. A value such as 3 goes to
// ThrowEnumException instead of being stored.
case 8:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}int valflankBonus_1 = source.ReadInt32();if(valflankBonus_1 == 0) valflankBonus = net.velmevel.proto.FlankBonus.FLANK_BONUS_NONE; else if(valflankBonus_1 == 1) valflankBonus = net.velmevel.proto.FlankBonus.FLANK_BONUS_FLANK; else if(valflankBonus_1 == 2) valflankBonus = net.velmevel.proto.FlankBonus.FLANK_BONUS_PREEMPTIVE_STRIKE; else source.ThrowEnumException(typeof(net.velmevel.proto.FlankBonus), valflankBonus_1);obj.flankBonus = valflankBonus;obj.flankBonusSpecified = true;break;
// isProc, like the other booleans, counts as present even when its value is false.
case 9:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}bool valisProc = source.ReadBoolean();obj.isProc = valisProc;obj.isProcSpecified = true;break;
// abilityLevel is read as a plain Int32 varint, with no range check.
case 10:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}int valabilityLevel_1 = source.ReadInt32();obj.abilityLevel = valabilityLevel_1;obj.abilityLevelSpecified = true;break;
// Field numbers above 10 are kept in extension data so that the TakeDamage Write re-emits them.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeDamage(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// life is written under field number 2, and field 1 is never written here. If a field 1 is
/// received, Read stores it as extension data and this Write re-emits it unchanged.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmyTakeLifeSteal obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmyTakeLifeSteal)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmyTakeLifeSteal), obj.GetType());if(obj.lifeSpecified){int vallife = obj.life;ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteInt32(vallife, dest);}ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Only field 2 is mapped to a member; every other field number goes to the default branch.
/// </summary>
private static net.velmevel.proto.CombatCommandArmyTakeLifeSteal Read(net.velmevel.proto.CombatCommandArmyTakeLifeSteal obj, ProtoReader source)
{int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 2:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeLifeSteal(); ProtoReader.NoteObject(obj, source);}int vallife = source.ReadInt32();obj.life = vallife;obj.lifeSpecified = true;break;
// A field 1 in the input ends up here, alongside any other unknown field.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeLifeSteal(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTakeLifeSteal(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// The location is written only when it is non-null, framed as a length-delimited sub-item under
/// field 1.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmyTeleportPoint obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmyTeleportPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmyTeleportPoint), obj.GetType());net.velmevel.proto.MsgVector3 vallocation = obj.location;if(vallocation != null){ProtoWriter.WriteFieldHeader(1, WireType.String, dest);{SubItemToken token = ProtoWriter.StartSubItem(vallocation, dest);Write(vallocation, dest);ProtoWriter.EndSubItem(token, dest);}}ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Field 1 merges into any existing location via the MsgVector3 Read, and a non-null result is
/// stored back.
/// </summary>
private static net.velmevel.proto.CombatCommandArmyTeleportPoint Read(net.velmevel.proto.CombatCommandArmyTeleportPoint obj, ProtoReader source)
{int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{case 1:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTeleportPoint(); ProtoReader.NoteObject(obj, source);}net.velmevel.proto.MsgVector3 vallocation = obj.location;SubItemToken token = ProtoReader.StartSubItem(source);vallocation = Read(vallocation, source);ProtoReader.EndSubItem(token, source);net.velmevel.proto.MsgVector3 vallocation_1 = vallocation;if((object)(vallocation_1) != null) {obj.location = vallocation_1;}break;
// Unknown fields are appended raw to the object's extension data.
default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTeleportPoint(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyTeleportPoint(); ProtoReader.NoteObject(obj, source);}return obj;}
/// <summary>
/// Victory has no fields of its own, so after the exact-type check only its extension data is
/// written, which may be zero bytes.
/// </summary>
private static void Write(net.velmevel.proto.CombatCommandArmyVictory obj, ProtoWriter dest)
{if(obj.GetType() != typeof(net.velmevel.proto.CombatCommandArmyVictory)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatCommandArmyVictory), obj.GetType());ProtoWriter.AppendExtensionData(obj, dest);}
/// <summary>
/// Every field header falls to the default branch, so all incoming data is kept as extension data.
/// An empty message still yields a new, registered instance.
/// </summary>
private static net.velmevel.proto.CombatCommandArmyVictory Read(net.velmevel.proto.CombatCommandArmyVictory obj, ProtoReader source)
{int num;while((num = source.ReadFieldHeader()) > 0){switch(num)
{default:if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyVictory(); ProtoReader.NoteObject(obj, source);}source.AppendExtensionData(obj);break;
}}if((object)(obj) == null) {obj = new net.velmevel.proto.CombatCommandArmyVictory(); ProtoReader.NoteObject(obj, source);}return obj;}
}

