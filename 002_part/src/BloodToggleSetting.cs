using System;
using UnityEngine;

[Serializable]
public class BloodToggleSetting : MonoBehaviour
{
    private int showBlood;
    private bool atStart = true;
    
    public GameObject checkboxObject;
    
    public void Start()
    {
    }

    /// <summary>
    /// Called on toggle change; the first call, at start, only loads the saved setting into the checkbox.
    /// </summary>
    public void ToggleBlood(bool isChecked)
    {
        if (atStart)
        {
            showBlood = PlayerPrefs.GetInt("showBlood");
            if (showBlood == 1) checkboxObject.GetComponent<UIToggle>().isChecked = true;
            else checkboxObject.GetComponent<UIToggle>().isChecked = false;
            atStart = false;
            return;
        }
        // Stores 1 or 0; on load, any value other than 1 counts as unchecked.
        if (isChecked) PlayerPrefs.SetInt("showBlood", 1);
        else PlayerPrefs.SetInt("showBlood", 0);
    }
}
