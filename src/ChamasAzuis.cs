using UnityEngine;

/// <summary>
/// Moves a flame at constant speeds along its local down and right axes.
/// </summary>
public class ChamasAzuis : MonoBehaviour
{
    public float velocidadeY;
    public float velocidadeX;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both speeds are scaled by frame time, so the path does not depend on frame rate.
        transform.Translate(Vector2.down * velocidadeY * Time.deltaTime);
        transform.Translate(Vector2.right * velocidadeX * Time.deltaTime);
    }
    
}
