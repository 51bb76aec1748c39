/*
 * Item info for a rune holding its star rating and slot index.
 */
using net.velmevel.proto;

public interface IUIItemInfoRune
{
    int starRating {get;set;}
    int slotIndex {get;set;}
}
