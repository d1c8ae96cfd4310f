using UnityEngine;

public class LoadingScreen : MonoBehaviour
{

    public Texture2D texture;

    // There can be only one instace of the loading screen
    static LoadingScreen instance;

    /// <summary>
    /// Reloading the scene that holds this object creates a duplicate. Only the first instance
    /// survives, because it is kept across loads.
    /// </summary>
    void Awake()
    {
        // If there is an instance, and it's not me, delete myself.
        if (instance)
        {
           Destroy(gameObject);
           hide();
        }
        else
        {
            instance = this;
            gameObject.AddComponent<GUITexture>().enabled = false;
            guiTexture.texture = texture;
            // GUITexture positions are in viewport units, so (0.5, 0.5) centres the image.
            transform.position = new Vector3(0.5f, 0.5f, 1);
            DontDestroyOnLoad( this );
        }
    }

    // Auto hide the screen when level loading is done
    void Update()
    {
        // Hides the image once the engine reports that no level is loading.
        if (!Application.isLoadingLevel)
            hide();
    }

    public static void show()
    {
        if (!InstanceExists()) return;
        instance.guiTexture.enabled = true;
    }

    public static void hide()
    {
        if (!InstanceExists()) return;
        instance.guiTexture.enabled = false;
    }

    private static bool InstanceExists()
    {
        return instance != null;
    }
}
