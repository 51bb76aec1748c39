/*
 * Item info that exposes and stores a stone's UnitType.
 */
using net.velmevel.proto;

public interface IUIItemInfoStone
{
    UnitType unitType{get;set;}
}
