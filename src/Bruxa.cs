using UnityEngine;

/// <summary>
/// Walks along its local down axis and flips the direcao flag every duracaoDirecao seconds.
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

        // Movement is in local space, so the transform's rotation and scale sign set the world
        // direction.
        transform.Translate(Vector2.down * velocidade * Time.deltaTime);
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
