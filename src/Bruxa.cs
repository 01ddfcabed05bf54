using UnityEngine;

/// <summary>
/// Walks along its local down axis and flips the direcao flag every duracaoDirecao seconds; a
/// false flag mirrors the sprite on y and turns the walk around.
/// </summary>
public class Bruxa : MonoBehaviour
{
    public float velocidade;
    public bool direcao;
    public float duracaoDirecao;
    private float tempoNaDirecao;
    private Animator animator;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (direcao)
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            transform.localScale = new Vector3(1f, -1f, 1f);
        }

        // Movement is in local space, where Translate does not count scale, so the y scale's sign
        // is applied here to set the way along it.
        transform.Translate(Vector2.down * transform.localScale.y * velocidade * Time.deltaTime);
        tempoNaDirecao += Time.deltaTime;
        
        // The timer restarts at zero, so the flag flips once per duracaoDirecao seconds of
        // movement.
        if(tempoNaDirecao >= duracaoDirecao)
        {
            tempoNaDirecao = 0f;
            direcao = !direcao;
        }
    }
}
