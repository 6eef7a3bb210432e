/*
 * Puts 30 in the assigned input field when a UI event calls SetValueTo30.
 */
using UnityEngine;
using TMPro;

public class Button30 : MonoBehaviour
{
    public TMP_InputField inputField;
    public void SetValueTo30()
    {
        if (inputField != null)
        {
            inputField.text = "30";
        }
    }
}
