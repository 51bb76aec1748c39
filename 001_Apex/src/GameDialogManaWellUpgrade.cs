/*
 * A storage upgrade dialog that only sets its name through Init.
 */
using UnityEngine;

public class GameDialogManaWellUpgrade : GameDialogStorageUpgrade
{
    private void Awake()
	{
		Init ("ManaWellUpgrade");
    }
}
