// Stand-in for NGUI, a Unity-only widget kit that no registry serves: the two widgets that the
// scripts read and write. Its buttons and checkboxes reach the scripts through SendMessage.

public class UILabel : UnityEngine.MonoBehaviour
{
    public string text = "";
}

public class UIToggle : UnityEngine.MonoBehaviour
{
    public bool isChecked;
}
