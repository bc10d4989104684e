// Stands in for Unity's GameObject: AddComponent is how the host loads a scene's components.
namespace UnityEngine
{
    public class GameObject
    {
        public string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Creates the component and runs its Awake at once; Host.Frame runs the rest.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            Host.components.Add(component);
            Host.Send(component, "Awake");
            return component;
        }
    }
}
