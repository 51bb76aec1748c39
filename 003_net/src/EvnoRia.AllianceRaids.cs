/*
 * Converts alliance-raid and battle-hero message objects to and from the protocol-buffer wire
 * format, with one static Write and one static Read overload per type, all on a single partial
 * TypeModel. Writers emit each field as a header plus a value. They nest child messages such as
 * heroes and contributions inside length-prefixed sub-items by calling the child's own Write
 * overload, and they finish by replaying any stored unknown fields. Readers loop over field
 * headers until the current message or sub-item ends, create the target object when the first
 * field arrives, and send unrecognised field numbers into extension data so those fields survive a
 * later write. Enum overloads map each member to a fixed integer and throw on any other value in
 * either direction.
 */
using System;
public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Fills obj from the reader, or a new instance when obj is null, and never returns null: a message
/// with no fields still yields a fresh object from the block after the loop. ReadFieldHeader
/// returns zero at the end of the enclosing message or sub-item, which ends the loop.
/// </summary>
private static net.velmevel.proto.AllianceRaidsContribution Read(net.velmevel.proto.AllianceRaidsContribution obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
// A null string from the reader leaves the existing userId unchanged rather than clearing it; the
// same guard applies to name below.
case 1:
// Each case creates the object on demand and registers it with NoteObject before reading, so the
// reader tracks the instance from the moment it exists.
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.userId = tmp; } }
break;
case 2:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.name = tmp; } }
break;
case 3:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		// A later duplicate of the same field overwrites the earlier value, so the last occurrence
		// on the wire wins.
		obj.protrait = source.ReadInt32();
break;
case 4:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.level = source.ReadInt32();
break;
case 5:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.contribution = source.ReadInt32();
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		// Unknown field numbers are kept on obj as extension data instead of being dropped, so a
		// later Write can emit them again unchanged.
		source.AppendExtensionData(obj);
break;
} }
			if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsContribution();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
/// <summary>
/// obj must be non-null, because GetType is called on it first. It must also be exactly
/// AllianceRaidsHero: a derived type is rejected, because this overload writes only the base
/// fields.
/// </summary>
private static void Write(net.velmevel.proto.AllianceRaidsHero obj, ProtoBuf.ProtoWriter dest)
		{
			Type type;
			if((type = obj.GetType()) != typeof(net.velmevel.proto.AllianceRaidsHero))
{
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.AllianceRaidsHero), type);
}
string tmp0002 = obj.id;
// A null id is left out entirely; no empty-string placeholder goes on the wire.
if(tmp0002!=null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(tmp0002, dest);
}
int tmp0003 = obj.casualty;
// casualty and defeat are written every time, even when zero or false. A negative casualty such as
// -1 takes a ten-byte varint, because Int32 values are sign-extended to 64 bits.
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tmp0003, dest);
bool tmp0004 = obj.defeat;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteBoolean(tmp0004, dest);
// Replays the unknown fields captured by a reader after the known ones, which keeps round-tripped
// messages intact.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
private static net.velmevel.proto.AllianceRaidsHero Read(net.velmevel.proto.AllianceRaidsHero obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
case 1:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.id = tmp; } }
break;
case 2:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.casualty = source.ReadInt32();
break;
case 3:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.defeat = source.ReadBoolean();
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		source.AppendExtensionData(obj);
break;
} }
			if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
