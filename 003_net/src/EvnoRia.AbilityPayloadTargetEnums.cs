/*
 * Converts the ability enums and two alliance message classes to and from the protobuf wire
 * format, using static Read and Write overloads on EvnoRia, a TypeModel. Each enum Write emits
 * field 1 as a varint holding the member's numeric value and throws for any value it does not
 * list. The matching Read turns that integer back into the member and throws the same way for
 * unknown integers. Message writers emit their fields in ascending field-number order and end with
 * stored extension data. Message readers loop over field headers, create the object when first
 * needed, and keep unrecognized fields as extension data so a later write sends them out again.
 */
using ProtoBuf.Meta;

using ProtoBuf;
	public sealed partial class EvnoRia : TypeModel
	{
		/// <summary>
		/// Reads the varint value of a field whose header the caller has already consumed, and
		/// returns the AbilityPayloadAction member with that number. Only the six listed members
		/// are accepted. Any other integer reaches ThrowEnumException, so a bad stream fails here
		/// instead of producing an undefined enum value.
		/// </summary>
		private static net.velmevel.proto.AbilityPayloadAction Read(net.velmevel.proto.AbilityPayloadAction val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityPayloadAction.ABPA_Invalid: return net.velmevel.proto.AbilityPayloadAction.ABPA_Invalid;
				case (int)net.velmevel.proto.AbilityPayloadAction.ABPA_ReplaceDefault: return net.velmevel.proto.AbilityPayloadAction.ABPA_ReplaceDefault;
				case (int)net.velmevel.proto.AbilityPayloadAction.ABPA_ReplaceActive: return net.velmevel.proto.AbilityPayloadAction.ABPA_ReplaceActive;
				case (int)net.velmevel.proto.AbilityPayloadAction.ABPA_AugmentDefault: return net.velmevel.proto.AbilityPayloadAction.ABPA_AugmentDefault;
				case (int)net.velmevel.proto.AbilityPayloadAction.ABPA_AugmentActive: return net.velmevel.proto.AbilityPayloadAction.ABPA_AugmentActive;
				case (int)net.velmevel.proto.AbilityPayloadAction.ABPA_DirectFire: return net.velmevel.proto.AbilityPayloadAction.ABPA_DirectFire;
			}
			// ThrowEnumException reports the enum type and the rejected integer, and control does
			// not return from it.
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityPayloadAction), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// Writes the value as field 1 with varint wire type, so a bare enum travels as a one-field
		/// message. The integer written is the member's own numeric value, not its position in the
		/// switch. The header is written before the range check, so an unlisted value throws after
		/// the header bytes are already in dest.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityPayloadBehaviorType val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Damage: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Buff: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadBehaviorType.APBT_DeBuff: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				// This case is reached for an integer cast into the enum that matches none of the
				// named members here. In that case nothing is written after the header.
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Reverses the Write above: a value written as Healing reads back as Healing, because both
		/// sides use the same numeric cast. As with every enum Read here, the caller must already
		/// have read the header of field 1.
		/// </summary>
		private static net.velmevel.proto.AbilityPayloadBehaviorType Read(net.velmevel.proto.AbilityPayloadBehaviorType val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Invalid: return net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Invalid;
				case (int)net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Damage: return net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Damage;
				case (int)net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Buff: return net.velmevel.proto.AbilityPayloadBehaviorType.APBT_Buff;
				case (int)net.velmevel.proto.AbilityPayloadBehaviorType.APBT_DeBuff: return net.velmevel.proto.AbilityPayloadBehaviorType.APBT_DeBuff;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityPayloadBehaviorType), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// AbilityPayloadDeliveryType uses the same scheme: the header of field 1, then the
		/// member's integer. Only the four listed members can be written.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityPayloadDeliveryType val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityPayloadDeliveryType.APD_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadDeliveryType.APD_Instant: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadDeliveryType.APD_Projectile: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadDeliveryType.APD_HomingProjectile: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Accepts exactly the four integers that the Write above can produce. Anything that Write
		/// emits therefore round-trips, and any other integer stops the read with an enum
		/// exception.
		/// </summary>
		private static net.velmevel.proto.AbilityPayloadDeliveryType Read(net.velmevel.proto.AbilityPayloadDeliveryType val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityPayloadDeliveryType.APD_Invalid: return net.velmevel.proto.AbilityPayloadDeliveryType.APD_Invalid;
				case (int)net.velmevel.proto.AbilityPayloadDeliveryType.APD_Instant: return net.velmevel.proto.AbilityPayloadDeliveryType.APD_Instant;
				case (int)net.velmevel.proto.AbilityPayloadDeliveryType.APD_Projectile: return net.velmevel.proto.AbilityPayloadDeliveryType.APD_Projectile;
				case (int)net.velmevel.proto.AbilityPayloadDeliveryType.APD_HomingProjectile: return net.velmevel.proto.AbilityPayloadDeliveryType.APD_HomingProjectile;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityPayloadDeliveryType), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// AbilityPayloadType follows the same field-1 varint layout. A member added to the enum
		/// also needs a case here and in the Read below; otherwise that member throws on both
		/// sides.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityPayloadType val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityPayloadType.APT_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadType.APT_FireOnce: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadType.APT_Persistent: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityPayloadType.APT_BasicAttack: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Maps the four accepted integers back to Enemy, Friendly, Self or Special; every other
		/// integer throws.
		/// </summary>
		private static net.velmevel.proto.AbilityPayloadType Read(net.velmevel.proto.AbilityPayloadType val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityPayloadType.APT_Invalid: return net.velmevel.proto.AbilityPayloadType.APT_Invalid;
				case (int)net.velmevel.proto.AbilityPayloadType.APT_FireOnce: return net.velmevel.proto.AbilityPayloadType.APT_FireOnce;
				case (int)net.velmevel.proto.AbilityPayloadType.APT_Persistent: return net.velmevel.proto.AbilityPayloadType.APT_Persistent;
				case (int)net.velmevel.proto.AbilityPayloadType.APT_BasicAttack: return net.velmevel.proto.AbilityPayloadType.APT_BasicAttack;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityPayloadType), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// Only the members Default through Slot6 are written. The wire value is the numeric cast,
		/// so a slot's encoding depends on the enum's declared numbers and not on the order of
		/// these cases.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilitySlot val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilitySlot.AS_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilitySlot.AS_Default: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilitySlot.AS_Active: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilitySlot.AS_Passive1: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilitySlot.AS_Passive2: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilitySlot.AS_Passive3: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilitySlot.AS_Passive4: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Maps the seven accepted integers back to AbilitySlot members. An integer for a slot
		/// beyond Slot6 is rejected instead of being cast through.
		/// </summary>
		private static net.velmevel.proto.AbilitySlot Read(net.velmevel.proto.AbilitySlot val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilitySlot.AS_Invalid: return net.velmevel.proto.AbilitySlot.AS_Invalid;
				case (int)net.velmevel.proto.AbilitySlot.AS_Default: return net.velmevel.proto.AbilitySlot.AS_Default;
				case (int)net.velmevel.proto.AbilitySlot.AS_Active: return net.velmevel.proto.AbilitySlot.AS_Active;
				case (int)net.velmevel.proto.AbilitySlot.AS_Passive1: return net.velmevel.proto.AbilitySlot.AS_Passive1;
				case (int)net.velmevel.proto.AbilitySlot.AS_Passive2: return net.velmevel.proto.AbilitySlot.AS_Passive2;
				case (int)net.velmevel.proto.AbilitySlot.AS_Passive3: return net.velmevel.proto.AbilitySlot.AS_Passive3;
				case (int)net.velmevel.proto.AbilitySlot.AS_Passive4: return net.velmevel.proto.AbilitySlot.AS_Passive4;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilitySlot), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// AbilityStatModType allows six members, Reserve among them, in the same field-1 varint
		/// layout.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityStatModType val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityStatModType.ASM_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityStatModType.ASM_BaseDamage: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityStatModType.ASM_BuffStat: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityStatModType.ASM_BuffDuration: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityStatModType.ASM_PayloadPersistTime: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityStatModType.ASM_PayloadTickTime: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Reads back one of those six members. C# rejects duplicate case labels, so each accepted
		/// integer maps to exactly one member.
		/// </summary>
		private static net.velmevel.proto.AbilityStatModType Read(net.velmevel.proto.AbilityStatModType val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityStatModType.ASM_Invalid: return net.velmevel.proto.AbilityStatModType.ASM_Invalid;
				case (int)net.velmevel.proto.AbilityStatModType.ASM_BaseDamage: return net.velmevel.proto.AbilityStatModType.ASM_BaseDamage;
				case (int)net.velmevel.proto.AbilityStatModType.ASM_BuffStat: return net.velmevel.proto.AbilityStatModType.ASM_BuffStat;
				case (int)net.velmevel.proto.AbilityStatModType.ASM_BuffDuration: return net.velmevel.proto.AbilityStatModType.ASM_BuffDuration;
				case (int)net.velmevel.proto.AbilityStatModType.ASM_PayloadPersistTime: return net.velmevel.proto.AbilityStatModType.ASM_PayloadPersistTime;
				case (int)net.velmevel.proto.AbilityStatModType.ASM_PayloadTickTime: return net.velmevel.proto.AbilityStatModType.ASM_PayloadTickTime;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityStatModType), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// AbilityTargetPoint has three accepted members: Center, Front and Self.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityTargetPoint val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityTargetPoint.ATP_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetPoint.ATP_Enemy: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetPoint.ATP_Self: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Accepts only the three integers that the Write above emits; a fourth value throws.
		/// </summary>
		private static net.velmevel.proto.AbilityTargetPoint Read(net.velmevel.proto.AbilityTargetPoint val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityTargetPoint.ATP_Invalid: return net.velmevel.proto.AbilityTargetPoint.ATP_Invalid;
				case (int)net.velmevel.proto.AbilityTargetPoint.ATP_Enemy: return net.velmevel.proto.AbilityTargetPoint.ATP_Enemy;
				case (int)net.velmevel.proto.AbilityTargetPoint.ATP_Self: return net.velmevel.proto.AbilityTargetPoint.ATP_Self;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityTargetPoint), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// AbilityTargetShape lists fourteen members: seven base shapes, each with a NoElevation
		/// counterpart. All fourteen share the one field-1 varint format.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityTargetShape val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityTargetShape.ATS_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Single: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Radius: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Splash: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Wave: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Line: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Team: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_TeamWithCaster: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Random: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_RandomUnique: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Nearest: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_NearestUnique: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_Deploy: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetShape.ATS_NearestDamaged: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Accepts only those fourteen integers. A shape must be present in both this switch and
		/// the one in Write to round-trip.
		/// </summary>
		private static net.velmevel.proto.AbilityTargetShape Read(net.velmevel.proto.AbilityTargetShape val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Invalid: return net.velmevel.proto.AbilityTargetShape.ATS_Invalid;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Single: return net.velmevel.proto.AbilityTargetShape.ATS_Single;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Radius: return net.velmevel.proto.AbilityTargetShape.ATS_Radius;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Splash: return net.velmevel.proto.AbilityTargetShape.ATS_Splash;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Wave: return net.velmevel.proto.AbilityTargetShape.ATS_Wave;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Line: return net.velmevel.proto.AbilityTargetShape.ATS_Line;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Team: return net.velmevel.proto.AbilityTargetShape.ATS_Team;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_TeamWithCaster: return net.velmevel.proto.AbilityTargetShape.ATS_TeamWithCaster;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Random: return net.velmevel.proto.AbilityTargetShape.ATS_Random;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_RandomUnique: return net.velmevel.proto.AbilityTargetShape.ATS_RandomUnique;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Nearest: return net.velmevel.proto.AbilityTargetShape.ATS_Nearest;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_NearestUnique: return net.velmevel.proto.AbilityTargetShape.ATS_NearestUnique;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_Deploy: return net.velmevel.proto.AbilityTargetShape.ATS_Deploy;
				case (int)net.velmevel.proto.AbilityTargetShape.ATS_NearestDamaged: return net.velmevel.proto.AbilityTargetShape.ATS_NearestDamaged;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityTargetShape), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// AbilityTargetType is a separate enum from AbilityTargetShape. Members with matching
		/// names, such as Circle, go through this overload, and nothing here ties their numbers to
		/// those of the shape enum.
		/// </summary>
		private static void Write(net.velmevel.proto.AbilityTargetType val, ProtoBuf.ProtoWriter dest)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch (val)
			{
				case net.velmevel.proto.AbilityTargetType.ATT_Invalid: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetType.ATT_Self: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetType.ATT_Friend: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetType.ATT_Enemy: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				case net.velmevel.proto.AbilityTargetType.ATT_Everyone: ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
			}
		}
		/// <summary>
		/// Accepts the five integers that the Write above emits and rejects the rest.
		/// </summary>
		private static net.velmevel.proto.AbilityTargetType Read(net.velmevel.proto.AbilityTargetType val, ProtoBuf.ProtoReader source)
		{
			int value = source.ReadInt32();
			switch (value)
			{
				case (int)net.velmevel.proto.AbilityTargetType.ATT_Invalid: return net.velmevel.proto.AbilityTargetType.ATT_Invalid;
				case (int)net.velmevel.proto.AbilityTargetType.ATT_Self: return net.velmevel.proto.AbilityTargetType.ATT_Self;
				case (int)net.velmevel.proto.AbilityTargetType.ATT_Friend: return net.velmevel.proto.AbilityTargetType.ATT_Friend;
				case (int)net.velmevel.proto.AbilityTargetType.ATT_Enemy: return net.velmevel.proto.AbilityTargetType.ATT_Enemy;
				case (int)net.velmevel.proto.AbilityTargetType.ATT_Everyone: return net.velmevel.proto.AbilityTargetType.ATT_Everyone;
			}
			source.ThrowEnumException(typeof(net.velmevel.proto.AbilityTargetType), value);
			throw new System.InvalidOperationException(); // just to keep the compiler happy!
		}
		/// <summary>
		/// Handles only this exact type: an instance of a subclass throws through
		/// ThrowUnexpectedSubtype before anything is written. The fields then go out as 1 to 5, in
		/// that order.
		/// </summary>
		private static void Write(net.velmevel.proto.AllianceApplicationInfo obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(net.velmevel.proto.AllianceApplicationInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.AllianceApplicationInfo), obj.GetType());
			// Strings are written only when non-null, so a null userId, name or portrait is absent
			// from the message. An empty string is still written, as a zero-length field.
			string tmp1 = obj.userId;
			if (tmp1 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
			}
			string tmp2 = obj.name;
			if (tmp2 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
			}
			string tmp3 = obj.portrait;
			if (tmp3 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
			}
			// level and teampower are written unconditionally, so a value of 0 still costs a
			// header and a one-byte varint. A negative int is sign-extended and takes ten bytes as
			// a varint.
			int tmp4 = obj.level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
			int tmp5 = obj.teampower;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
			// Appends the stored unknown fields after the known ones, so fields that Read kept
			// through AppendExtensionData are sent back out unchanged.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Fills obj from the reader, or builds a new instance if obj is null, and returns it.
		/// ReadFieldHeader returns 0 at the end of the message, which ends the loop. Each case
		/// reads the value type that belongs to its field number.
		/// </summary>
		private static net.velmevel.proto.AllianceApplicationInfo Read(net.velmevel.proto.AllianceApplicationInfo obj, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// The object is created on the first field and registered with NoteObject
						// so the reader can track it. Every case repeats this step, so whichever
						// field arrives first does the creation.
						if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp1 = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp1, source); obj = tmp1; }
						string tmp1_1 = source.ReadString();
						// A null read leaves the current value in place. If a field repeats, the
						// later value overwrites the earlier one: name "A" followed by name "B"
						// leaves "B".
						if (tmp1_1 != null) obj.userId = tmp1_1;
						break;
					case 2:
						if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp2 = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp2, source); obj = tmp2; }
						string tmp2_1 = source.ReadString();
						if (tmp2_1 != null) obj.name = tmp2_1;
						break;
					case 3:
						if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp3 = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp3, source); obj = tmp3; }
						string tmp3_1 = source.ReadString();
						if (tmp3_1 != null) obj.portrait = tmp3_1;
						break;
					case 4:
						if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp4 = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp4, source); obj = tmp4; }
						int tmp4_1 = source.ReadInt32();
						// Repeated fields follow the same rule: field 4 read with 3 and then 7
						// leaves level at 7.
						obj.level = tmp4_1;
						break;
					case 5:
						if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp5 = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp5, source); obj = tmp5; }
						int tmp5_1 = source.ReadInt32();
						obj.teampower = tmp5_1;
						break;
					// Any field number other than 1 to 5 is kept as extension data on obj rather
					// than skipped, which is what lets Write send it out again.
					default:
						if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp; }
						source.AppendExtensionData(obj);
						break;
				}
			}
			// For an empty message the loop ends at once, and the object is created here. A caller
			// passing null therefore always gets a non-null instance with default field values.
			if (obj == null) { net.velmevel.proto.AllianceApplicationInfo tmp = new net.velmevel.proto.AllianceApplicationInfo(); ProtoBuf.ProtoReader.NoteObject(tmp, source); obj = tmp; }
			return obj;
		}
		/// <summary>
		/// Writes an AllianceBrief as fields 1 to 10 in ascending order, after the same exact-type
		/// check as above. allianceId goes out as an int64 varint. logo, memberCount, levelReq and
		/// ratingReq are int32 varints written even when 0, while country, name and declaration are
		/// skipped when null.
		/// </summary>
		private static void Write(net.velmevel.proto.AllianceBrief obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(net.velmevel.proto.AllianceBrief)) TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.AllianceBrief), obj.GetType());
			long tmp1 = obj.allianceId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(tmp1, dest);
			int tmp2 = obj.logo;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
			string tmp3 = obj.country;
			if (tmp3 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
			}
			string tmp4 = obj.name;
			if (tmp4 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
			}
			int tmp5 = obj.memberCount;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
			int tmp6 = obj.levelReq;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
			int tmp7 = obj.ratingReq;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp7, dest);
			// The alliance type is written inline as field 8 rather than through a separate enum
			// overload. Only Open, Approval and Closed pass. Any other value throws after the
			// field-8 header has gone out, with fields 1 to 7 already in dest.
			net.velmevel.proto.AllianceType tmp8 = obj.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			switch (tmp8)
			{
				case net.velmevel.proto.AllianceType.AT_OPEN: ProtoBuf.ProtoWriter.WriteInt32((int)tmp8, dest); break;
				case net.velmevel.proto.AllianceType.AT_APPLICATION: ProtoBuf.ProtoWriter.WriteInt32((int)tmp8, dest); break;
				case net.velmevel.proto.AllianceType.AT_CLOSE: ProtoBuf.ProtoWriter.WriteInt32((int)tmp8, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp8); break;
			}
			// appliedSpecified decides whether field 9 is present. When it is false, field 9 is
			// omitted entirely. When it is true, applied is written even if it is false, as a
			// single zero byte.
			if (obj.appliedSpecified)
			{
				bool tmp9 = obj.applied;
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(tmp9, dest);
			}
			string tmp10 = obj.declaration;
			if (tmp10 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp10, dest);
			}
			// Extension data again goes last, after field 10.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
	}

