using System;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel {

	/// <summary>
	/// Serializes one MessageHeader into the current protobuf stream. Fields go out in ascending
	/// tag order: 1, 2, 3, 4, 5, 6, then 101, followed by any extension data. Field 1 (the message
	/// kind) is always written. Each of the other fields is written only when its presence flag or
	/// reference says so.
	/// </summary>
	private static void Write(net.velmevel.proto.MessageHeader o, ProtoBuf.ProtoWriter writer) {
		// Only the exact MessageHeader type is accepted here. A derived instance raises an error
		// rather than being written with this field layout, because any members it adds would be
		// silently dropped.
		if((object)o.GetType() != (object)typeof (net.velmevel.proto.MessageHeader))
			TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.MessageHeader), o.GetType());
		// The kind is read once into a local, so the value that is switched on is the same one
		// that was chosen before the field header went out.
		net.velmevel.proto.MessageId id = o.id;
		// The tag for field 1 goes out before its value, so the switch below must emit exactly one
		// varint for every kind it accepts. With tag 1 and varint wire type the key is (1 << 3) |
		// 0 = 8, a single byte 0x08.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
		// Each kind maps to an explicit wire number rather than to the enum's ordinal. The numbers
		// have gaps and jump between groups (3, 4, 7, 8, 11, then 99004 and up), so no value can
		// be derived by offset or position. Reordering or inserting enum members leaves the wire
		// unchanged, but editing a number here changes what every peer decodes.
		switch(id) {
			// Header is sent as 3. Keep each number in step with the reader's mapping for the same
			// kind, or the peer will decode a different kind or reject the message.
			case net.velmevel.proto.MessageId.Header:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case net.velmevel.proto.MessageId.Asset:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case net.velmevel.proto.MessageId.Resource:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			case net.velmevel.proto.MessageId.ResourceList:
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
				break;
			case net.velmevel.proto.MessageId.UserContext:
				ProtoBuf.ProtoWriter.WriteInt32(11, writer);
				break;
			case net.velmevel.proto.MessageId.CurrentUserContext:
				ProtoBuf.ProtoWriter.WriteInt32(12, writer);
				break;
			case net.velmevel.proto.MessageId.PermissionsList:
				ProtoBuf.ProtoWriter.WriteInt32(25, writer);
				break;
			case net.velmevel.proto.MessageId.Permission:
				ProtoBuf.ProtoWriter.WriteInt32(26, writer);
				break;
			case net.velmevel.proto.MessageId.IndexList:
				ProtoBuf.ProtoWriter.WriteInt32(51, writer);
				break;
			case net.velmevel.proto.MessageId.IndexIOEntityList:
				ProtoBuf.ProtoWriter.WriteInt32(52, writer);
				break;
			case net.velmevel.proto.MessageId.IndexIOEntity:
				ProtoBuf.ProtoWriter.WriteInt32(53, writer);
				break;
			case net.velmevel.proto.MessageId.IndexMask:
				ProtoBuf.ProtoWriter.WriteInt32(54, writer);
				break;
			case net.velmevel.proto.MessageId.BuildVersionList:
				ProtoBuf.ProtoWriter.WriteInt32(70, writer);
				break;
			case net.velmevel.proto.MessageId.BuildVersionState:
				ProtoBuf.ProtoWriter.WriteInt32(71, writer);
				break;
			case net.velmevel.proto.MessageId.BuildInitError:
				ProtoBuf.ProtoWriter.WriteInt32(72, writer);
				break;
			case net.velmevel.proto.MessageId.BuildStateList:
				ProtoBuf.ProtoWriter.WriteInt32(73, writer);
				break;
			case net.velmevel.proto.MessageId.LocalizationCacheSet:
				ProtoBuf.ProtoWriter.WriteInt32(74, writer);
				break;
			case net.velmevel.proto.MessageId.LocalizationCacheOperation:
				ProtoBuf.ProtoWriter.WriteInt32(75, writer);
				break;
			// Error is 99. It is a single varint byte because it is below 128.
			case net.velmevel.proto.MessageId.Error:
				ProtoBuf.ProtoWriter.WriteInt32(99, writer);
				break;
			case net.velmevel.proto.MessageId.RuntimeState:
				// From here the numbers reach 128 and above, so each takes two varint bytes. For
				// example, 301 is written as 0xAD 0x02: the low seven bits 0x2D with the
				// continuation bit set, then 301 >> 7 = 2.
				ProtoBuf.ProtoWriter.WriteInt32(301, writer);
				break;
			case net.velmevel.proto.MessageId.RuntimeConnectivity:
				ProtoBuf.ProtoWriter.WriteInt32(302, writer);
				break;
			case net.velmevel.proto.MessageId.RuntimeBuild:
				ProtoBuf.ProtoWriter.WriteInt32(303, writer);
				break;
			case net.velmevel.proto.MessageId.RuntimeLocalization:
				ProtoBuf.ProtoWriter.WriteInt32(311, writer);
				break;
			case net.velmevel.proto.MessageId.RuntimeAssets:
				ProtoBuf.ProtoWriter.WriteInt32(312, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceActivityLogList:
				ProtoBuf.ProtoWriter.WriteInt32(403, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceNetworkModificationList:
				ProtoBuf.ProtoWriter.WriteInt32(404, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceNetworkModification:
				ProtoBuf.ProtoWriter.WriteInt32(405, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceNetworkAccessList:
				ProtoBuf.ProtoWriter.WriteInt32(407, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceNetworkAccess:
				ProtoBuf.ProtoWriter.WriteInt32(409, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceAssetTransferList:
				ProtoBuf.ProtoWriter.WriteInt32(410, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceBuildCompilation:
				ProtoBuf.ProtoWriter.WriteInt32(417, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceBuild:
				ProtoBuf.ProtoWriter.WriteInt32(418, writer);
				break;
			case net.velmevel.proto.MessageId.PerformanceLocalization:
				ProtoBuf.ProtoWriter.WriteInt32(430, writer);
				break;
			case net.velmevel.proto.MessageId.CacheContentSourceDataList:
				ProtoBuf.ProtoWriter.WriteInt32(801, writer);
				break;
			case net.velmevel.proto.MessageId.CacheContentRemovalList:
				ProtoBuf.ProtoWriter.WriteInt32(802, writer);
				break;
			case net.velmevel.proto.MessageId.CacheUpdate:
				ProtoBuf.ProtoWriter.WriteInt32(803, writer);
				break;
			case net.velmevel.proto.MessageId.CacheConfig:
				ProtoBuf.ProtoWriter.WriteInt32(806, writer);
				break;
			case net.velmevel.proto.MessageId.CacheSettingList:
				ProtoBuf.ProtoWriter.WriteInt32(807, writer);
				break;
			case net.velmevel.proto.MessageId.CacheSetting:
				ProtoBuf.ProtoWriter.WriteInt32(808, writer);
				break;
			case net.velmevel.proto.MessageId.CacheSize:
				ProtoBuf.ProtoWriter.WriteInt32(811, writer);
				break;
			case net.velmevel.proto.MessageId.CacheItem:
				ProtoBuf.ProtoWriter.WriteInt32(812, writer);
				break;
			case net.velmevel.proto.MessageId.CacheRetentionScope:
				ProtoBuf.ProtoWriter.WriteInt32(813, writer);
				break;
			case net.velmevel.proto.MessageId.CacheRetentionList:
				ProtoBuf.ProtoWriter.WriteInt32(814, writer);
				break;
			case net.velmevel.proto.MessageId.CacheRetentionListItem:
				ProtoBuf.ProtoWriter.WriteInt32(815, writer);
				break;
			case net.velmevel.proto.MessageId.CacheEntry:
				ProtoBuf.ProtoWriter.WriteInt32(816, writer);
				break;
			case net.velmevel.proto.MessageId.CacheEntryReference:
				ProtoBuf.ProtoWriter.WriteInt32(817, writer);
				break;
			case net.velmevel.proto.MessageId.CacheActivityRetention:
				ProtoBuf.ProtoWriter.WriteInt32(820, writer);
				break;
			case net.velmevel.proto.MessageId.CacheAssetRetention:
				ProtoBuf.ProtoWriter.WriteInt32(821, writer);
				break;
			case net.velmevel.proto.MessageId.CacheMediaRetention:
				ProtoBuf.ProtoWriter.WriteInt32(822, writer);
				break;
			case net.velmevel.proto.MessageId.CacheDocumentRetention:
				ProtoBuf.ProtoWriter.WriteInt32(823, writer);
				break;
			case net.velmevel.proto.MessageId.CacheNetworkRetention:
				ProtoBuf.ProtoWriter.WriteInt32(826, writer);
				break;
			case net.velmevel.proto.MessageId.CacheProcessRetention:
				ProtoBuf.ProtoWriter.WriteInt32(827, writer);
				break;
			case net.velmevel.proto.MessageId.RuntimeCache:
				ProtoBuf.ProtoWriter.WriteInt32(828, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheRoot:
				ProtoBuf.ProtoWriter.WriteInt32(871, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheReference:
				ProtoBuf.ProtoWriter.WriteInt32(872, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntry:
				ProtoBuf.ProtoWriter.WriteInt32(873, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryReferenceList:
				ProtoBuf.ProtoWriter.WriteInt32(874, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryReference:
				ProtoBuf.ProtoWriter.WriteInt32(875, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntrySource:
				ProtoBuf.ProtoWriter.WriteInt32(876, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntrySourceList:
				ProtoBuf.ProtoWriter.WriteInt32(877, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryStatusValue:
				ProtoBuf.ProtoWriter.WriteInt32(878, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryDownloadStatusValue:
				ProtoBuf.ProtoWriter.WriteInt32(879, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryReferenceMask:
				ProtoBuf.ProtoWriter.WriteInt32(881, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntrySearchResult:
				ProtoBuf.ProtoWriter.WriteInt32(905, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntrySearchMask:
				ProtoBuf.ProtoWriter.WriteInt32(906, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryResult:
				ProtoBuf.ProtoWriter.WriteInt32(907, writer);
				break;
			case net.velmevel.proto.MessageId.FileCacheEntryDownload:
				ProtoBuf.ProtoWriter.WriteInt32(908, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestLocation:
				ProtoBuf.ProtoWriter.WriteInt32(970, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestNetwork:
				ProtoBuf.ProtoWriter.WriteInt32(971, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestCity:
				ProtoBuf.ProtoWriter.WriteInt32(972, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestDomain:
				ProtoBuf.ProtoWriter.WriteInt32(973, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestIp:
				ProtoBuf.ProtoWriter.WriteInt32(974, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestTimeZone:
				ProtoBuf.ProtoWriter.WriteInt32(975, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestSubdivision:
				ProtoBuf.ProtoWriter.WriteInt32(976, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestCalling:
				ProtoBuf.ProtoWriter.WriteInt32(977, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestCurrency:
				ProtoBuf.ProtoWriter.WriteInt32(978, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestLanguage:
				ProtoBuf.ProtoWriter.WriteInt32(979, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPRequestCountry:
				ProtoBuf.ProtoWriter.WriteInt32(980, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseLocation:
				ProtoBuf.ProtoWriter.WriteInt32(981, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseNetwork:
				ProtoBuf.ProtoWriter.WriteInt32(982, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseCity:
				ProtoBuf.ProtoWriter.WriteInt32(983, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseDomain:
				ProtoBuf.ProtoWriter.WriteInt32(984, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseIp:
				ProtoBuf.ProtoWriter.WriteInt32(985, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseTimeZone:
				ProtoBuf.ProtoWriter.WriteInt32(986, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseSubdivision:
				ProtoBuf.ProtoWriter.WriteInt32(987, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseCalling:
				ProtoBuf.ProtoWriter.WriteInt32(988, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseCurrency:
				ProtoBuf.ProtoWriter.WriteInt32(989, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseLanguage:
				ProtoBuf.ProtoWriter.WriteInt32(990, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPResponseCountry:
				ProtoBuf.ProtoWriter.WriteInt32(991, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLocation:
				ProtoBuf.ProtoWriter.WriteInt32(992, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPNetwork:
				ProtoBuf.ProtoWriter.WriteInt32(993, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCity:
				ProtoBuf.ProtoWriter.WriteInt32(994, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPDomain:
				ProtoBuf.ProtoWriter.WriteInt32(995, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPIp:
				ProtoBuf.ProtoWriter.WriteInt32(996, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPTimeZone:
				ProtoBuf.ProtoWriter.WriteInt32(997, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPSubdivision:
				ProtoBuf.ProtoWriter.WriteInt32(998, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCalling:
				ProtoBuf.ProtoWriter.WriteInt32(999, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCurrency:
				ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLanguage:
				ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCountry:
				ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLocationMask:
				ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPNetworkMask:
				ProtoBuf.ProtoWriter.WriteInt32(1004, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCityMask:
				ProtoBuf.ProtoWriter.WriteInt32(1005, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPDomainMask:
				ProtoBuf.ProtoWriter.WriteInt32(1006, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPSubdivisionMask:
				ProtoBuf.ProtoWriter.WriteInt32(1007, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCallingMask:
				ProtoBuf.ProtoWriter.WriteInt32(1008, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCurrencyMask:
				ProtoBuf.ProtoWriter.WriteInt32(1009, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLanguageMask:
				ProtoBuf.ProtoWriter.WriteInt32(1010, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCountryMask:
				ProtoBuf.ProtoWriter.WriteInt32(1011, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLocationList:
				ProtoBuf.ProtoWriter.WriteInt32(1012, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPNetworkList:
				ProtoBuf.ProtoWriter.WriteInt32(1013, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCityList:
				ProtoBuf.ProtoWriter.WriteInt32(1014, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPDomainList:
				ProtoBuf.ProtoWriter.WriteInt32(1015, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPSubdivisionList:
				ProtoBuf.ProtoWriter.WriteInt32(1100, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCallingList:
				ProtoBuf.ProtoWriter.WriteInt32(1101, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCurrencyList:
				ProtoBuf.ProtoWriter.WriteInt32(1102, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLanguageList:
				ProtoBuf.ProtoWriter.WriteInt32(1103, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPCountryList:
				ProtoBuf.ProtoWriter.WriteInt32(1104, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPIpEnc:
				ProtoBuf.ProtoWriter.WriteInt32(1105, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPIpEncMask:
				ProtoBuf.ProtoWriter.WriteInt32(1106, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLocale:
				ProtoBuf.ProtoWriter.WriteInt32(1107, writer);
				break;
			case net.velmevel.proto.MessageId.GeoIPLocaleMask:
				ProtoBuf.ProtoWriter.WriteInt32(1108, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigSettingList:
				ProtoBuf.ProtoWriter.WriteInt32(1109, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigSetting:
				ProtoBuf.ProtoWriter.WriteInt32(1110, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigWellknownSettings:
				ProtoBuf.ProtoWriter.WriteInt32(1151, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigGen3Options:
				ProtoBuf.ProtoWriter.WriteInt32(1152, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigAppleASOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1153, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigGooglePlayOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1154, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigGooglePlayExpansionOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1155, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigAppleGKOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1156, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigFacebookOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1161, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigFlurryOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1162, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigGameAnalyticsOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1163, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigTapjoyOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1164, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigHeyzapOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1165, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigZygoteOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1167, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigParabolaOptions:
				ProtoBuf.ProtoWriter.WriteInt32(1168, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigLocalization:
				ProtoBuf.ProtoWriter.WriteInt32(1201, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigLocale:
				ProtoBuf.ProtoWriter.WriteInt32(1202, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigLocaleMap:
				ProtoBuf.ProtoWriter.WriteInt32(1203, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigLocaleMapItem:
				ProtoBuf.ProtoWriter.WriteInt32(1204, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigLocalizationConstant:
				ProtoBuf.ProtoWriter.WriteInt32(1207, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigLocalizationEntities:
				ProtoBuf.ProtoWriter.WriteInt32(1208, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigNetwork:
				ProtoBuf.ProtoWriter.WriteInt32(1301, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigHost:
				ProtoBuf.ProtoWriter.WriteInt32(1302, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigRoute:
				ProtoBuf.ProtoWriter.WriteInt32(1303, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigRouteRequest:
				ProtoBuf.ProtoWriter.WriteInt32(1304, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigRouteProtocol:
				ProtoBuf.ProtoWriter.WriteInt32(1305, writer);
				break;
			case net.velmevel.proto.MessageId.ConfigRouteTransport:
				ProtoBuf.ProtoWriter.WriteInt32(1306, writer);
				break;
			case net.velmevel.proto.MessageId.Command:
				ProtoBuf.ProtoWriter.WriteInt32(1400, writer);
				break;
			case net.velmevel.proto.MessageId.CommandResult:
				ProtoBuf.ProtoWriter.WriteInt32(1401, writer);
				break;
			case net.velmevel.proto.MessageId.ExtensionList:
				ProtoBuf.ProtoWriter.WriteInt32(1402, writer);
				break;
			case net.velmevel.proto.MessageId.FactoryStackList:
				ProtoBuf.ProtoWriter.WriteInt32(1500, writer);
				break;
			case net.velmevel.proto.MessageId.FactoryStackItem:
				ProtoBuf.ProtoWriter.WriteInt32(1501, writer);
				break;
			case net.velmevel.proto.MessageId.FactoryPath:
				ProtoBuf.ProtoWriter.WriteInt32(1502, writer);
				break;
			case net.velmevel.proto.MessageId.FactoryRequest:
				ProtoBuf.ProtoWriter.WriteInt32(1503, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoKeyValue:
				ProtoBuf.ProtoWriter.WriteInt32(1600, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoKeyValuePair:
				ProtoBuf.ProtoWriter.WriteInt32(1601, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoElement:
				ProtoBuf.ProtoWriter.WriteInt32(1602, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoHashAlgorithm:
				ProtoBuf.ProtoWriter.WriteInt32(1621, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoHashRequest:
				ProtoBuf.ProtoWriter.WriteInt32(1622, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoSignature:
				ProtoBuf.ProtoWriter.WriteInt32(1651, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoKey:
				ProtoBuf.ProtoWriter.WriteInt32(1652, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoKeyFormat:
				ProtoBuf.ProtoWriter.WriteInt32(1653, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoCiphertext:
				ProtoBuf.ProtoWriter.WriteInt32(1654, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoCiphertextMask:
				ProtoBuf.ProtoWriter.WriteInt32(1655, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoStoreItem:
				ProtoBuf.ProtoWriter.WriteInt32(1700, writer);
				break;
			case net.velmevel.proto.MessageId.CryptoStoreRequest:
				ProtoBuf.ProtoWriter.WriteInt32(1701, writer);
				break;
			case net.velmevel.proto.MessageId.Detail:
				ProtoBuf.ProtoWriter.WriteInt32(5001, writer);
				break;
			case net.velmevel.proto.MessageId.DiskUsage:
				ProtoBuf.ProtoWriter.WriteInt32(5002, writer);
				break;
			case net.velmevel.proto.MessageId.DiskUsageAssetRequest:
				ProtoBuf.ProtoWriter.WriteInt32(5003, writer);
				break;
			case net.velmevel.proto.MessageId.DiskUsageActivityDetail:
				ProtoBuf.ProtoWriter.WriteInt32(5004, writer);
				break;
			case net.velmevel.proto.MessageId.DiskUsageAssetDetail:
				ProtoBuf.ProtoWriter.WriteInt32(5005, writer);
				break;
			case net.velmevel.proto.MessageId.DiskUsageDocumentDetail:
				ProtoBuf.ProtoWriter.WriteInt32(5006, writer);
				break;
			case net.velmevel.proto.MessageId.DiskUsageMediaDetail:
				ProtoBuf.ProtoWriter.WriteInt32(5007, writer);
				break;
			case net.velmevel.proto.MessageId.FixtureContent:
				ProtoBuf.ProtoWriter.WriteInt32(10000, writer);
				break;
			case net.velmevel.proto.MessageId.FixtureContentManifest:
				ProtoBuf.ProtoWriter.WriteInt32(10001, writer);
				break;
			// Values from 16384 upward need three varint bytes. For example, 99004 is written as
			// three bytes after the 0x08 key.
			case net.velmevel.proto.MessageId.ContentSource:
				ProtoBuf.ProtoWriter.WriteInt32(99004, writer);
				break;
			case net.velmevel.proto.MessageId.ContentData:
				ProtoBuf.ProtoWriter.WriteInt32(99005, writer);
				break;
			case net.velmevel.proto.MessageId.ContentRetirement:
				ProtoBuf.ProtoWriter.WriteInt32(99006, writer);
				break;
			case net.velmevel.proto.MessageId.ContentRemoval:
				ProtoBuf.ProtoWriter.WriteInt32(99007, writer);
				break;
			// A kind with no mapping raises an error through the writer. The tag for field 1 has
			// already been emitted at that point, so the partly written output should be treated
			// as unusable.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)id);
				break;
		}
		// The user id is written only when the presence flag is set and the string is non-null;
		// both conditions are required. An empty string still goes out, as a zero-length value.
		if(o.useridSpecified) {
			string userid = o.userid;
			if(userid != null) {
				// The key for tag 2 with length-delimited wire type is (2 << 3) | 2 = 18, the byte
				// 0x12. The UTF-8 byte length precedes the text.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(userid, writer);
			}
		}
		// Same rule as the user id: the session id needs both the flag and a non-null value. An
		// empty string is written with length 0.
		if(o.sessionidSpecified) {
			string sessionid = o.sessionid;
			if(sessionid != null) {
				// The key for tag 3 with length-delimited wire type is (3 << 3) | 2 = 26, the byte
				// 0x1A.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(sessionid, writer);
			}
		}
		// The sequence index is gated only by its flag. A value of zero is still written when the
		// flag is set, because presence comes from the flag and not from the value.
		if(o.messageIndexSpecified) {
			int messageIndex = o.messageIndex;
			// The value is written as a plain int32 varint, not zigzag. Under the protobuf rules a
			// negative index therefore sign-extends to ten bytes, while 0 to 127 take one byte.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Varint, writer);
			ProtoBuf.ProtoWriter.WriteInt32(messageIndex, writer);
		}
		// The version has no separate flag; a null reference alone means it is absent.
		net.velmevel.proto.MessageVersion version = o.version;
		if((object)version != null) {
			// Tag 5 with length-delimited wire type gives the key (5 << 3) | 2 = 42, the byte
			// 0x2A. The nested message is framed by a length prefix.
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			// StartSubItem opens the length-prefixed frame and returns a token. That token must be
			// passed to the matching EndSubItem, and nested frames must be closed in the reverse
			// order they were opened, or the length prefixes will not line up.
			ProtoBuf.SubItemToken versionToken = ProtoBuf.ProtoWriter.StartSubItem((object)version, writer);
			// This resolves by overload to the MessageVersion writer in this class, not to this
			// method.
			EvnoRia.Write(version, writer);
			// Closing the frame fixes the length of the nested message. Nothing belonging to field
			// 5 may be written after this call.
			ProtoBuf.ProtoWriter.EndSubItem(versionToken, writer);
		}
		// The asset follows the same null-means-absent rule as the version.
		net.velmevel.proto.MessageAsset asset = o.asset;
		if((object)asset != null) {
			// Tag 6 with length-delimited wire type gives the key (6 << 3) | 2 = 50, the byte
			// 0x32.
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			// This is a separate token for the asset's own frame. It must not be reused for, or
			// interleaved with, the version frame.
			ProtoBuf.SubItemToken assetToken = ProtoBuf.ProtoWriter.StartSubItem((object)asset, writer);
			// This resolves by overload to the MessageAsset writer in this class.
			EvnoRia.Write(asset, writer);
			ProtoBuf.ProtoWriter.EndSubItem(assetToken, writer);
		}
		// The error code is written only when its flag is set. With the flag set, even Unknown (0)
		// goes out explicitly, so a reader can tell a sent zero from an absent field.
		if(o.errSpecified) {
			net.velmevel.proto.ErrorCode err = o.err;
			// Tag 101 needs a two-byte key: (101 << 3) | 0 = 808, written as 0xA8 0x06.
			ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.Varint, writer);
			// As with the kind, each code maps to a fixed wire number with gaps between groups (8
			// then 52, 68 then 151, 1717 then 1719). Changing a number alters the meaning for
			// every receiver.
			switch(err) {
				// Unknown maps to 0, which encodes as the single byte 0x00 after the key.
				case net.velmevel.proto.ErrorCode.Unknown:
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case net.velmevel.proto.ErrorCode.Undefined:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case net.velmevel.proto.ErrorCode.Service:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case net.velmevel.proto.ErrorCode.ServiceDataStore:
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				case net.velmevel.proto.ErrorCode.ServiceAWS:
					ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					break;
				case net.velmevel.proto.ErrorCode.ServiceAppleScreenTime:
					ProtoBuf.ProtoWriter.WriteInt32(5, writer);
					break;
				case net.velmevel.proto.ErrorCode.ServiceVelmeVelWebProxy:
					ProtoBuf.ProtoWriter.WriteInt32(6, writer);
					break;
				case net.velmevel.proto.ErrorCode.Interface:
					ProtoBuf.ProtoWriter.WriteInt32(7, writer);
					break;
				case net.velmevel.proto.ErrorCode.InterfaceCLI:
					ProtoBuf.ProtoWriter.WriteInt32(8, writer);
					break;
				case net.velmevel.proto.ErrorCode.Data:
					ProtoBuf.ProtoWriter.WriteInt32(52, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataAssets:
					ProtoBuf.ProtoWriter.WriteInt32(53, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataLocalization:
					ProtoBuf.ProtoWriter.WriteInt32(54, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataCacheReference:
					ProtoBuf.ProtoWriter.WriteInt32(55, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataNetworkAuth:
					ProtoBuf.ProtoWriter.WriteInt32(56, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataNetworkGeoIP:
					ProtoBuf.ProtoWriter.WriteInt32(57, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataCacheContent:
					ProtoBuf.ProtoWriter.WriteInt32(58, writer);
					break;
				case net.velmevel.proto.ErrorCode.Validation:
					ProtoBuf.ProtoWriter.WriteInt32(59, writer);
					break;
				case net.velmevel.proto.ErrorCode.ValidationSchema:
					ProtoBuf.ProtoWriter.WriteInt32(60, writer);
					break;
				case net.velmevel.proto.ErrorCode.Authentication:
					ProtoBuf.ProtoWriter.WriteInt32(61, writer);
					break;
				case net.velmevel.proto.ErrorCode.AuthenticationRequired:
					ProtoBuf.ProtoWriter.WriteInt32(63, writer);
					break;
				case net.velmevel.proto.ErrorCode.AuthenticationInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(64, writer);
					break;
				case net.velmevel.proto.ErrorCode.AuthenticationExpired:
					ProtoBuf.ProtoWriter.WriteInt32(65, writer);
					break;
				case net.velmevel.proto.ErrorCode.AuthenticationPreviewRequest:
					ProtoBuf.ProtoWriter.WriteInt32(66, writer);
					break;
				case net.velmevel.proto.ErrorCode.AuthenticationRateLimited:
					ProtoBuf.ProtoWriter.WriteInt32(67, writer);
					break;
				case net.velmevel.proto.ErrorCode.ThirdPartyApp:
					ProtoBuf.ProtoWriter.WriteInt32(68, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolRead:
					ProtoBuf.ProtoWriter.WriteInt32(151, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolReadHeader:
					ProtoBuf.ProtoWriter.WriteInt32(152, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolReadMessage:
					ProtoBuf.ProtoWriter.WriteInt32(153, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolReadMessageUnsupported:
					ProtoBuf.ProtoWriter.WriteInt32(154, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolWrite:
					ProtoBuf.ProtoWriter.WriteInt32(155, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolWriteHeader:
					ProtoBuf.ProtoWriter.WriteInt32(156, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolInvalidSequence:
					ProtoBuf.ProtoWriter.WriteInt32(161, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolInvalidContent:
					ProtoBuf.ProtoWriter.WriteInt32(162, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolInvalidMessage:
					ProtoBuf.ProtoWriter.WriteInt32(163, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolRequiredState:
					ProtoBuf.ProtoWriter.WriteInt32(164, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolMessageAcknowledgement:
					ProtoBuf.ProtoWriter.WriteInt32(165, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolMessageTimeout:
					ProtoBuf.ProtoWriter.WriteInt32(166, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProtocolMessageCommand:
					ProtoBuf.ProtoWriter.WriteInt32(167, writer);
					break;
				case net.velmevel.proto.ErrorCode.ModuleNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(301, writer);
					break;
				case net.velmevel.proto.ErrorCode.BuildNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(302, writer);
					break;
				case net.velmevel.proto.ErrorCode.BuildInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(303, writer);
					break;
				case net.velmevel.proto.ErrorCode.LocalizationNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(311, writer);
					break;
				case net.velmevel.proto.ErrorCode.AssetNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(312, writer);
					break;
				case net.velmevel.proto.ErrorCode.ActivityNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(313, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigItemNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(551, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigItemInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(552, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigRouteNoHostMatch:
					ProtoBuf.ProtoWriter.WriteInt32(553, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigLocaleNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(561, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigLocaleNotSupported:
					ProtoBuf.ProtoWriter.WriteInt32(562, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigLocalizationConstraintFailure:
					ProtoBuf.ProtoWriter.WriteInt32(563, writer);
					break;
				case net.velmevel.proto.ErrorCode.ConfigLocalizationConstantNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(564, writer);
					break;
				case net.velmevel.proto.ErrorCode.LocalizationRequestRegionNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(651, writer);
					break;
				case net.velmevel.proto.ErrorCode.LocalizationReadRegionNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(652, writer);
					break;
				// Wire numbers are reused across the two enums, so the field tag decides how a
				// number is read. For example, 301 here is a module error, while 301 in field 1 is
				// a runtime state kind.
				case net.velmevel.proto.ErrorCode.LocalizationReadMessageNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(653, writer);
					break;
				case net.velmevel.proto.ErrorCode.LocalizationDataNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(654, writer);
					break;
				case net.velmevel.proto.ErrorCode.LocalizationResourceNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(655, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataRetrievalCouldNotObtainInfo:
					ProtoBuf.ProtoWriter.WriteInt32(661, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataRetrievalFailed:
					ProtoBuf.ProtoWriter.WriteInt32(662, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataRetrievalNoOpenSocket:
					ProtoBuf.ProtoWriter.WriteInt32(663, writer);
					break;
				case net.velmevel.proto.ErrorCode.DataRetrievalInvalidProtocol:
					ProtoBuf.ProtoWriter.WriteInt32(664, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceStreamOpenFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceStreamCloseFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceStreamWriteFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceRequestFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceRequestConnectionTimeout:
					ProtoBuf.ProtoWriter.WriteInt32(1004, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceRequestDataTimeout:
					ProtoBuf.ProtoWriter.WriteInt32(1005, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceTransferFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1006, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceTransferContentChanged:
					ProtoBuf.ProtoWriter.WriteInt32(1007, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceTransferCorrupted:
					ProtoBuf.ProtoWriter.WriteInt32(1008, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceTransferFileTooLarge:
					ProtoBuf.ProtoWriter.WriteInt32(1009, writer);
					break;
				case net.velmevel.proto.ErrorCode.ResourceTransferInsufficientDiskSpace:
					ProtoBuf.ProtoWriter.WriteInt32(1010, writer);
					break;
				case net.velmevel.proto.ErrorCode.GZipCompressionFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1100, writer);
					break;
				case net.velmevel.proto.ErrorCode.GZipCompressionCorrupted:
					ProtoBuf.ProtoWriter.WriteInt32(1101, writer);
					break;
				case net.velmevel.proto.ErrorCode.GZipCompressionIO:
					ProtoBuf.ProtoWriter.WriteInt32(1102, writer);
					break;
				case net.velmevel.proto.ErrorCode.GZipCompressionEmpty:
					ProtoBuf.ProtoWriter.WriteInt32(1103, writer);
					break;
				case net.velmevel.proto.ErrorCode.GZipCompressionSize:
					ProtoBuf.ProtoWriter.WriteInt32(1104, writer);
					break;
				case net.velmevel.proto.ErrorCode.GZipCompressionOther:
					ProtoBuf.ProtoWriter.WriteInt32(1105, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProcessUnknown:
					ProtoBuf.ProtoWriter.WriteInt32(1106, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProcessMalformed:
					ProtoBuf.ProtoWriter.WriteInt32(1107, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1200, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoCiphertextInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1500, writer);
					break;
				case net.velmevel.proto.ErrorCode.AESCiphertextInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1501, writer);
					break;
				case net.velmevel.proto.ErrorCode.AESCiphertextIVInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1502, writer);
					break;
				case net.velmevel.proto.ErrorCode.AESCiphertextHMACInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1503, writer);
					break;
				case net.velmevel.proto.ErrorCode.AESCiphertextDecryptionFailure:
					ProtoBuf.ProtoWriter.WriteInt32(1504, writer);
					break;
				case net.velmevel.proto.ErrorCode.AESContentDecryptionFailure:
					ProtoBuf.ProtoWriter.WriteInt32(1505, writer);
					break;
				case net.velmevel.proto.ErrorCode.AESContentVerificationFailure:
					ProtoBuf.ProtoWriter.WriteInt32(1506, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoCiphertextMaskInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1507, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoRandomUnavailable:
					ProtoBuf.ProtoWriter.WriteInt32(1508, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoRandomInvalidSource:
					ProtoBuf.ProtoWriter.WriteInt32(1509, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoRandomInvalidSize:
					ProtoBuf.ProtoWriter.WriteInt32(1510, writer);
					break;
				case net.velmevel.proto.ErrorCode.CryptoKeyConversionFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1551, writer);
					break;
				case net.velmevel.proto.ErrorCode.KeychainEntryError:
					ProtoBuf.ProtoWriter.WriteInt32(1552, writer);
					break;
				case net.velmevel.proto.ErrorCode.StoreKeyError:
					ProtoBuf.ProtoWriter.WriteInt32(1601, writer);
					break;
				case net.velmevel.proto.ErrorCode.StoreKeyLegacyError:
					ProtoBuf.ProtoWriter.WriteInt32(1602, writer);
					break;
				case net.velmevel.proto.ErrorCode.LoadLibraryFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1701, writer);
					break;
				case net.velmevel.proto.ErrorCode.GetProcAddressFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1702, writer);
					break;
				case net.velmevel.proto.ErrorCode.OpenXCSSLInitialization:
					ProtoBuf.ProtoWriter.WriteInt32(1703, writer);
					break;
				case net.velmevel.proto.ErrorCode.OpenXCSSLProtocolError:
					ProtoBuf.ProtoWriter.WriteInt32(1704, writer);
					break;
				case net.velmevel.proto.ErrorCode.OpenXCSSLCertificateName:
					ProtoBuf.ProtoWriter.WriteInt32(1705, writer);
					break;
				case net.velmevel.proto.ErrorCode.OpenXCSSLCertificateVerify:
					ProtoBuf.ProtoWriter.WriteInt32(1706, writer);
					break;
				case net.velmevel.proto.ErrorCode.OpenXCSSLInternalError:
					ProtoBuf.ProtoWriter.WriteInt32(1707, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeError:
					ProtoBuf.ProtoWriter.WriteInt32(1708, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeEncryptionError:
					ProtoBuf.ProtoWriter.WriteInt32(1709, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeInternalError:
					ProtoBuf.ProtoWriter.WriteInt32(1710, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeInputRequired:
					ProtoBuf.ProtoWriter.WriteInt32(1711, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeOutputRequired:
					ProtoBuf.ProtoWriter.WriteInt32(1712, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeOutputTooLarge:
					ProtoBuf.ProtoWriter.WriteInt32(1713, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticated:
					ProtoBuf.ProtoWriter.WriteInt32(1714, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetsInitialized:
					ProtoBuf.ProtoWriter.WriteInt32(1715, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeLocalizationInitialized:
					ProtoBuf.ProtoWriter.WriteInt32(1716, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeLocalized:
					ProtoBuf.ProtoWriter.WriteInt32(1717, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeNetworkSecurityConfigRequired:
					ProtoBuf.ProtoWriter.WriteInt32(1719, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetNotRegistered:
					ProtoBuf.ProtoWriter.WriteInt32(1720, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(1721, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1722, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetCacheFailed:
					ProtoBuf.ProtoWriter.WriteInt32(1723, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetDownloadUnavailable:
					ProtoBuf.ProtoWriter.WriteInt32(1724, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetTransferNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(1725, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAssetActivityNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(1726, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeActivityControlNotAttached:
					ProtoBuf.ProtoWriter.WriteInt32(1727, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeActivityControlViewInvalid:
					ProtoBuf.ProtoWriter.WriteInt32(1728, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeActivityDialogNotFound:
					ProtoBuf.ProtoWriter.WriteInt32(1729, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeActivityDialogDismissed:
					ProtoBuf.ProtoWriter.WriteInt32(1730, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeActivityApplicationNotInstalled:
					ProtoBuf.ProtoWriter.WriteInt32(1731, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeDataDecodeError:
					ProtoBuf.ProtoWriter.WriteInt32(1732, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationAlreadyStarted:
					ProtoBuf.ProtoWriter.WriteInt32(1733, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeCachedContentMissing:
					ProtoBuf.ProtoWriter.WriteInt32(1734, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeCachePersistenceNotAvailable:
					ProtoBuf.ProtoWriter.WriteInt32(1735, writer);
					break;
				case net.velmevel.proto.ErrorCode.ProcessEnumeration:
					ProtoBuf.ProtoWriter.WriteInt32(1801, writer);
					break;
				case net.velmevel.proto.ErrorCode.FileCacheOpenError:
					ProtoBuf.ProtoWriter.WriteInt32(1851, writer);
					break;
				case net.velmevel.proto.ErrorCode.FileCacheEntryOpenError:
					ProtoBuf.ProtoWriter.WriteInt32(1852, writer);
					break;
				case net.velmevel.proto.ErrorCode.FileCacheEntryCreateError:
					ProtoBuf.ProtoWriter.WriteInt32(1853, writer);
					break;
				case net.velmevel.proto.ErrorCode.FileCacheEntryUpdateError:
					ProtoBuf.ProtoWriter.WriteInt32(1854, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKMissing:
					ProtoBuf.ProtoWriter.WriteInt32(1901, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKIncompatible:
					ProtoBuf.ProtoWriter.WriteInt32(1902, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKEncodingError:
					ProtoBuf.ProtoWriter.WriteInt32(1903, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKDecodingError:
					ProtoBuf.ProtoWriter.WriteInt32(1904, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKCommunication:
					ProtoBuf.ProtoWriter.WriteInt32(1905, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKNativeCall:
					ProtoBuf.ProtoWriter.WriteInt32(1906, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationDNCSDKError:
					ProtoBuf.ProtoWriter.WriteInt32(1907, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationEventNotAvailable:
					ProtoBuf.ProtoWriter.WriteInt32(1911, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationPresenterNotAvailable:
					ProtoBuf.ProtoWriter.WriteInt32(1912, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationErrorQuorum:
					ProtoBuf.ProtoWriter.WriteInt32(1920, writer);
					break;
				case net.velmevel.proto.ErrorCode.NativeAuthenticationAssetManagementNotAvailable:
					ProtoBuf.ProtoWriter.WriteInt32(1921, writer);
					break;
				// An unmapped code raises an error after the tag for field 101 has already been
				// emitted. Earlier fields are already in the output as well.
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)err);
					break;
			}
		}
		// Extension data held by the instance is appended after all known fields. This keeps
		// unrecognized fields that were captured when the message was read, so a read-then-write
		// round trip does not lose them.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)o, writer);
	}
}
