/*
 * Holds the daily reward request, whose single optional integer, debug, has a presence flag so
 * that a deliberate zero can be told apart from no value at all. Unknown wire fields are kept in
 * extensionObject so they survive a read and a rewrite.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDailyRewardReq")]
  public partial class MsgDailyRewardReq : global::ProtoBuf.IExtensible
  {
    private int _debug = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"debug", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int debug
    {
      get { return _debug; }
      set
      {
        _debug = value;
        // Any assignment, zero included, marks the field present, so the serializer then writes
        // it.
        debugSpecified = true;
      }
    }
    private bool _debugSpecified = default(bool);
    [global::System.Xml.Serialization.XmlIgnore]
    internal bool debugSpecified
    {
      get { return _debugSpecified; }
      set { _debugSpecified = value; if(value == false) _debug = default(int); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
