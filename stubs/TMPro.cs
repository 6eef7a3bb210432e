// Stand-in for TextMeshPro: only the members that the scripts use.
using UnityEngine.Events;

namespace TMPro
{
    public class TMP_Text
    {
        public string text;
    }

    public class TMP_InputField
    {
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        string current = "";

        // Listeners hear only a real change.
        public string text
        {
            get => current;
            set
            {
                if (value != current)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
