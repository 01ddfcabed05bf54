using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fades a CanvasGroup in or out by Step each frame, and Space returns to the start scene.
/// </summary>
public class GameOver : MonoBehaviour
{
    public bool FadeOut;
    private float Transparence;
    public float Step=0.1f; 

    // Start is called before the first frame update
    void Start()
    {
        Transparence = 1;
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // The alpha is written before the clamp and the step, so the value shown lags one frame
        // behind.
        GetComponent<CanvasGroup>().alpha = Transparence;
        Transparence = Mathf.Clamp(Transparence, 0, 1);
 
        if(FadeOut){
            // Step is added per frame, not per second, so the fade speed depends on frame rate.
            Transparence += Step;
        }else{
            Transparence -= Step;
        }

        if(Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("CenaInicial");
        }
    }
}
