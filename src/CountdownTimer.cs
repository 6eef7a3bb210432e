/*
 * Lets a user pick a number of minutes with an input field or slider, counts it down, then asks
 * Windows to suspend the machine. Start links the two controls so each one writes the other, and
 * wires the start button. Update ticks the countdown with unscaled frame time and refreshes the
 * MM:SS text. At zero, TimerEnded shows a message and calls SetSuspendState. The preset SetValueTo
 * methods only change the field text, which moves the slider through the same listener.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Runtime.InteropServices;

public class CountdownTimer : MonoBehaviour
{
    public TMP_InputField inputField;
    public Slider slider;
    public TMP_Text timerText; 
    public Button startButton;
    public GameObject stopButton; 

    private float countdownTime;
    private bool isCountingDown;
    public bool isPaused = true;
    // Import the SetSuspendState function 
    [DllImport("powrprof.dll", SetLastError = true)]
    private static extern bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent);

    void Start()
    {
        startButton.onClick.AddListener(StartCountdown);
        slider.onValueChanged.AddListener(UpdateInputField);
        inputField.onValueChanged.AddListener(UpdateSlider);
        // Text that is not a number becomes 0, and the result stays within the slider range, e.g.
        // "90" with a maximum of 60 gives 60.
        slider.value = Mathf.Clamp(float.TryParse(inputField.text, out float initialValue) ? initialValue : 0f, slider.minValue, slider.maxValue);
    }

    void Update()
    {
        if (isCountingDown)
        {
            if (countdownTime > 0)
            {
                // Clamping the step keeps the time from going negative: with 0.05 s left and a 0.1
                // s frame, it lands on exactly 0, and the next frame ends the timer.
                countdownTime -= Mathf.Clamp(Time.unscaledDeltaTime, 0, countdownTime); // Use unscaled time
                UpdateTimerDisplay();
            }
            else
            {
                isCountingDown = false;
                countdownTime = 0;
                UpdateTimerDisplay();
                TimerEnded();
            }
        }
    }

    void StartCountdown()
    {
        isPaused = false;
        if (float.TryParse(inputField.text, out float minutes) && minutes > 0)
        {
            // The field holds minutes, so 25 becomes 1500 seconds.
            countdownTime = minutes * 60;
            isCountingDown = true;
        }
        else
        {
            Debug.LogError("Invalid input. Please enter a valid number."); // Log an error message if input is invalid
        }
    }

    void UpdateTimerDisplay()
    {
        int minutes = Mathf.FloorToInt(countdownTime / 60);
        // 1500 seconds shows as 25:00, and 61.7 seconds as 01:01.
        int seconds = Mathf.FloorToInt(countdownTime % 60);
        timerText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
    }

    void TimerEnded()
    {
        timerText.text = "Sleep Time";
        PutComputerToSleep();
    }

    void PutComputerToSleep()
    {
        // Sleep rather than hibernate, forced, with wake events left enabled.
        SetSuspendState(false, true, false);
    }

    void UpdateInputField(float value)
    {
        // Rounds so the field shows whole minutes, e.g. 24.6 gives "25".
        inputField.text = Mathf.RoundToInt(value).ToString(); // Update input field on slider changes
    }

    void UpdateSlider(string text)
    {
        if (float.TryParse(text, out float result))
        {
            slider.value = Mathf.Clamp(result, slider.minValue, slider.maxValue); // Update slider on input value change
        }
    }

    public void StopButton()
    {
        timerText.text = "00:00";
        // countdownTime keeps its value, but StartCountdown reads a new one from the field.
        isCountingDown = false;
    }

    public void SetValueTo20()
    {
        if (inputField != null)
        {
            inputField.text = "20";
        }
    }

    public void SetValueTo25()
    {
        if (inputField != null)
        {
            inputField.text = "25";
        }
    }

    public void SetValueTo30()
    {
        if (inputField != null)
        {
            inputField.text = "30";
        }
    }

    public void SetValueTo35()
    {
        if (inputField != null)
        {
            inputField.text = "35";
        }
    }

    public void SetValueTo40()
    {
        if (inputField != null)
        {
            inputField.text = "40";
        }
    }

    public void SetValueTo45()
    {
        if (inputField != null)
        {
            inputField.text = "45";
        }
    }
}
