using UnityEngine;

/// <summary>
/// A hero's star rating: the first n of its star objects are shown. An invalid hero greys the
/// row (invalidMark), a selected one lights selectedMark.
/// </summary>
public class StarRating : MonoBehaviour
{
    public GameObject[] stars = new GameObject[0];
    public GameObject invalidMark;
    public GameObject selectedMark;

    public void SetStars(int count)
    {
        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i] != null)
            {
                NGUITools.SetActive(stars[i], i < count);
            }
        }
    }

    public void SetInvalid(bool invalid)
    {
        if (invalidMark != null)
        {
            NGUITools.SetActive(invalidMark, invalid);
        }
    }

    public void SetSelected(bool selected)
    {
        if (selectedMark != null)
        {
            NGUITools.SetActive(selectedMark, selected);
        }
    }
}
