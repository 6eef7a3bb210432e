// Example host doing Unity's part: builds the scene, calls Start, turns typed lines into input.
using System;
using System.Diagnostics;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Builds the same input field, slider, timer and preset button that a Unity scene would, and runs
// the timer's private Start. It then reads typed lines, each a command word with an optional
// argument after the first space. After each line it prints the field, the slider and the timer
// text.
var field = new TMP_InputField { text = "25" };
var slider = new Slider { minValue = 1, maxValue = 60 };
var timer = new CountdownTimer { inputField = field, slider = slider, timerText = new TMP_Text { text = "00:00" }, startButton = new Button(), stopButton = new GameObject() };
var button30 = new Button30 { inputField = field };
// Start and Update are non-public instance methods, so they are reached by reflection, as Unity
// would call them.
void Call(string name) => typeof(CountdownTimer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, null);
Call("Start");
var clock = Stopwatch.StartNew();
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', 2);
    switch (words[0])
    {
        case "field": field.text = words[1]; break;
        case "slider": slider.value = float.Parse(words[1]); break;
        case "start": timer.startButton.onClick.Invoke(); break;
        case "Button30": button30.SetValueTo30(); break;
        case "wait":
            // Update runs about every 15 ms, each time with the real time since the last frame as
            // its delta, so "wait 1" lets one wall-clock second pass over some sixty frames.
            double last = clock.Elapsed.TotalSeconds, end = last + double.Parse(words[1]);
            while (last < end)
            {
                System.Threading.Thread.Sleep(15);
                Time.unscaledDeltaTime = (float)(clock.Elapsed.TotalSeconds - last);
                last += Time.unscaledDeltaTime;
                Call("Update");
            }
            break;
        // Any other word is looked up as a public parameterless method of CountdownTimer, such as
        // StopButton; an unknown name finds nothing and the line does no more than print.
        default: typeof(CountdownTimer).GetMethod(words[0], Type.EmptyTypes)?.Invoke(timer, null); break;
    }
    Console.WriteLine($"field {field.text}, slider {slider.value}, timer {timer.timerText.text}");
}
