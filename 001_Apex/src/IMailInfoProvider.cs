/*
 * Contract for the mail screen: listing mail, showing one mail's detail, and claiming or deleting
 * by mail id. It raises events on list updates and on each operation, and exposes the player's
 * food, food limit, gold and gems.
 */
using System;
using net.velmevel.proto;

public interface IMailInfoProvider
{
    event Action OnMailUpdate;
    /// <summary>
    /// Each operation is reported as a MailOp plus a string argument.
    /// </summary>
    event Action<MailOp, string> OnMailOperate;
    bool TurnBack();
    System.Collections.Generic.IList<UIMailItemInfo> GetMailList();
    UIMailDetailInfo GetMailDetail(string mailID);
    bool ClaimMail(string mailID);
    bool DeleteMail(string mailID);
    int food { get; }
    int foodMax { get; }
    int gold { get; }
    int gemCurrency { get; }
}
