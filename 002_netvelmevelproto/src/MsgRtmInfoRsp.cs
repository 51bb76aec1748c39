/*
 * Protobuf-net response whose required retry flag (tag 1) is followed by five optional values:
 * host, port, projectId, projectKey and authToken in tags 2 to 6. Each optional value is stored in
 * a nullable field; its getter returns a fallback of 0 or an empty string, its Specified flag
 * reports whether it is set, ShouldSerialize decides whether it is written and Reset clears it. A
 * reader should therefore check the Specified flags instead of comparing with 0 or empty.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRtmInfoRsp")]
  public class MsgRtmInfoRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required, so false is written explicitly instead of being left out.
    /// </summary>
    private bool _retry;
    private string _host;
    /// <summary>
    /// Nullable so an absent port (null, read back as 0) differs from a port explicitly set to 0.
    /// </summary>
    private int? _port;
    private int? _projectId;
    private string _projectKey;
    private string _authToken;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool retry {
      get { return _retry; }
      set { _retry = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"host", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string host {
      // An unset host reads as an empty string; assigning null makes it unset again, while
      // assigning an empty string keeps it set and writes an empty tag 2.
      get { return _host ?? ""; }
      set { _host = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hostSpecified {
      get { return _host != null; }
      set { if (value == (_host == null)) _host = value ? host : null; }
    }
    private bool ShouldSerializehost() { return hostSpecified; }
    private void Resethost() { hostSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int port {
      get { return _port ?? default(int); }
      set { _port = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool portSpecified {
      get { return _port != null; }
      // Trace: portSpecified = true on an unset port stores 0; portSpecified = false on 8080
      // restores null; repeating the current state does nothing.
      set { if (value == (_port == null)) _port = value ? port : (int?)null; }
    }
    private bool ShouldSerializeport() { return portSpecified; }
    private void Resetport() { portSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int projectId {
      get { return _projectId ?? default(int); }
      set { _projectId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool projectIdSpecified {
      get { return _projectId != null; }
      set { if (value == (_projectId == null)) _projectId = value ? projectId : (int?)null; }
    }
    private bool ShouldSerializeprojectId() { return projectIdSpecified; }
    private void ResetprojectId() { projectIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"projectKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string projectKey {
      get { return _projectKey ?? ""; }
      set { _projectKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool projectKeySpecified {
      get { return _projectKey != null; }
      set { if (value == (_projectKey == null)) _projectKey = value ? projectKey : null; }
    }
    private bool ShouldSerializeprojectKey() { return projectKeySpecified; }
    private void ResetprojectKey() { projectKeySpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"authToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string authToken {
      get { return _authToken ?? ""; }
      set { _authToken = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authTokenSpecified {
      get { return _authToken != null; }
      // Same switch for the token: true on an unset token stores an empty string, false clears a
      // set one to null.
      set { if (value == (_authToken == null)) _authToken = value ? authToken : null; }
    }
    private bool ShouldSerializeauthToken() { return authTokenSpecified; }
    private void ResetauthToken() { authTokenSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
