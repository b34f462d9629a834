// Stand-in for TextMesh Pro's dropdown: the chosen option's index; a new one fires onValueChanged with it.
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Dropdown : Selectable
    {
        int m_Value;
        public UnityEvent<int> onValueChanged = new();

        public int value
        {
            get => m_Value;
            set
            {
                if (value == m_Value)
                    return;
                m_Value = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
