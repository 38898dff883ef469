// Stand-in for NGUI, a Unity-only widget kit that no registry serves: the two widgets that the
// scripts read and write. Its buttons and checkboxes reach the scripts through SendMessage.

public class UILabel : UnityEngine.MonoBehaviour
{
    public string text = "";
}

public class UIToggle : UnityEngine.MonoBehaviour
{
    public bool isChecked;

    /// <summary>
    /// The object and method that a change is sent to, with the new state; at Start the checkbox
    /// sends its starting state.
    /// </summary>
    public UnityEngine.GameObject eventReceiver;
    public string functionName;

    void Start() => eventReceiver.SendMessage(functionName, isChecked);
}
