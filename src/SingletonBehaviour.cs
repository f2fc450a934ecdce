using UnityEngine;

/// <summary>
/// This singleton is used to get access to its functionality
/// via its instance. This can be called like <b>StatsManager</b>.Instance.<b>function_name</b>() 
/// without any references, because its instance is already exists in every Monobehaviour script. Check if instance of given script already
/// exists - <b>destroy</b>, if not - <b>remain</b>
/// </summary>
/// <typeparam name="T">Generic parameter, used for MonoBehaviour class</typeparam>
public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        // Check if script already exists
        if (Instance != null)
        {
            Debug.LogWarning("Instance already exists");
            Destroy(gameObject);
            return;
        }

        // make the current instance is the only one
        Instance = this as T;
    }
}
