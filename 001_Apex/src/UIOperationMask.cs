/*
 * Lays out a tutorial mask. SetSize spreads four edge pieces around a centred rectangle,
 * SetPosition moves the whole root, and SetArrow shows at most one of four arrows. With test set,
 * Start repeatedly randomises all three.
 */
using UnityEngine;

public class UIOperationMask : MonoBehaviour
{
    public Transform root;

    public Transform top;
    public Transform left;
    public Transform bottom;
    public Transform right;

    public GameObject arrowUp;
    public GameObject arrowDown;
    public GameObject arrowLeft;
    public GameObject arrowRight;

    public bool test;

    void Awake()
    {
        // Starts with every arrow hidden.
        SetArrow(UITutorialArrow.ArrowType.None);
    }

    // Use this for initialization
    void Start()
    {
        if (test)
        {
            // First runs after two seconds, then repeats every two seconds.
            InvokeRepeating("Test", 2, 2);
        }
    }

    void Test()
    {
        SetSize(new Vector2((float)Random.Range(100, 200), (float)Random.Range(100, 200)));
        SetPosition(new Vector3((float)Random.Range(-500, 500), (float)Random.Range(-300, 300), 0));

        System.Array arrows = System.Enum.GetValues(typeof(UITutorialArrow.ArrowType));
        SetArrow((UITutorialArrow.ArrowType)(int)arrows.GetValue(Random.Range(0, arrows.Length)));
    }


    /// <summary>
    /// None, or any value other than the four directions, hides every arrow.
    /// </summary>
    public void SetArrow(UITutorialArrow.ArrowType arrow)
    {
        if (arrowUp != null)
        {
            arrowUp.SetActive(arrow == UITutorialArrow.ArrowType.Up);
        }

        if (arrowDown != null)
        {
            arrowDown.SetActive(arrow == UITutorialArrow.ArrowType.Down);
        }

        if (arrowLeft != null)
        {
            arrowLeft.SetActive(arrow == UITutorialArrow.ArrowType.Left);
        }

        if (arrowRight != null)
        {
            arrowRight.SetActive(arrow == UITutorialArrow.ArrowType.Right);
        }
    }

    public void SetSize(Vector2 size)
    {
        // Edges sit at half-size offsets from the centre: a 200 by 100 size puts top at y 50,
        // bottom at y -50, left at x -100 and right at x 100.
        float halfWidth = size.x / 2;
        float halfHeight = size.y / 2;

        if (top != null)
        {
            top.transform.localPosition = new Vector3(0, halfHeight, 0);
        }
        if (left != null)
        {
            left.transform.localPosition = new Vector3(-halfWidth, 0, 0);
        }
        if (bottom != null)
        {
            bottom.transform.localPosition = new Vector3(0, -halfHeight, 0);
        }
        if (right != null)
        {
            right.transform.localPosition = new Vector3(halfWidth, 0, 0);
        }
    }

    public void SetPosition(Vector3 pos)
    {
        if (root != null)
        {
            // Only x and y are applied; z is set to 0.
            root.localPosition = new Vector3(pos.x, pos.y, 0);
        }
    }
}
