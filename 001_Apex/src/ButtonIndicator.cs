/*
 * Points out a button with arrows. StartIndicator parents the indicator to the button's collider
 * object, sizes and offsets it from the collider and shows the requested arrows. RemoveIndicator
 * destroys it.
 */
using UnityEngine;

public class ButtonIndicator : MonoBehaviour
{
    private const float INDICATED_SCALE = 0.006f;
    private const float INDICATED_OFFSET = -0.75f;

    public GameObject m_arrowRight;
    public GameObject m_arrowLeft;
    public GameObject m_arrowUp;
    public GameObject m_arrowDown;

    public static ButtonIndicator CreateIndicator()
    {
        ButtonIndicator newIndicator = null;
        GameObject prefab = null;
        if (prefab != null)
        {
            newIndicator = prefab.GetComponent<ButtonIndicator>();
        }
        return newIndicator;
    }

    public void StartIndicator(GameObject inButton, bool inVertical, bool inHorizontal)
    {
        BoxCollider buttonCollider = inButton.GetComponent<BoxCollider>();
        if (buttonCollider != null)
        {
            // Example: a 200 by 100 collider gives a size of 150, a scale of 0.9 and a local x of
            // -112.5, to the left of the button's center.
            float size = (buttonCollider.size.x + buttonCollider.size.y) / 2.0f;
            gameObject.transform.parent = buttonCollider.gameObject.transform;
            gameObject.transform.localScale = Vector3.one * (INDICATED_SCALE * size);
            gameObject.transform.localPosition = new Vector3(INDICATED_OFFSET * size, 0.0f, 0.0f);
            gameObject.SetActive(true);
            // Horizontal turns on both the left and right arrows, and vertical turns on both up
            // and down.
            m_arrowRight.SetActive(inHorizontal);
            m_arrowLeft.SetActive(inHorizontal);
            m_arrowUp.SetActive(inVertical);
            m_arrowDown.SetActive(inVertical);
        }
    }

    public void RemoveIndicator()
    {
        Destroy(gameObject);
    }



}
