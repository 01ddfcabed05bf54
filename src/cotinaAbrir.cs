using UnityEngine;

/// <summary>
/// Shows another sprite while Space is held near the player, and goes back when Space is released.
/// </summary>
public class cotinaAbrir : MonoBehaviour
{
    private bool cortina;
    public Sprite[] sprites = new Sprite[2];
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(cortina == true)
        {
            if(Input.GetKey(KeyCode.Space))
            {
                GetComponent<SpriteRenderer>().sprite = sprites[1];
            }
            if(Input.GetKeyUp(KeyCode.Space))
            {
                GetComponent<SpriteRenderer>().sprite = sprites[0];
                // Clearing the flag stops the Space handling until the player is in the trigger
                // again.
                cortina = false;
            }
        }
    }

    /// <summary>
    /// Fires on every physics step while the player overlaps, so cortina turns true again right
    /// after Space is released.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            cortina = true;
        }
    }

    // Leaving the trigger without pressing Space stops the Space handling too.
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            cortina = false;
        }
    }
}
