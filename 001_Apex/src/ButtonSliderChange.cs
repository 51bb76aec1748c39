/*
 * Moves a slider one step up or down, snapped to its step grid, when the button on the same object
 * is clicked. If no slider is assigned or found among the parents, the component removes itself.
 */
using UnityEngine;

public class ButtonSliderChange : MonoBehaviour
{
    private const int DEFAULT_NUMBER_OF_STEPS = 9;

    public UISlider slider;

    public bool increment = true;

    private UIButton button;

    private int numberOfSteps
    {
        get
        {
            int count = slider == null ? 0 : slider.numberOfSteps;

            if (count <= 1)
            {
                count = DEFAULT_NUMBER_OF_STEPS;
            }

            return count;
        }
    }

    private void Awake()
    {
        if (slider == null)
        {
            slider = GetComponentInParent<UISlider>();
        }

        if (button == null)
        {
            button = GetComponent<UIButton>();
        }

        if (button != null)
        {
            EventDelegate.Add(button.onClick, OnButtonClick);
        }

        if (slider == null)
        {
            // OnDestroy then removes the click hook added just above.
            Destroy(this);
        }
    }

    private void OnDestroy()
    {
        if (button != null)
        {
            EventDelegate.Remove(button.onClick, OnButtonClick);
        }
    }

    private void OnButtonClick()
    {
        int steps = numberOfSteps;

        // Sliders with 0 or 1 steps are treated as 9 steps, giving 0.125 per step. A value of 0.4
        // is step floor(3.2) = 3, and an increment sets the value to 0.5.
        float valPerStep = 1f / (steps - 1);

        int currentStep = Mathf.FloorToInt(slider.value / valPerStep);

        if (increment)
        {
            ++currentStep;
        }
        else
        {
            --currentStep;
        }

        // Clamp
        currentStep = Mathf.Clamp(currentStep, 0, steps - 1);

        slider.value = currentStep * valPerStep;
    }
}
