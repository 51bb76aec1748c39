#pragma warning disable 1591

using net.velmevel.proto;


public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {

	/// <summary>
	/// Worked trace: with o = null the conditional calls Read(default(AbilityBaseStat), r), where
	/// default is null if AbilityBaseStat is a class and its zero value if it is an enum or struct.
	/// With an existing AbilityBaseStat in o, the cast passes the caller's own value to Read
	/// instead of a default. Whatever Read returns becomes the result, boxed here if it is a value
	/// type. The method is static, so no EvnoRia instance is needed to call it.
	/// </summary>
	internal static object _0(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityBaseStat), r) : Read ((net.velmevel.proto.AbilityBaseStat)o, r); }
	/// <summary>
	/// The cast is not checked in advance. If o is non-null but holds some other type, the explicit
	/// conversion throws InvalidCastException before Read runs. When the target is an enum or
	/// struct, the cast is an unboxing, which succeeds only if the boxed value is exactly that type
	/// (or, for an enum, its underlying integral type).
	/// </summary>
	internal static object _1(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityBehaviorType), r) : Read ((net.velmevel.proto.AbilityBehaviorType)o, r); }
	/// <summary>
	/// The null test is required because unboxing null to a non-nullable value type throws
	/// NullReferenceException. Testing o first routes a missing value to default(T), so each
	/// adapter accepts null whatever kind of type it targets. For reference types the test costs
	/// nothing and gives the same result as casting null.
	/// </summary>
	internal static object _2(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityBuffStat), r) : Read ((net.velmevel.proto.AbilityBuffStat)o, r); }
	internal static object _3(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityBuffTriggerAction), r) : Read ((net.velmevel.proto.AbilityBuffTriggerAction)o, r); }
	internal static object _4(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityBuffTriggerType), r) : Read ((net.velmevel.proto.AbilityBuffTriggerType)o, r); }
	internal static object _5(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityDamageType), r) : Read ((net.velmevel.proto.AbilityDamageType)o, r); }
	internal static object _6(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityDeathType), r) : Read ((net.velmevel.proto.AbilityDeathType)o, r); }
	internal static object _7(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityDeployTargetLoc), r) : Read ((net.velmevel.proto.AbilityDeployTargetLoc)o, r); }
	internal static object _8(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityGrowthStat), r) : Read ((net.velmevel.proto.AbilityGrowthStat)o, r); }
	internal static object _9(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityPayloadAction), r) : Read ((net.velmevel.proto.AbilityPayloadAction)o, r); }
	internal static object _10(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityPayloadBehaviorType), r) : Read ((net.velmevel.proto.AbilityPayloadBehaviorType)o, r); }
	internal static object _11(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityPayloadDeliveryType), r) : Read ((net.velmevel.proto.AbilityPayloadDeliveryType)o, r); }
	internal static object _12(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityPayloadType), r) : Read ((net.velmevel.proto.AbilityPayloadType)o, r); }
	internal static object _13(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilitySlot), r) : Read ((net.velmevel.proto.AbilitySlot)o, r); }
	internal static object _14(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityStatModType), r) : Read ((net.velmevel.proto.AbilityStatModType)o, r); }
	internal static object _15(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityTargetPoint), r) : Read ((net.velmevel.proto.AbilityTargetPoint)o, r); }
	internal static object _16(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityTargetShape), r) : Read ((net.velmevel.proto.AbilityTargetShape)o, r); }
	internal static object _17(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AbilityTargetType), r) : Read ((net.velmevel.proto.AbilityTargetType)o, r); }
	/// <summary>
	/// When adding an adapter, copy this shape and keep the type in default(...) and in the cast
	/// identical. Each branch picks its Read overload at compile time from its argument's static
	/// type, so the two type names must match or the branches bind to different overloads.
	/// </summary>
	internal static object _20(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AllianceDataBlob), r) : Read ((net.velmevel.proto.AllianceDataBlob)o, r); }
	internal static object _22(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AllianceEvent), r) : Read ((net.velmevel.proto.AllianceEvent)o, r); }
	internal static object _29(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AlliancePosition), r) : Read ((net.velmevel.proto.AlliancePosition)o, r); }
	internal static object _37(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AllianceRaidsState), r) : Read ((net.velmevel.proto.AllianceRaidsState)o, r); }
	internal static object _39(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.AllianceType), r) : Read ((net.velmevel.proto.AllianceType)o, r); }
	/// <summary>
	/// Overload resolution uses the static type of the argument, so the cast, not the runtime type
	/// of o, is what selects Read(BattleDataBlob, ProtoReader). Passing o uncast would look for an
	/// overload taking object rather than this one.
	/// </summary>
	internal static object _40(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.BattleDataBlob), r) : Read ((net.velmevel.proto.BattleDataBlob)o, r); }
	internal static object _44(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.BattleMode), r) : Read ((net.velmevel.proto.BattleMode)o, r); }
	internal static object _45(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.BattleState), r) : Read ((net.velmevel.proto.BattleState)o, r); }
	internal static object _47(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.BattleTeamType), r) : Read ((net.velmevel.proto.BattleTeamType)o, r); }
	internal static object _52(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.BuildingType), r) : Read ((net.velmevel.proto.BuildingType)o, r); }
	internal static object _53(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.CampaignDifficulty), r) : Read ((net.velmevel.proto.CampaignDifficulty)o, r); }
	internal static object _56(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.ClientErrorType), r) : Read ((net.velmevel.proto.ClientErrorType)o, r); }
	internal static object _78(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.CombatCommandId), r) : Read ((net.velmevel.proto.CombatCommandId)o, r); }
	internal static object _82(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.CombatPairType), r) : Read ((net.velmevel.proto.CombatPairType)o, r); }
	internal static object _86(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.CombatResult), r) : Read ((net.velmevel.proto.CombatResult)o, r); }
	/// <summary>
	/// Both branches forward the same reader r unchanged. The adapter reads nothing itself, so any
	/// exception caused by malformed input comes from inside Read, not from this line.
	/// </summary>
	internal static object _97(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.ErrorCode), r) : Read ((net.velmevel.proto.ErrorCode)o, r); }
	internal static object _100(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.EventStartType), r) : Read ((net.velmevel.proto.EventStartType)o, r); }
	internal static object _101(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.FlankBonus), r) : Read ((net.velmevel.proto.FlankBonus)o, r); }
	internal static object _104(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.GameAdmin), r) : Read ((net.velmevel.proto.GameAdmin)o, r); }
	internal static object _106(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.GameDate), r) : Read ((net.velmevel.proto.GameDate)o, r); }
	internal static object _107(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.GameEventType), r) : Read ((net.velmevel.proto.GameEventType)o, r); }
	internal static object _108(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.GameMode), r) : Read ((net.velmevel.proto.GameMode)o, r); }
	internal static object _109(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.GameThing), r) : Read ((net.velmevel.proto.GameThing)o, r); }
	internal static object _112(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.HeroGetExpSourceType), r) : Read ((net.velmevel.proto.HeroGetExpSourceType)o, r); }
	internal static object _117(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.HeroState), r) : Read ((net.velmevel.proto.HeroState)o, r); }
	internal static object _121(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.LeagueType), r) : Read ((net.velmevel.proto.LeagueType)o, r); }
	internal static object _122(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.Limitations), r) : Read ((net.velmevel.proto.Limitations)o, r); }
	internal static object _123(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.LootType), r) : Read ((net.velmevel.proto.LootType)o, r); }
	internal static object _126(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.MailOp), r) : Read ((net.velmevel.proto.MailOp)o, r); }
	/// <summary>
	/// The same null-to-default rule applies here as for message types. An enum target such as this
	/// one therefore starts from its zero value when no existing value is supplied.
	/// </summary>
	internal static object _137(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.MessageId), r) : Read ((net.velmevel.proto.MessageId)o, r); }
	internal static object _313(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.PlayerBuffType), r) : Read ((net.velmevel.proto.PlayerBuffType)o, r); }
	internal static object _314(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.PlayerDataType), r) : Read ((net.velmevel.proto.PlayerDataType)o, r); }
	internal static object _320(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.PushEventType), r) : Read ((net.velmevel.proto.PushEventType)o, r); }
	internal static object _323(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.QuestConditionType), r) : Read ((net.velmevel.proto.QuestConditionType)o, r); }
	internal static object _326(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.QuestStateType), r) : Read ((net.velmevel.proto.QuestStateType)o, r); }
	internal static object _327(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.QuestType), r) : Read ((net.velmevel.proto.QuestType)o, r); }
	internal static object _328(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.RealmMode), r) : Read ((net.velmevel.proto.RealmMode)o, r); }
	internal static object _329(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.ReplayMode), r) : Read ((net.velmevel.proto.ReplayMode)o, r); }
	internal static object _330(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.ResourceType), r) : Read ((net.velmevel.proto.ResourceType)o, r); }
	internal static object _332(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.RtmMType), r) : Read ((net.velmevel.proto.RtmMType)o, r); }
	internal static object _333(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.RtmOType), r) : Read ((net.velmevel.proto.RtmOType)o, r); }
	internal static object _336(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.RuneSlot), r) : Read ((net.velmevel.proto.RuneSlot)o, r); }
	/// <summary>
	/// Because both branches call the same overload, the conditional has that overload's return
	/// type and is converted to object once at the return. A reference result is returned
	/// unchanged, and a value-type result is boxed.
	/// </summary>
	internal static object _338(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.SessionDataBlob), r) : Read ((net.velmevel.proto.SessionDataBlob)o, r); }
	internal static object _340(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.ShopStockType), r) : Read ((net.velmevel.proto.ShopStockType)o, r); }
	internal static object _341(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.SNSPlatform), r) : Read ((net.velmevel.proto.SNSPlatform)o, r); }
	internal static object _344(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.Team), r) : Read ((net.velmevel.proto.Team)o, r); }
	internal static object _350(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.UnitEquipType), r) : Read ((net.velmevel.proto.UnitEquipType)o, r); }
	internal static object _351(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.UnitType), r) : Read ((net.velmevel.proto.UnitType)o, r); }
	/// <summary>
	/// Adding or removing an adapter here changes nothing else in this file, since no member below
	/// refers to any adapter by name.
	/// </summary>
	internal static object _352(object o, ProtoBuf.ProtoReader r) { return (o == null) ? Read (default(net.velmevel.proto.UserDataBlob), r) : Read ((net.velmevel.proto.UserDataBlob)o, r); }
	/// <summary>
	/// Parameterless constructor with an empty body. Creating an instance runs only the base
	/// TypeModel constructor, and none of the adapters above needs an instance, because all of them
	/// are static.
	/// </summary>
	public EvnoRia() {

	}
}