/// <summary>
/// Writes campaign and done, then each hero as its own field-3 sub-item and each loot entry as its
/// own field-4 varint, so repeated fields are never packed on output.
/// </summary>
private static void Write(net.velmevel.proto.AllianceRaidsRecord obj, ProtoBuf.ProtoWriter dest)
		{
			Type type;
			ProtoBuf.SubItemToken token;
			if((type = obj.GetType()) != typeof(net.velmevel.proto.AllianceRaidsRecord))
{
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.AllianceRaidsRecord), type);
}
string tmp0006 = obj.campaign;
if(tmp0006!=null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(tmp0006, dest);
}
bool tmp0007 = obj.done;
// done is always emitted, so a false value still produces the two bytes 10 00.
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteBoolean(tmp0007, dest);
System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsHero> tmp0008 = obj.heroes;
if(tmp0008!=null)
{
System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsHero>.Enumerator enumerator = tmp0008.GetEnumerator();
while(enumerator.MoveNext())
{
net.velmevel.proto.AllianceRaidsHero obj5=enumerator.Current;

// The header is (3 << 3) | 2, byte 1A. StartSubItem reserves the length, Write fills the body and
// EndSubItem fills in the length, so the token must be closed before the next header is written.
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);token=ProtoBuf.ProtoWriter.StartSubItem(obj5, dest);
Write(obj5, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);

}
}
// A null list writes nothing, and so does an empty one, so a reader cannot tell them apart.
System.Collections.Generic.List<long> tmp0009 = obj.lootRecord;
if(tmp0009!=null)
{
System.Collections.Generic.List<long>.Enumerator enumerator0 = tmp0009.GetEnumerator();
while(enumerator0.MoveNext())
{
long current=enumerator0.Current;

// Each loot value gets its own header; for example 5 and 300 become 20 05 20 AC 02 in hex.
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt64(current, dest);

}
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
private static net.velmevel.proto.AllianceRaidsRecord Read(net.velmevel.proto.AllianceRaidsRecord obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
case 1:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRecord();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.campaign = tmp; } }
break;
case 2:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRecord();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.done = source.ReadBoolean();
break;
case 3:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRecord();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		{
var tmp0010 = obj.heroes;
if(tmp0010 == null)
{
tmp0010 = new System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsHero>();
}
// The field number is saved so TryReadFieldHeader can keep consuming consecutive field-3 entries
// in one pass. It only moves on when the next header has the same number, leaving any other field
// for the outer loop.
int field = source.FieldNumber;
do {
		// Each hero is read into a fresh object (null is passed in), bounded by StartSubItem and
		// EndSubItem, which limit the reader to that hero's length so the inner loop stops at the
		// end of the sub-item.
		System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsHero> tmpList = tmp0010; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); tmpList.Add(Read((net.velmevel.proto.AllianceRaidsHero)null, source)); ProtoBuf.ProtoReader.EndSubItem(token, source);
} while (source.TryReadFieldHeader(field));
}
break;
case 4:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRecord();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		{
var tmp0011 = obj.lootRecord;
if(tmp0011 == null)
{
tmp0011 = new System.Collections.Generic.List<long>();
}
// Loot values are accepted both unpacked and packed, since a writer may use either form for a
// repeated scalar.
if (source.WireType != ProtoBuf.WireType.String)
{
int field0 = source.FieldNumber;
do {
 tmp0011.Add(source.ReadInt64());
}while (source.TryReadFieldHeader(field0));
}
else
{
// The packed form is one length-delimited block of bare varints, and HasSubValue keeps reading
// until that length is used up. For example 22 03 05 AC 02 yields 5 and 300, the same values the
// writer emits unpacked.
ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) { tmp0011.Add(source.ReadInt64()); }
ProtoBuf.ProtoReader.EndSubItem(token0, source);
}
}
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRecord();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		source.AppendExtensionData(obj);
break;
} }
			if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRecord();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
/// <summary>
/// Writes the queue's itemId and its user ids. Field 2 is never written here, and the reader has no
/// case for it, so a field 2 arriving on the wire ends up in extension data.
/// </summary>
private static void Write(net.velmevel.proto.AllianceRaidsRequestQueue obj, ProtoBuf.ProtoWriter dest)
		{
			Type type;
			if((type = obj.GetType()) != typeof(net.velmevel.proto.AllianceRaidsRequestQueue))
{
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.AllianceRaidsRequestQueue), type);
}
string tmp0014 = obj.itemId;
if(tmp0014!=null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(tmp0014, dest);
}
System.Collections.Generic.List<string> tmp0015 = obj.userIds;
if(tmp0015!=null)
{
System.Collections.Generic.List<string>.Enumerator enumerator = tmp0015.GetEnumerator();
while(enumerator.MoveNext())
{
string current=enumerator.Current;

// Every user id gets its own field-3 header in list order, which the reader keeps by appending.
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(current, dest);

}
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
private static net.velmevel.proto.AllianceRaidsRequestQueue Read(net.velmevel.proto.AllianceRaidsRequestQueue obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
case 1:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueue();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.itemId = tmp; } }
break;
case 3:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueue();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		{
var tmp0016 = obj.userIds;
if(tmp0016 == null)
{
tmp0016 = new System.Collections.Generic.List<string>();
}
// Consecutive field-3 strings are appended in a single pass. Strings cannot be packed, so only the
// repeated-header form exists.
int field = source.FieldNumber;
do {
		tmp0016.Add(source.ReadString());
} while (source.TryReadFieldHeader(field));
}
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueue();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		source.AppendExtensionData(obj);
break;
} }
			if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueue();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
