/*
 * Keeps the field's text at 30 characters or fewer and clears it when onEnter runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextBox : MonoBehaviour
{
    [SerializeField] private InputField field;
    public void CheckLength(string text)
    {
        if (text.Length > 30)
        {
            field.text = text.Substring(0, 30);
        }
    }

    public void onEnter(string str)
    {
        field.text = "";
    }
}
