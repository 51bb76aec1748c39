namespace net.velmevel.proto {

  /// <summary>
  /// 商店类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "ShopStockType")]
  public enum ShopStockType {
    /// <summary>
    /// 包商店
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ShopStockPackage", Value = 1)] ShopStockPackage = 1,
    /// <summary>
    /// 商品商店
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ShopStockCategory", Value = 2)] ShopStockCategory = 2,
  }

}
