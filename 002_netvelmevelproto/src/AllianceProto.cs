/*
 * Declares the protobuf-net message classes that carry alliance requests and responses between
 * client and server. These cover create, join, withdraw, kick, position change, application
 * handling, settings change, group mail and guardian listing. Each class only holds data: every
 * member has a fixed tag number, and protobuf-net reads and writes the member under that tag.
 * Required members are written on every serialization. Optional members keep a nullable or null
 * backing field, and the matching Specified and ShouldSerialize members decide whether that field
 * goes on the wire. Every class implements IExtensible, so fields with unknown tags are kept
 * through the extension object.
 */
namespace net.velmevel.proto {
  using System;
  using System.Collections.Generic;
  using pb = global::ProtoBuf;

  /// <summary>
  /// c->s: 创建家
  /// s->c: errcode
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceCreateReq")]
  public class MsgAllianceCreateReq : pb::IExtensible {

    /// <summary>
    /// The tag number 1 and the Name in the attribute below give this member its identity on the
    /// wire. Renumbering a tag breaks decoding by peers that share this contract, while renaming
    /// the C# property leaves the binary bytes unchanged.
    /// </summary>
    private string _name;
    /// <summary>
    /// IsRequired = true makes protobuf-net write this member every time, even when it holds the
    /// type's default value.
    /// </summary>
    [pb::ProtoMember(1, IsRequired = true, Name="name", DataFormat = pb::DataFormat.Default)]
    public string name {
      get { return _name; }
      set { 
        this._name = value;
      }
    }

    private int _logo;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. A value of 7 costs one byte, while -1 is
    /// sign-extended to ten bytes. Switching to ZigZag would change the bytes existing peers
    /// expect.
    /// </summary>
    [pb::ProtoMember(2, IsRequired = true, Name="logo", DataFormat = pb::DataFormat.TwosComplement)]
    public int logo {
      get { return _logo; }
      set { 
        this._logo = value;
      }
    }

    private string _country;
    [pb::ProtoMember(3, IsRequired = true, Name="country", DataFormat = pb::DataFormat.Default)]
    public string country {
      get { return _country; }
      set { 
        this._country = value;
      }
    }

    /// <summary>
    /// The enum goes out as its underlying integer varint, so the receiver reads the numeric values
    /// of AllianceType's members, not their names.
    /// </summary>
    private AllianceType _type;
    [pb::ProtoMember(4, IsRequired = true, Name="type", DataFormat = pb::DataFormat.TwosComplement)]
    public AllianceType type {
      get { return _type; }
      set { 
        this._type = value;
      }
    }

