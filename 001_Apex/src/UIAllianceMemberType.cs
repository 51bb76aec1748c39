/// <summary>
/// Alliance member rank, from None up to Leader, plus pending applications.
/// </summary>
public enum UIAllianceMemberType
{
    None,
    Leader,
    Officer,
    Member,
    Application
}
