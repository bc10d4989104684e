using UnityEngine;

public class SceneManager : MonoBehaviour
{
    public static SceneManager instance;

    /// <summary>
    /// Filled here rather than wired in a scene.
    /// </summary>
    public BloodToggle bloodToggle = new BloodToggle();

    void Awake()
    {
        instance = this;
    }
}
