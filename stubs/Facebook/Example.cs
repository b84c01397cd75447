// Stand-in for the Facebook SDK's example menus (Facebook.Unity.Example.ConsoleBase and MenuBase), which
// src/Facebook/Unity/Example/Pay.cs derives from. There is no IMGUI here: the menu is drawn every frame, and a
// button counts as clicked when Press(label) was called for it.
using UnityEngine;

namespace Facebook.Unity.Example
{
    public class ConsoleBase : MonoBehaviour
    {
        static string pressed;

        protected string LastResponse { get; set; }

        public static void Press(string label)
        {
            pressed = label;
        }

        protected bool Button(string label)
        {
            if (pressed != label) return false;
            pressed = null;
            return true;
        }

        protected void LabelAndTextField(string label, ref string text)
        {
        }
    }

    public abstract class MenuBase : ConsoleBase
    {
        protected abstract void GetGui();

        protected void Update()
        {
            GetGui();
        }

        protected void HandleResult(IResult result)
        {
            if (result == null)
                LastResponse = "Null Response";
            else if (!string.IsNullOrEmpty(result.Error))
                LastResponse = "Error Response: " + result.Error;
            else if (result.Cancelled)
                LastResponse = "Cancelled Response: " + result.RawResult;
            else
                LastResponse = "Success Response: " + result.RawResult;
            Debug.Log(LastResponse);
        }
    }
}
