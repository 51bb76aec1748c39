/*
 * On click, resets the city camera when it exists.
 */
using UnityEngine;

public class ButtonResetCamera : MonoBehaviour
{

    private void OnClick()
    {
        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.ResetCamera();
        }
    }

}