/// <summary>
/// Writes itemId, then each requester as a length-prefixed field-2 sub-item that holds a complete
/// contribution message.
/// </summary>
private static void Write(net.velmevel.proto.AllianceRaidsRequestQueueInfo obj, ProtoBuf.ProtoWriter dest)
		{
			Type type;
			ProtoBuf.SubItemToken token;
			if((type = obj.GetType()) != typeof(net.velmevel.proto.AllianceRaidsRequestQueueInfo))
{
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.AllianceRaidsRequestQueueInfo), type);
}
string tmp0018 = obj.itemId;
if(tmp0018!=null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(tmp0018, dest);
}
System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsContribution> tmp0019 = obj.requesters;
if(tmp0019!=null)
{
System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsContribution>.Enumerator enumerator = tmp0019.GetEnumerator();
while(enumerator.MoveNext())
{
net.velmevel.proto.AllianceRaidsContribution obj5=enumerator.Current;

ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);token=ProtoBuf.ProtoWriter.StartSubItem(obj5, dest);
// Recurses into the contribution overload, which writes that contribution's own fields and
// extension data inside the sub-item.
Write(obj5, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);

}
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
private static net.velmevel.proto.AllianceRaidsRequestQueueInfo Read(net.velmevel.proto.AllianceRaidsRequestQueueInfo obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
case 1:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueueInfo();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.itemId = tmp; } }
break;
case 2:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueueInfo();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		{
var tmp0021 = obj.requesters;
if(tmp0021 == null)
{
tmp0021 = new System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsContribution>();
}
int field = source.FieldNumber;
do {
		// Each requester is read through the contribution Read with null, so every element is a
		// new object even when the list already holds entries.
		System.Collections.Generic.List<net.velmevel.proto.AllianceRaidsContribution> tmpList = tmp0021; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); tmpList.Add(Read((net.velmevel.proto.AllianceRaidsContribution)null, source)); ProtoBuf.ProtoReader.EndSubItem(token, source);
} while (source.TryReadFieldHeader(field));
}
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueueInfo();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		source.AppendExtensionData(obj);
break;
} }
			if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsRequestQueueInfo();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
