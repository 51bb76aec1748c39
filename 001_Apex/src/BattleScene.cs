/*
 * Gets a battle scene ready each time it is enabled by reactivating all deploy-area and
 * camera-path locators beneath it. When disabled, it clears the deployment and combat managers and
 * destroys the combat root, unless the game is quitting.
 */
using net.velmevel.proto;
using UnityEngine;

public class BattleScene : MonoBehaviour
{
    public BattleScene()
    {
    }

    private void OnDisable()
    {
        // While quitting, nothing is cleared and the combat root is not destroyed.
        if (GameCore.IsQuiting)
        {
            return;
        }
        DeployMgr.Instance.Clear();
        CombatObjMgr.Instance.Clear();
        CombatMgr.DestroyRoot();
    }

    private void OnEnable()
    {
        this.Reset();
    }

    private void Reset()
    {
        // Passing true includes inactive children in the search; without it the disabled locators
        // could not be found and switched back on.
        foreach (DeployAreaArmy locator in base.transform.GetComponentsInChildren<DeployAreaArmy>(true))
        {
            if (!locator.gameObject.activeSelf)
            {
                locator.gameObject.SetActive(true);
            }
        }
        foreach (CameraPathLocator locatorCamera in base.transform.GetComponentsInChildren<CameraPathLocator>(true))
        {
            Debug.Log("LOCATOR CAMERA NOT HERE: " + locatorCamera.name);
            if (!locatorCamera.gameObject.activeSelf)
            {
                locatorCamera.gameObject.SetActive(true);
            }
        }
    }
}
