/*
 * Dialog with no behaviour of its own: OnOpen and OnClose do nothing and return false.
 */
using UnityEngine;

public class GameDialogSolidColor : MonoBehaviour, IGameDialog
{
    #region IGameDialog implementation

    public virtual bool OnOpen(object passby)
    {
        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }

    #endregion
}
