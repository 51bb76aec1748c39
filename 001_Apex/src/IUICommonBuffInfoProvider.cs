/*
 * Lists common buffs and raises an event whenever buff info updates.
 */
using System;

public interface IUICommonBuffInfoProvider
{
    event Action OnBuffInfoUpdate;
    System.Collections.Generic.IList<UICommonBuffInfo> GetBuffs();
}
