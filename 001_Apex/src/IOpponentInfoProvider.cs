/*
 * Lists opponents and requests an attack by their list index.
 */
using System.Collections.Generic;

public interface IOpponentInfoProvider
{
    IList<UIPlayerInfo> GetOpponentsInfo();
    void RequestAttackOpponent(int index);
}
