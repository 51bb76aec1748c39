/*
 * Declares the protobuf-net message contracts for store, premium shop, chest, refill, mail,
 * fortune teller, event, daily reward and tournament traffic, as plain data classes with no
 * behaviour of their own. The serializer reads the ProtoContract and ProtoMember attributes to map
 * each property to a numbered field. Optional scalars keep a nullable backing field that a
 * Specified property, a ShouldSerialize method and a Reset method share, so an unset value can be
 * told apart from a default one. Repeated fields are getter-only lists the serializer fills in
 * place. Every class also keeps an extension object that holds fields its contract does not
 * declare. The disabled warnings cover missing XML docs, obsolete-member use, CLS attributes and
 * the lowercase member names.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace net.velmevel.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgStoreUpdateReq")]
  public partial class MsgStoreUpdateReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing store for the only field of this contract; the contract name in the attribute above
    /// is the schema name and need not match the C# class name.
    /// </summary>
    private string _name;
    /// <summary>
    /// Tag 1 is what goes on the wire, not the property name, so renaming the property is harmless
    /// but renumbering the tag breaks every peer built from the old schema. IsRequired makes
    /// protobuf-net write the field even when it holds its default, so an empty name is still sent
    /// as a zero-length string under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net or a caller asks for it with createIfMissing set to true.
    /// Fields read from the stream whose tags this contract does not declare are kept here and
    /// written out again on reserialization, so a message that is read and then forwarded does not
    /// lose data added by a newer schema.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference and does
    /// not appear on the public surface of the class. The helper takes the field by ref so it can
    /// store a newly created extension back into this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgStoreUpdateRsp")]
    public partial class MsgStoreUpdateRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds a nested Store message, which is written as a length-prefixed sub-message under
        /// tag 1.
        /// </summary>
        private Store _store;

        /// <summary>
        /// Required, so a non-null store is always written, even if all of its own fields are at
        /// their defaults.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"store", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Store store
        {
            get { return _store; }
            set { _store = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgStoreRefreshReq")]
    public partial class MsgStoreRefreshReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same wire layout as the update contract above: one string under tag 1. Protobuf bytes
        /// carry no type name, so the receiver must already know which of the two contracts to
        /// decode.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgStoreRefreshRsp")]
    public partial class MsgStoreRefreshRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same wire layout as MsgStoreUpdateRsp; which type is meant depends on how the message is
        /// routed, not on the bytes.
        /// </summary>
        private Store _store;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"store", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Store store
        {
            get { return _store; }
            set { _store = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgStoreBuyReq")]
    public partial class MsgStoreBuyReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Identifies the target by the same tag-1 string used by the other store contracts.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Plain int read from and written to tag 2.
        /// </summary>
        private int _goodsIndex;
        /// <summary>
        /// TwosComplement is the ordinary varint form: goodsIndex 3 is sent as the single byte
        /// 0x03, while a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// ZigZag would be needed to make negatives short, but switching formats changes the bytes
        /// and must be matched on both ends.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"goodsIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goodsIndex
        {
            get { return _goodsIndex; }
            set { _goodsIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgStoreBuyRsp")]
    public partial class MsgStoreBuyRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Mirrors MsgStoreBuyReq tag for tag, so the bytes of one decode cleanly as the other;
        /// only routing tells them apart.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _goodsIndex;
        /// <summary>
        /// Same TwosComplement varint encoding as the request's goodsIndex, so the number decoded
        /// here matches the one in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"goodsIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goodsIndex
        {
            get { return _goodsIndex; }
            set { _goodsIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgPremiumShopUpdateRsp")]
    public partial class MsgPremiumShopUpdateRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created with the instance and never reassigned, so records is never null, even after
        /// decoding a message with no entries. protobuf-net adds decoded items to this existing
        /// list, one per occurrence of tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PremiumRecord> _records = new global::System.Collections.Generic.List<PremiumRecord>();
        /// <summary>
        /// A repeated field with no IsRequired: an empty list writes nothing, so an empty list and
        /// an absent field look the same to the receiver. To replace the contents, clear the list
        /// and add to it, since the property has no setter.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PremiumRecord> records
        {
            get { return _records; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgPremiumShopBuyReq")]
    public partial class MsgPremiumShopBuyReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The string under tag 1, also used by the pre-buy and confirm requests below.
        /// </summary>
        private string _packageId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"packageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string packageId
        {
            get { return _packageId; }
            set { _packageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgPremiumShopBuyRsp")]
    public partial class MsgPremiumShopBuyRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nested PremiumBuyInfo written as a sub-message under tag 1.
        /// </summary>
        private PremiumBuyInfo _info;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PremiumBuyInfo info
        {
            get { return _info; }
            set { _info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgPremiumShopConfirmReq")]
    public partial class MsgPremiumShopConfirmReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same tag-1 packageId as the buy and pre-buy requests.
        /// </summary>
        private string _packageId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"packageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string packageId
        {
            get { return _packageId; }
            set { _packageId = value; }
        }
        /// <summary>
        /// Null means the optional field is unset. The property, the Specified flag and the
        /// ShouldSerialize and Reset methods below all read or write this one field.
        /// </summary>
        private bool? _developmentMode;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"developmentMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool developmentMode
        {
            // Returns false when unset, so an unset flag and an explicit false look the same here;
            // check developmentModeSpecified to tell them apart.
            get { return _developmentMode ?? default(bool); }
            // Any assignment marks the field as set, so assigning false still causes tag 2 to be
            // written with value 0.
            set { _developmentMode = value; }
        }
        /// <summary>
        /// Keeps the Specified flag out of designer property grids and XML output; it is only a
        /// view of whether the backing field is null.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool developmentModeSpecified
        {
            get { return _developmentMode != null; }
            // Changes the field only when the requested state differs from the current one. From
            // unset, setting true gives value true and (null == null) true, so the field becomes
            // the current default, false, and will be written. From set, setting false gives false
            // == false, so the field is cleared to null. Setting true on a set field or false on
            // an unset one leaves it as it is.
            set { if (value == (_developmentMode == null)) _developmentMode = value ? this.developmentMode : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net finds this by its ShouldSerialize-plus-member-name form and writes tag 2
        /// only when it returns true, which is when the field was set.
        /// </summary>
        private bool ShouldSerializedevelopmentMode() => developmentModeSpecified;
        /// <summary>
        /// Found by the same naming rule; it clears the field back to unset rather than to false.
        /// </summary>
        private void ResetdevelopmentMode() => developmentModeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MsgPremiumShopPreBuyReq")]
  public partial class MsgPremiumShopPreBuyReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same single-string layout as MsgPremiumShopBuyReq, so the two can only be told apart by how
    /// they are routed.
    /// </summary>
    private string _packageId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"packageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string packageId
    {
      get { return _packageId; }
      set { _packageId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgOpenChestReq")]
    public partial class MsgOpenChestReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The chest string under tag 1, shared in layout with MsgChestKeyPurchaseReq below.
        /// </summary>
        private string _chest;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"chest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string chest
        {
            get { return _chest; }
            set { _chest = value; }
        }
        private int _number;
        /// <summary>
        /// Required varint count; a negative number costs ten bytes on the wire, as with goodsIndex
        /// above.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// Optional flag kept as a nullable so that an unset flag is left out of the message
        /// entirely.
        /// </summary>
        private bool? _isFree;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"isFree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isFree
        {
            // Reads as false when unset; use isFreeSpecified to see whether the sender included
            // the field.
            get { return _isFree ?? default(bool); }
            set { _isFree = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isFreeSpecified
        {
            get { return _isFree != null; }
            // Same toggling rule as developmentModeSpecified: switching from unset to set stores
            // false, switching from set to unset clears to null, and a request matching the
            // current state changes nothing.
            set { if (value == (_isFree == null)) _isFree = value ? this.isFree : (bool?)null; }
        }
        /// <summary>
        /// Lets protobuf-net skip tag 3 when the flag was never assigned or was reset.
        /// </summary>
        private bool ShouldSerializeisFree() => isFreeSpecified;
        private void ResetisFree() => isFreeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgOpenChestRsp")]
    public partial class MsgOpenChestRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created with the instance, so rewards is never null. Decoded entries are added under tag
        /// 1, and an empty list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameThingInfo> _rewards = new global::System.Collections.Generic.List<GameThingInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameThingInfo> rewards
        {
            get { return _rewards; }
        }
      
        /// <summary>
        /// Optional nested message: null means absent, and tag 2 is written only when a snapshot is
        /// assigned.
        /// </summary>
        private FreeChestSnapshot _freeChest = null;
        /// <summary>
        /// DefaultValue(null) matches the field initializer, so a null reference is treated as the
        /// default and is left out of the output.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"freeChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FreeChestSnapshot freeChest
        {
            get { return _freeChest; }
            set { _freeChest = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgChestKeyPurchaseReq")]
    public partial class MsgChestKeyPurchaseReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The same tag 1 string and tag 2 int as MsgOpenChestReq. Decoding these bytes as
        /// MsgOpenChestReq would give the same chest and number, with isFree left unset.
        /// </summary>
        private string _chest;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"chest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string chest
        {
            get { return _chest; }
            set { _chest = value; }
        }
        private int _number;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgPvpRefillReq")]
    public partial class MsgPvpRefillReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required bool, so false is still sent as varint 0 under tag 1 instead of being dropped.
        /// </summary>
        private bool _isQuery;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"isQuery", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isQuery
        {
            get { return _isQuery; }
            set { _isQuery = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgPvpRefillRsp")]
    public partial class MsgPvpRefillRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required varint under tag 1, written even when the count is zero.
        /// </summary>
        private int _nowCount;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nowCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nowCount
        {
            get { return _nowCount; }
            set { _nowCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgMailListRsp")]
    public partial class MsgMailListRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null; starts empty, and decoded mails are added under tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Mail> _mails = new global::System.Collections.Generic.List<Mail>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mail> mails
        {
            get { return _mails; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgMailOpReq")]
    public partial class MsgMailOpReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required mailId and op at tags 1 and 2; op uses the same TwosComplement varint form as
        /// the int fields.
        /// </summary>
        private int _mailId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private MailOp _op;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MailOp op
        {
            get { return _op; }
            set { _op = value; }
        }
        /// <summary>
        /// Optional nested item: left out of the message while null, because of DefaultValue(null)
        /// and IsRequired = false.
        /// </summary>
        private GameThingInfo _thing = null;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"thing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameThingInfo thing
        {
            get { return _thing; }
            set { _thing = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgMailOpRsp")]
    public partial class MsgMailOpRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same three tags and formats as MsgMailOpReq, so the response can hold back the same
        /// mailId, op and thing.
        /// </summary>
        private int _mailId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private MailOp _op;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MailOp op
        {
            get { return _op; }
            set { _op = value; }
        }
        private GameThingInfo _thing = null;
        /// <summary>
        /// As in the request, thing is written only when it is not null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"thing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameThingInfo thing
        {
            get { return _thing; }
            set { _thing = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgMailSendReq")]
    public partial class MsgMailSendReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Three required strings at tags 1 to 3; empty strings are still written as zero-length
        /// values because the fields are required.
        /// </summary>
        private string _toUserId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"toUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string toUserId
        {
            get { return _toUserId; }
            set { _toUserId = value; }
        }
        private string _title;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _text;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgFortuneTellerInfoRsp")]
    public partial class MsgFortuneTellerInfoRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required varint under tag 1, written even when zero.
        /// </summary>
        private int _refreshTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"refreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int refreshTime
        {
            get { return _refreshTime; }
            set { _refreshTime = value; }
        }
        /// <summary>
        /// Required varint under tag 2.
        /// </summary>
        private int _count;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Sent unchanged as a string under tag 3; nothing in this contract parses it.
        /// </summary>
        private string _lootStr;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"lootStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string lootStr
        {
            get { return _lootStr; }
            set { _lootStr = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgFortuneTellerInfoReq")]
    public partial class MsgFortuneTellerInfoReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no fields, so an instance serializes to zero bytes unless its extension object
        /// holds unknown fields from an earlier read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgFortuneTellerDoRewardReq")]
    public partial class MsgFortuneTellerDoRewardReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required bool, so false is written explicitly under tag 1 rather than left out.
        /// </summary>
        private bool _costGem;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"costGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool costGem
        {
            get { return _costGem; }
            set { _costGem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgFortuneTellerDoRewardRsp")]
    public partial class MsgFortuneTellerDoRewardRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nested GameThingInfo written as a sub-message under tag 1.
        /// </summary>
        private GameThingInfo _reward;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GameThingInfo reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgEventDataReq")]
    public partial class MsgEventDataReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no fields; apart from extension data it serializes to zero bytes, and its
        /// meaning comes from how it is routed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgEventDataRsp")]
    public partial class MsgEventDataRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only list created with the instance; decoded EventInfo entries are added to it,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventInfo> _eventList = new global::System.Collections.Generic.List<EventInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"eventList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventInfo> eventList
        {
            get { return _eventList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgDailyRewardReq")]
    public partial class MsgDailyRewardReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nullable backing field, so debug can be left out of the message entirely instead of
        /// being sent as 0.
        /// </summary>
        private int? _debug;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"debug", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int debug
        {
            // Reads as 0 when unset; use debugSpecified to tell 0 from unset.
            get { return _debug ?? default(int); }
            set { _debug = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool debugSpecified
        {
            get { return _debug != null; }
            // Same rule as the other Specified setters: from unset, setting true stores the
            // current default 0; from set, setting false clears to null; a request matching the
            // current state does nothing.
            set { if (value == (_debug == null)) _debug = value ? this.debug : (int?)null; }
        }
        /// <summary>
        /// protobuf-net writes tag 1 only when this returns true, so a message whose debug was
        /// never assigned carries no field at all.
        /// </summary>
        private bool ShouldSerializedebug() => debugSpecified;
        private void Resetdebug() => debugSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgDailyRewardRsp")]
    public partial class MsgDailyRewardRsp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required varint under tag 1, written even when zero.
        /// </summary>
        private int _dayOfMonth;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"dayOfMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dayOfMonth
        {
            get { return _dayOfMonth; }
            set { _dayOfMonth = value; }
        }
        /// <summary>
        /// Repeated tag 2 placed between two required fields; the tag numbers, not the declaration
        /// order, decide the field identities.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameThingInfo> _rewards = new global::System.Collections.Generic.List<GameThingInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameThingInfo> rewards
        {
            get { return _rewards; }
        }
      
        /// <summary>
        /// Required nested ODate written as a sub-message under tag 3.
        /// </summary>
        private ODate _date;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ODate date
        {
            get { return _date; }
            set { _date = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgTournamentCreateReq")]
    public partial class MsgTournamentCreateReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only field, a required string under tag 1.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgTournamentJoinReq")]
    public partial class MsgTournamentJoinReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 matches the id field of MsgTournamentCreateReq.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Second required string under tag 2, written even when empty.
        /// </summary>
        private string _joinUserId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"joinUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string joinUserId
        {
            get { return _joinUserId; }
            set { _joinUserId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
