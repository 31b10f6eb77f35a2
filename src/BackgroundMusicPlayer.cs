/*
 * Keeps one music player alive across scene loads and starts its AudioSource if it is not already
 * playing, while holding Escape quits the application.
 */
using UnityEngine;

public class BackgroundMusicPlayer : MonoBehaviour
{
    public static BackgroundMusicPlayer Instance;

    // Awake is called when the script instance is being loaded.
    private void Awake()
    {
        // The first instance survives scene loads; a later one destroys only this component, so
        // its GameObject and AudioSource stay in the scene.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(Instance);
        }
        else
        {
            Destroy(this);
        }
    }

    private void Start()
    {
        AudioSource src = gameObject.GetComponent<AudioSource>();
        if (src != null)
        {
            if (!src.isPlaying)
            {
                src.Play();
            }
        }
    }

    void Update()
    {
        if (Input.GetKey("escape"))
        {
            Application.Quit();
        }
    }
}
