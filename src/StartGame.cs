using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The title screen starts the first scene when Space is pressed.
/// </summary>
public class StartGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // The scene must be listed in the build settings for LoadScene to find it.
            SceneManager.LoadScene("Fase1");
        }
    }
}