/// <summary>
/// The wire number comes from this switch, not from the member's underlying value. For example,
/// Sleeping is written as 08 02: field 1, varint 2.
/// </summary>
private static void Write(net.velmevel.proto.AllianceRaidsState obj, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
switch(obj)
			{case net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked:
					 ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					 return;
case net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess:
					 ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					 return;
case net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished:
					 ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					 return;
case net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed:
					 ProtoBuf.ProtoWriter.WriteInt32(3, dest);
					 return;
}
// Reached only for a value outside the four members, such as a cast integer; the exception reports
// that value instead of writing it.
ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
/// <summary>
/// Reads only the varint value, not the header, and maps 0 to 3 back to members, so a value of 2
/// gives Sleeping.
/// </summary>
private static net.velmevel.proto.AllianceRaidsState Read(net.velmevel.proto.AllianceRaidsState value, ProtoBuf.ProtoReader source)
		{
			int num = source.ReadInt32();
			switch(num)
{
case 0: return net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked;
case 1: return net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess;
case 2: return net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished;
case 3: return net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed;
}
// Any other number, such as 7, throws instead of returning a guessed state.
source.ThrowEnumException(typeof(net.velmevel.proto.AllianceRaidsState), num);
return default(net.velmevel.proto.AllianceRaidsState);
		}
/// <summary>
/// Writes an attempt: userId when non-null, then tryCount, time and totalDamage unconditionally, so
/// zero counts still appear on the wire.
/// </summary>
private static void Write(net.velmevel.proto.AllianceRaidsTry obj, ProtoBuf.ProtoWriter dest)
		{
			Type type;
			if((type = obj.GetType()) != typeof(net.velmevel.proto.AllianceRaidsTry))
{
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.AllianceRaidsTry), type);
}
string tmp0024 = obj.userId;
if(tmp0024!=null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(tmp0024, dest);
}
int tmp0025 = obj.tryCount;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tmp0025, dest);
long tmp0026 = obj.time;
// time is a 64-bit varint, so values beyond the Int32 range pass through intact.
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt64(tmp0026, dest);
int tmp0027 = obj.totalDamage;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tmp0027, dest);
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
private static net.velmevel.proto.AllianceRaidsTry Read(net.velmevel.proto.AllianceRaidsTry obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
case 1:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsTry();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		 { string tmp = source.ReadString(); if(tmp != null) { obj.userId = tmp; } }
break;
case 2:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsTry();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.tryCount = source.ReadInt32();
break;
case 3:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsTry();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		// Read as Int64 to match the writer, since reading it as Int32 would truncate large
		// values.
		obj.time = source.ReadInt64();
break;
case 4:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsTry();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.totalDamage = source.ReadInt32();
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsTry();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		source.AppendExtensionData(obj);
break;
} }
			if(obj == null)
{
obj = new net.velmevel.proto.AllianceRaidsTry();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
/// <summary>
/// Uses the same scheme as the raid state, as field 1: Normal is 0, MuFa is 1 and Turntable is 2.
/// </summary>
private static void Write(net.velmevel.proto.AllianceType obj, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
switch(obj)
			{case net.velmevel.proto.AllianceType.AT_OPEN:
					 ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					 return;
case net.velmevel.proto.AllianceType.AT_CLOSE:
					 ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					 return;
case net.velmevel.proto.AllianceType.AT_APPLICATION:
					 ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					 return;
}
ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
private static net.velmevel.proto.AllianceType Read(net.velmevel.proto.AllianceType value, ProtoBuf.ProtoReader source)
		{
			int num = source.ReadInt32();
			switch(num)
{
case 0: return net.velmevel.proto.AllianceType.AT_OPEN;
case 1: return net.velmevel.proto.AllianceType.AT_CLOSE;
case 2: return net.velmevel.proto.AllianceType.AT_APPLICATION;
}
// Numbers outside 0 to 2 throw.
source.ThrowEnumException(typeof(net.velmevel.proto.AllianceType), num);
return default(net.velmevel.proto.AllianceType);
		}
/// <summary>
/// MemBlob travels as 0 and TurntableBlob as 1; for example, TurntableBlob is written as 08 01.
/// </summary>
private static void Write(net.velmevel.proto.BattleDataBlob obj, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
switch(obj)
			{case net.velmevel.proto.BattleDataBlob.BD_BATTLE:
					 ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					 return;
case net.velmevel.proto.BattleDataBlob.BD_COUNT:
					 ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					 return;
}
ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
private static net.velmevel.proto.BattleDataBlob Read(net.velmevel.proto.BattleDataBlob value, ProtoBuf.ProtoReader source)
		{
			int num = source.ReadInt32();
			switch(num)
{
case 0: return net.velmevel.proto.BattleDataBlob.BD_BATTLE;
case 1: return net.velmevel.proto.BattleDataBlob.BD_COUNT;
}
source.ThrowEnumException(typeof(net.velmevel.proto.BattleDataBlob), num);
return default(net.velmevel.proto.BattleDataBlob);
		}
/// <summary>
/// Writes the nested memHero as a field-1 sub-item when present. It then writes row, column and
/// heroId only when their Specified flags are set, so a zero value can be sent or omitted on
/// purpose.
/// </summary>
private static void Write(net.velmevel.proto.BattleHero obj, ProtoBuf.ProtoWriter dest)
		{
			Type type;
			ProtoBuf.SubItemToken token;
			if((type = obj.GetType()) != typeof(net.velmevel.proto.BattleHero))
{
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.BattleHero), type);
}
net.velmevel.proto.MemHero tmp0032 = obj.memHero;
if(tmp0032!=null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
token=ProtoBuf.ProtoWriter.StartSubItem(tmp0032, dest);
// Hands memHero to its own Write overload; everything it writes lands inside this sub-item's
// length.
Write(tmp0032, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
// The flag, not the value, decides presence: row 0 with rowSpecified true is written as 10 00,
// while any row with the flag false is left out.
if(obj.rowSpecified)
{
int tmp0033 = obj.row;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tmp0033, dest);
}
if(obj.columnSpecified)
{
int tmp0034 = obj.column;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tmp0034, dest);
}
if(obj.heroIdSpecified)
{
int tmp0035 = obj.heroId;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(tmp0035, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
private static net.velmevel.proto.BattleHero Read(net.velmevel.proto.BattleHero obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while((num = source.ReadFieldHeader()) > 0) { switch(num) {
case 1:
if(obj == null)
{
obj = new net.velmevel.proto.BattleHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		{
var tmp0037 = obj.memHero;
// The current memHero is handed to its Read overload instead of null, unlike the list elements
// above. The returned object replaces memHero only when it is non-null.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); net.velmevel.proto.MemHero tmp = Read(tmp0037, source); ProtoBuf.ProtoReader.EndSubItem(token, source);
if(tmp!=null)
{
obj.memHero = tmp;
}
}
break;
case 2:
if(obj == null)
{
obj = new net.velmevel.proto.BattleHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.row = source.ReadInt32();
// Reading a value also sets its flag, so a hero that round-trips through Read and Write keeps
// exactly the optional fields it arrived with.
obj.rowSpecified = true;
break;
case 3:
if(obj == null)
{
obj = new net.velmevel.proto.BattleHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.column = source.ReadInt32();
obj.columnSpecified = true;
break;
case 4:
if(obj == null)
{
obj = new net.velmevel.proto.BattleHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		obj.heroId = source.ReadInt32();
obj.heroIdSpecified = true;
break;
default:
if(obj == null)
{
obj = new net.velmevel.proto.BattleHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
		source.AppendExtensionData(obj);
break;
} }
			// A BattleHero sub-item with no fields still yields a new object, with every Specified
			// flag false.
			if(obj == null)
{
obj = new net.velmevel.proto.BattleHero();
ProtoBuf.ProtoReader.NoteObject(obj, source);
}
return obj;
		}
}
