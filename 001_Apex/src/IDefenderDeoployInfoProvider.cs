/// <summary>
/// Contract for a defender deploy screen: going back, editing, running a test battle.
/// </summary>
public interface IDefenderDeoployInfoProvider
{
    void Back();
    void ShowEdit();
    void TestDefenderBattle();
}
