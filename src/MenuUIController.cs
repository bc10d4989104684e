/*
 * Counts revives, one per Revive call, on the instance that the latest Awake stores in the static
 * field.
 */
using UnityEngine;

public class MenuUIController : MonoBehaviour
{
    public static MenuUIController instance;

    public int revives = 0;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 复活
    /// </summary>
    public void Revive()
    {
        this.revives += 1;
        Debug.Log("Revive -----------------> " + this.revives.ToString());
    }
}
