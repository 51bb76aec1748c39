/*
 * Shows a number in a label; SetNumber rewrites the text only on change, so 0 on a fresh item
 * leaves the label untouched.
 */
using UnityEngine;

public class UINotification : MonoBehaviour
{
    public UILabel label;
    public UISprite background;

    int m_number = 0;

    public void SetNumber(int number)
    {
        if (m_number == number)
        {
            return;
        }

        m_number = number;

        if (label != null)
        {
            label.text = m_number.ToString();
        }
    }
}
