using UnityEngine;

/// <summary>
/// The blood toggle: off while the game is in review mode.
/// </summary>
public class BloodToggle
{
    public bool isOn = false;

    public void SetState()
    {
        this.isOn = !PlatformManager.IsReview;
        Debug.Log("bloodToggle.isOn -----------------> " + this.isOn.ToString());
    }
}