    /// <summary>
    /// Optional string. A null backing field means "not present", and that null is exactly what
    /// declarationSpecified and ShouldSerializedeclaration test.
    /// </summary>
    private string _declaration;
    [pb::ProtoMember(5, IsRequired = false, Name="declaration", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration {
      // The getter turns absence into "", so this property alone cannot tell absent from empty;
      // ask declarationSpecified for that. Assigning "" marks the member present and writes it as
      // an empty string, while assigning null removes it.
      get { return _declaration  ?? ""; }
      set {
         this._declaration = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool declarationSpecified {
      // Presence is simply a non-null backing field, so any assignment through the declaration
      // setter other than null makes this true.
      get { return this._declaration != null; }
      set {
        // The setter only acts when the requested state differs from the current one. With the
        // field null, assigning true stores the getter's fallback "", so the member becomes
        // present and empty. With the field "abc", assigning true changes nothing. Assigning false
        // sets the field to null and drops the text.
        if (value == (this._declaration == null)) {
            this._declaration = value ? this.declaration : null;
        }
      }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize plus the member name by reflection and skips writing the
    /// member when this returns false. Renaming the property without renaming this method silently
    /// turns that check off.
    /// </summary>
    private bool ShouldSerializedeclaration() { return declarationSpecified; }
    /// <summary>
    /// Reset is the companion in the same naming convention. It clears presence by going through
    /// the Specified setter, so the text is discarded.
    /// </summary>
    private void Resetdeclaration() { declarationSpecified = false; }

    /// <summary>
    /// Holds fields with tags this class does not define, collected by protobuf-net while reading,
    /// so they can be written out again with the object. It stays null until the library asks for
    /// it to be created.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this off the public surface. The createIfMissing
    /// flag lets the library look up the extension store without allocating one when it only reads.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceCreateRsp")]
  public class MsgAllianceCreateRsp : pb::IExtensible {

    /// <summary>
    /// A nested message written length-delimited as an embedded message; being required, it is
    /// written on every serialization of the response.
    /// </summary>
    private AllianceDetail _alliance;
    [pb::ProtoMember(1, IsRequired = true, Name="alliance", DataFormat = pb::DataFormat.Default)]
    public AllianceDetail alliance {
      get { return _alliance; }
      set { 
        this._alliance = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// c->s: 加入家族
  /// s->c: errcode
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceJoinReq")]
  public class MsgAllianceJoinReq : pb::IExtensible {

    /// <summary>
    /// A long uses the same varint encoding as int, so ids beyond the int range keep their full
    /// 64-bit value.
    /// </summary>
    private long _allianceId;
    [pb::ProtoMember(1, IsRequired = true, Name="allianceId", DataFormat = pb::DataFormat.TwosComplement)]
    public long allianceId {
      get { return _allianceId; }
      set { 
        this._allianceId = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceJoinRsp")]
  public class MsgAllianceJoinRsp : pb::IExtensible {

    /// <summary>
    /// The nullable backing field lets this response carry no id at all. The getter turns absence
    /// into 0, so a 0 read from allianceId may mean "not sent"; check allianceIdSpecified to tell.
    /// </summary>
    private long? _allianceId;
    [pb::ProtoMember(1, IsRequired = false, Name="allianceId", DataFormat = pb::DataFormat.TwosComplement)]
    public long allianceId {
      get { return _allianceId ?? default(long); }
      // Any assignment, 0 included, stores a non-null value and so marks the id present. This
      // setter cannot clear the id; set allianceIdSpecified to false for that.
      set { _allianceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceIdSpecified {
      get { return _allianceId != null; }
      set {
        // Same toggle rule as declarationSpecified. Turning presence on while absent stores 0, and
        // turning it off discards the stored id.
        if (value == (_allianceId == null))
          _allianceId = value ? this.allianceId : (long?)null;
      }
    }
    /// <summary>
    /// Keeps protobuf-net from writing tag 1 when no id was assigned.
    /// </summary>
    private bool ShouldSerializeallianceId() { return allianceIdSpecified; }
    private void ResetallianceId() { allianceIdSpecified = false; }

    /// <summary>
    /// An optional embedded message. When it is null, protobuf-net writes nothing for tag 2, which
    /// agrees with DefaultValue(null).
    /// </summary>
    private AllianceDetail _alliance = null;
    [pb::ProtoMember(2, IsRequired = false, Name="alliance", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllianceDetail alliance {
      get { return _alliance; }
      set {
        this._alliance = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 退出家族
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceWithdrawReq")]
  public class MsgAllianceWithdrawReq : pb::IExtensible {

    /// <summary>
    /// A single required id under tag 1, encoded the same way as in MsgAllianceJoinReq.
    /// </summary>
    private long _allianceId;
    [pb::ProtoMember(1, IsRequired = true, Name="allianceId", DataFormat = pb::DataFormat.TwosComplement)]
    public long allianceId {
      get { return _allianceId; }
      set { 
        this._allianceId = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 响应退出家族
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceWithdrawRsp")]
  public class MsgAllianceWithdrawRsp : pb::IExtensible {

    /// <summary>
    /// The same field, tag and format as the withdraw request, so the two classes produce identical
    /// bytes for the same id.
    /// </summary>
    private long _allianceId;
    [pb::ProtoMember(1, IsRequired = true, Name="allianceId", DataFormat = pb::DataFormat.TwosComplement)]
    public long allianceId {
      get { return _allianceId; }
      set { 
        this._allianceId = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 详情变化推送
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceDetailRsp")]
  public class MsgAllianceDetailRsp : pb::IExtensible {

    /// <summary>
    /// The same shape as MsgAllianceCreateRsp: one required embedded message under tag 1. The bytes
    /// alone do not say which of the two classes they belong to.
    /// </summary>
    private AllianceDetail _alliance;
    [pb::ProtoMember(1, IsRequired = true, Name="alliance", DataFormat = pb::DataFormat.Default)]
    public AllianceDetail alliance {
      get { return _alliance; }
      set { 
        this._alliance = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// c->s: 踢人
  /// s->c: errcode
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceKickReq")]
  public class MsgAllianceKickReq : pb::IExtensible {

    /// <summary>
    /// The user id is a string here, unlike the long alliance ids above. As a required member, it
    /// is written even when it is an empty string.
    /// </summary>
    private string _userId;
    [pb::ProtoMember(1, IsRequired = true, Name="userId", DataFormat = pb::DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { 
        this._userId = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 响应踢人
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceKickRsp")]
  public class MsgAllianceKickRsp : pb::IExtensible {

    /// <summary>
    /// The kick response has the same single string under tag 1 as the request.
    /// </summary>
    private string _userId;
    [pb::ProtoMember(1, IsRequired = true, Name="userId", DataFormat = pb::DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { 
        this._userId = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 职位变更
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceRepositionReq")]
  public class MsgAllianceRepositionReq : pb::IExtensible {

    private string _userId;
    [pb::ProtoMember(1, IsRequired = true, Name="userId", DataFormat = pb::DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { 
        this._userId = value;
      }
    }

    /// <summary>
    /// With DataFormat.Default, a bool is a varint of 0 or 1. Because it is required, false is
    /// written explicitly rather than left out.
    /// </summary>
    private bool _promote;
    [pb::ProtoMember(2, IsRequired = true, Name="promote", DataFormat = pb::DataFormat.Default)]
    public bool promote {
      get { return _promote; }
      set { 
        this._promote = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 响应职位变更
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceRepositionRsp")]
  public class MsgAllianceRepositionRsp : pb::IExtensible {

    private string _userId;
    [pb::ProtoMember(1, IsRequired = true, Name="userId", DataFormat = pb::DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { 
        this._userId = value;
      }
    }

    /// <summary>
    /// The request carries only a bool direction, while this response carries an AlliancePosition
    /// value, written as its integer.
    /// </summary>
    private AlliancePosition _newPosition;
    [pb::ProtoMember(2, IsRequired = true, Name="newPosition", DataFormat = pb::DataFormat.TwosComplement)]
    public AlliancePosition newPosition {
      get { return _newPosition; }
      set { 
        this._newPosition = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// c->s: 获取申请列表
  /// s->c: errcode
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceApplicationsRsp")]
  public class MsgAllianceApplicationsRsp : pb::IExtensible {

    /// <summary>
    /// The readonly list is created with the object and has no setter, so protobuf-net adds each
    /// decoded entry to this same instance. Reading into an object that already holds items appends
    /// to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceApplicationInfo> _applications = new global::System.Collections.Generic.List<AllianceApplicationInfo>();
    /// <summary>
    /// A repeated member has no presence flag. Each element is written as its own tag-1 embedded
    /// message, and an empty list writes nothing.
    /// </summary>
    [pb::ProtoMember(1, Name="applications", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceApplicationInfo> applications {
      get { return _applications; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// c->s: 处理申请
  /// s->c: 返回申请状态和申请者id，其他用户不会收到异步通知
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceApplicationOpReq")]
  public class MsgAllianceApplicationOpReq : pb::IExtensible {

    private string _userId;
    [pb::ProtoMember(1, IsRequired = true, Name="userId", DataFormat = pb::DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { 
        this._userId = value;
      }
    }

    /// <summary>
    /// Required bool written as 0 or 1, so a rejection (false) still appears on the wire.
    /// </summary>
    private bool _accepted;
    [pb::ProtoMember(2, IsRequired = true, Name="accepted", DataFormat = pb::DataFormat.Default)]
    public bool accepted {
      get { return _accepted; }
      set { 
        this._accepted = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceApplicationOpRsp")]
  public class MsgAllianceApplicationOpRsp : pb::IExtensible {

    private string _userId;
    [pb::ProtoMember(1, IsRequired = true, Name="userId", DataFormat = pb::DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { 
        this._userId = value;
      }
    }

    /// <summary>
    /// Same tag and type as accepted in MsgAllianceApplicationOpReq.
    /// </summary>
    private bool _accepted;
    [pb::ProtoMember(2, IsRequired = true, Name="accepted", DataFormat = pb::DataFormat.Default)]
    public bool accepted {
      get { return _accepted; }
      set { 
        this._accepted = value;
      }
    }

    /// <summary>
    /// An optional embedded member. When it is null, tag 3 is absent from the output.
    /// </summary>
    private AllianceMember _member = null;
    [pb::ProtoMember(3, IsRequired = false, Name="member", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AllianceMember member {
      get { return _member; }
      set {
        this._member = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 设置种类和参数
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceChangeSettingReq")]
  public class MsgAllianceChangeSettingReq : pb::IExtensible {

    /// <summary>
    /// Every member of this request is optional and tracks its own presence. A sender can therefore
    /// fill only some settings, and only those tags are written. For example, setting only logo = 3
    /// writes tag 2 and nothing else.
    /// </summary>
    private AllianceType? _type;
    [pb::ProtoMember(1, IsRequired = false, Name="type", DataFormat = pb::DataFormat.TwosComplement)]
    public AllianceType type {
      // When the type is absent, the getter returns the enum's zero value, whether or not
      // AllianceType names a member with that value.
      get { return _type ?? default(AllianceType); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return _type != null; }
      set {
        // Turning presence on while absent stores that zero enum value, and turning it off clears
        // the field.
        if (value == (_type == null))
          _type = value ? this.type : (AllianceType?)null;
      }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    /// <summary>
    /// As with the other nullable ints, assigning 0 still counts as present and is written. Only
    /// logoSpecified = false or Resetlogo removes it.
    /// </summary>
    private int? _logo;
    [pb::ProtoMember(2, IsRequired = false, Name="logo", DataFormat = pb::DataFormat.TwosComplement)]
    public int logo {
      get { return _logo ?? default(int); }
      set { _logo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logoSpecified {
      get { return _logo != null; }
      set {
        if (value == (_logo == null))
          _logo = value ? this.logo : (int?)null;
      }
    }
    private bool ShouldSerializelogo() { return logoSpecified; }
    private void Resetlogo() { logoSpecified = false; }

    private string _country;
    [pb::ProtoMember(3, IsRequired = false, Name="country", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string country {
      // The getter returns "" when the country was never set; countrySpecified tells absent from
      // empty.
      get { return _country  ?? ""; }
      set {
        _country = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countrySpecified {
      get { return this._country != null; }
      set {
        if (value == (this._country == null)) {
            this._country = value ? this.country : null;
        }
      }
    }
    private bool ShouldSerializecountry() { return countrySpecified; }
    private void Resetcountry() { countrySpecified = false; }

    /// <summary>
    /// The level requirement follows the same nullable pattern. Assigning a value marks it present,
    /// and the getter returns 0 when it is absent.
    /// </summary>
    private int? _levelReq;
    [pb::ProtoMember(4, IsRequired = false, Name="levelReq", DataFormat = pb::DataFormat.TwosComplement)]
    public int levelReq {
      get { return _levelReq ?? default(int); }
      set { _levelReq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelReqSpecified {
      get { return _levelReq != null; }
      set {
        if (value == (_levelReq == null))
          _levelReq = value ? this.levelReq : (int?)null;
      }
    }
    private bool ShouldSerializelevelReq() { return levelReqSpecified; }
    private void ResetlevelReq() { levelReqSpecified = false; }

    /// <summary>
    /// The rating requirement uses tag 5 and the same presence rules as levelReq.
    /// </summary>
    private int? _ratingReq;
    [pb::ProtoMember(5, IsRequired = false, Name="ratingReq", DataFormat = pb::DataFormat.TwosComplement)]
    public int ratingReq {
      get { return _ratingReq ?? default(int); }
      set { _ratingReq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingReqSpecified {
      get { return _ratingReq != null; }
      set {
        if (value == (_ratingReq == null))
          _ratingReq = value ? this.ratingReq : (int?)null;
      }
    }
    private bool ShouldSerializeratingReq() { return ratingReqSpecified; }
    private void ResetratingReq() { ratingReqSpecified = false; }

    /// <summary>
    /// An optional string with the same null-means-absent rule as declaration in
    /// MsgAllianceCreateReq, but under tag 6 instead of 5.
    /// </summary>
    private string _declaration;
    [pb::ProtoMember(6, IsRequired = false, Name="declaration", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration {
      get { return _declaration  ?? ""; }
      set {
        _declaration = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool declarationSpecified {
      get { return this._declaration != null; }
      set {
        if (value == (this._declaration == null)) {
            this._declaration = value ? this.declaration : null;
        }
      }
    }
    private bool ShouldSerializedeclaration() { return declarationSpecified; }
    private void Resetdeclaration() { declarationSpecified = false; }

    /// <summary>
    /// The notice is the last optional string, tag 7. Assigning null through the setter removes it
    /// from the output.
    /// </summary>
    private string _notice;
    [pb::ProtoMember(7, IsRequired = false, Name="notice", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice {
      get { return _notice  ?? ""; }
      set {
        _notice = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool noticeSpecified {
      get { return this._notice != null; }
      set {
        if (value == (this._notice == null)) {
            this._notice = value ? this.notice : null;
        }
      }
    }
    /// <summary>
    /// This and the other ShouldSerialize methods in this class are what let unset settings stay
    /// off the wire.
    /// </summary>
    private bool ShouldSerializenotice() { return noticeSpecified; }
    private void Resetnotice() { noticeSpecified = false; }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceChangeSettingRsp")]
  public class MsgAllianceChangeSettingRsp : pb::IExtensible {

    /// <summary>
    /// The response mirrors the request member for member, with identical tags, types and formats.
    /// The same bytes therefore decode into either class, and changing one without the other breaks
    /// that match.
    /// </summary>
    private AllianceType? _type;
    [pb::ProtoMember(1, IsRequired = false, Name="type", DataFormat = pb::DataFormat.TwosComplement)]
    public AllianceType type {
      get { return _type ?? default(AllianceType); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return _type != null; }
      set {
        if (value == (_type == null))
          _type = value ? this.type : (AllianceType?)null;
      }
    }
    /// <summary>
    /// protobuf-net asks this before writing tag 1, so a type that was never assigned is left out
    /// of the response.
    /// </summary>
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private int? _logo;
    [pb::ProtoMember(2, IsRequired = false, Name="logo", DataFormat = pb::DataFormat.TwosComplement)]
    public int logo {
      get { return _logo ?? default(int); }
      set { _logo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logoSpecified {
      get { return _logo != null; }
      set {
        if (value == (_logo == null))
          _logo = value ? this.logo : (int?)null;
      }
    }
    private bool ShouldSerializelogo() { return logoSpecified; }
    private void Resetlogo() { logoSpecified = false; }

    private string _country;
    [pb::ProtoMember(3, IsRequired = false, Name="country", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string country {
      // Returns "" when absent, so read countrySpecified before treating an empty country as a
      // value that was actually sent.
      get { return _country  ?? ""; }
      set {
        _country = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countrySpecified {
      get { return this._country != null; }
      set {
        if (value == (this._country == null)) {
            this._country = value ? this.country : null;
        }
      }
    }
    private bool ShouldSerializecountry() { return countrySpecified; }
    private void Resetcountry() { countrySpecified = false; }

    private int? _levelReq;
    [pb::ProtoMember(4, IsRequired = false, Name="levelReq", DataFormat = pb::DataFormat.TwosComplement)]
    public int levelReq {
      // A missing levelReq reads as 0 here, the same as an explicit 0; levelReqSpecified separates
      // the two.
      get { return _levelReq ?? default(int); }
      set { _levelReq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelReqSpecified {
      get { return _levelReq != null; }
      set {
        if (value == (_levelReq == null))
          _levelReq = value ? this.levelReq : (int?)null;
      }
    }
    private bool ShouldSerializelevelReq() { return levelReqSpecified; }
    private void ResetlevelReq() { levelReqSpecified = false; }

    private int? _ratingReq;
    [pb::ProtoMember(5, IsRequired = false, Name="ratingReq", DataFormat = pb::DataFormat.TwosComplement)]
    public int ratingReq {
      get { return _ratingReq ?? default(int); }
      set { _ratingReq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingReqSpecified {
      get { return _ratingReq != null; }
      set {
        // Turning presence on while absent stores 0, and turning it off drops whatever rating was
        // held.
        if (value == (_ratingReq == null))
          _ratingReq = value ? this.ratingReq : (int?)null;
      }
    }
    private bool ShouldSerializeratingReq() { return ratingReqSpecified; }
    private void ResetratingReq() { ratingReqSpecified = false; }

    private string _declaration;
    [pb::ProtoMember(6, IsRequired = false, Name="declaration", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration {
      get { return _declaration  ?? ""; }
      set {
        _declaration = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool declarationSpecified {
      get { return this._declaration != null; }
      set {
        if (value == (this._declaration == null)) {
            // The same toggle as the request's declaration. Going from absent to present yields
            // "", and going to absent discards the text.
            this._declaration = value ? this.declaration : null;
        }
      }
    }
    private bool ShouldSerializedeclaration() { return declarationSpecified; }
    private void Resetdeclaration() { declarationSpecified = false; }

    private string _notice;
    [pb::ProtoMember(7, IsRequired = false, Name="notice", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice {
      get { return _notice  ?? ""; }
      set {
        _notice = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool noticeSpecified {
      get { return this._notice != null; }
      set {
        if (value == (this._notice == null)) {
            // Setting noticeSpecified to false nulls the field, and ShouldSerializenotice then
            // skips tag 7.
            this._notice = value ? this.notice : null;
        }
      }
    }
    private bool ShouldSerializenotice() { return noticeSpecified; }
    private void Resetnotice() { noticeSpecified = false; }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 群发站内信
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceGroupMailReq")]
  public class MsgAllianceGroupMailReq : pb::IExtensible {

    /// <summary>
    /// The title and text are both required strings, so each is written on every serialization,
    /// even when empty.
    /// </summary>
    private string _title;
    [pb::ProtoMember(1, IsRequired = true, Name="title", DataFormat = pb::DataFormat.Default)]
    public string title {
      get { return _title; }
      set { 
        this._title = value;
      }
    }

    private string _text;
    /// <summary>
    /// The text uses tag 2 and the same length-delimited UTF-8 string encoding as the title.
    /// </summary>
    [pb::ProtoMember(2, IsRequired = true, Name="text", DataFormat = pb::DataFormat.Default)]
    public string text {
      get { return _text; }
      set { 
        this._text = value;
      }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// c->s 
  /// s->c: 返回所有盾主信息
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name="MsgAllianceGuardiansRsp")]
  public class MsgAllianceGuardiansRsp : pb::IExtensible {

    /// <summary>
    /// The single required embedded message under tag 1 carries all the guardian data in this
    /// response.
    /// </summary>
    private AllianceGuardiansDetail _guardians;
    [pb::ProtoMember(1, IsRequired = true, Name="guardians", DataFormat = pb::DataFormat.Default)]
    public AllianceGuardiansDetail guardians {
      get { return _guardians; }
      set { 
        this._guardians = value;
      }
    }

    /// <summary>
    /// This extension store keeps unknown tags from a newer peer, so they are not lost when the
    /// response is written out again.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
