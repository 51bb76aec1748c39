/*
 * Texts used by PlayerMessage. Error messages are localized under "ERROR/" + the error code
 * (ItemsSnapshot), and a failed request under "IDS_STRING_FAILED({0})" (AllianceMessage). The
 * mail screen takes its snapshot under the key "Snapshot" (ContextNodeScreen). The alliance
 * analytics send the alliance id under the keys AllianceMessage uses ("ref", "alliance_id"). The
 * names of the join and leave events and the log prefix are not found in the code, so they are
 * the constants' own names.
 */
public class UIValue
{
    public const string ErrorCodePrefix = "ERROR/";
    public const string SomeWrong = "IDS_STRING_FAILED({0})";
    public const string Type_MailMgr = "Snapshot";
    public const string BIKey_CName = "ref";
    public const string AllianceName = "alliance_id";
    public const string BILog_AlliancePlayerLeave = "BILog_AlliancePlayerLeave";
    public const string BILog_AlliancePlayerJoin = "BILog_AlliancePlayerJoin";
    public const string Response_With = "Response_With";
}
