/*
 * Runs CountdownTimer without the engine. xUnit builds a fresh instance for each test, with a
 * field seeded with 25, a 1 to 60 slider and Start already called. Each test types minutes, clicks
 * Start and runs frames of fixed length, then checks the text shown.
 */
using System;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CountdownTimerTests
{
    readonly TMP_InputField field = new TMP_InputField { text = "25" };
    readonly Slider slider = new Slider { minValue = 1, maxValue = 60 };
    readonly CountdownTimer timer;

    public CountdownTimerTests()
    {
        timer = new CountdownTimer { inputField = field, slider = slider, timerText = new TMP_Text(), startButton = new Button() };
        Call("Start");
    }

    /// <summary>
    /// Searches public and non-public instance methods, so the private Start and Update and the
    /// presets are all reached by name.
    /// </summary>
    void Call(string name) => typeof(CountdownTimer).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, null);

    /// <summary>
    /// Every frame gets the same delta, so Frames(3, 10.1f) lets about 30.3 s pass.
    /// </summary>
    void Frames(int count, float seconds)
    {
        Time.unscaledDeltaTime = seconds;
        for (int i = 0; i < count; i++)
        {
            Call("Update");
        }
    }

    void Start(string minutes)
    {
        field.text = minutes;
        timer.startButton.onClick.Invoke();
    }

    [Fact]
    public void CountsDownAtWallClockSpeed()
    {
        Start("2");
        Frames(3, 10.1f);
        // 120 s minus 30.3 s leaves 89.7 s, expected as 01:29 with the fraction dropped.
        Assert.Equal("01:29", timer.timerText.text);
    }

    [Fact]
    public void InvalidInputLogsAndLeavesCountdownRunning()
    {
        var log = new StringWriter();
        Console.SetError(log);
        Start("2");
        Frames(1, 10);
        // The clock stands at 110 s; "abc" and "0" are expected to leave it running, so 10 s more
        // shows 01:40.
        Start("abc");
        field.text = "1";
        Start("0");
        Frames(1, 10);
        Assert.Equal("01:40", timer.timerText.text);
        Assert.Contains("Invalid input. Please enter a valid number.", log.ToString());
    }

    [Fact]
    public void TimeUpShowsSleepTimeAndAsksOnce()
    {
        Start("1");
        Frames(61, 1);
        Assert.Equal("Sleep Time", timer.timerText.text);
        // Overwriting the text shows whether the timer writes again after time is up.
        timer.timerText.text = "asked";
        Frames(1, 1);
        Assert.Equal("asked", timer.timerText.text);
    }

    [Fact]
    public void StopShowsZeroAndHalts()
    {
        Start("2");
        Frames(1, 10);
        timer.StopButton();
        Frames(1, 10);
        Assert.Equal("00:00", timer.timerText.text);
    }

    [Fact]
    public void PresetsMoveTheSlider()
    {
        foreach (int minutes in new[] { 20, 25, 30, 35, 40, 45 })
        {
            Call("SetValueTo" + minutes);
            Assert.Equal(minutes, slider.value);
        }
        new Button30 { inputField = field }.SetValueTo30();
        Assert.Equal(30, slider.value);
    }

    [Fact]
    public void SliderAndFieldFollowEachOther()
    {
        Assert.Equal(25, slider.value);
        // 12.6 is expected as 13 in the field. The stub slider clamps 90 to 60, and the field is
        // expected to follow.
        slider.value = 12.6f;
        Assert.Equal("13", field.text);
        field.text = "90";
        Assert.Equal(60, slider.value);
        Assert.Equal("60", field.text);
        field.text = "abc";
        Assert.Equal(60, slider.value);
    }
}
