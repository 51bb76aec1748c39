/*
 * Item info that exposes and stores a hero's UnitType.
 */
using net.velmevel.proto;

public interface IUIItemInfoHero
{
    UnitType unitType{get;set;}
}
