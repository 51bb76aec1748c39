/*
 * Holds an error reply with one optional description string and a presence flag for it; clearing
 * the flag resets the text to empty, and unknown wire fields are kept in extensionObject.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgExceptionRsp")]
  public partial class MsgExceptionRsp : global::ProtoBuf.IExtensible
  {
    private string _description = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description
    {
      get { return _description; }
      set
      {
        _description = value;
        // Assigning null also raises the flag, yet the serializer still omits the field because it
        // skips null values.
        descriptionSpecified = true;
      }
    }
    private bool _descriptionSpecified = default(bool);
    [global::System.Xml.Serialization.XmlIgnore]
    internal bool descriptionSpecified
    {
      get { return _descriptionSpecified; }
      set { _descriptionSpecified = value; if(value == false) _description = string.Empty; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
