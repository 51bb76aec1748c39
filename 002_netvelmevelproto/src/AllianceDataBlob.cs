/*
 * Wire enum whose zero value is AD_ALLIANCE, so a default value reads as AD_ALLIANCE.
 */
using ProtoBuf;

namespace net.velmevel.proto
{
  [ProtoContract(Name=@"AllianceDataBlob")]
  public enum AllianceDataBlob
  {
    [ProtoEnum(Name=@"AD_ALLIANCE", Value=0)]
    AD_ALLIANCE = 0,
    [ProtoEnum(Name=@"AD_COUNT", Value=1)]
    AD_COUNT = 1
  }
}
