using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Player movement, item pickups and the chest win condition.
/// </summary>
public class Player2 : MonoBehaviour
{
    public float velocidade;
    public GameObject particulaBau;
    public GameObject bauAberto;
    private bool colar;
    private bool chave;
    /// <summary>
    /// Axis locks that stop diagonal movement; a key on one axis blocks the other axis for this
    /// frame.
    /// </summary>
    private bool vertical = true;
    private bool horizontal = true;

    private Animator anim;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // The locks are reset after moving, so they only affect the current frame.
        movimentoPlayer();
        horizontal = true;
        vertical = true;

        
    }


    void movimentoPlayer()
    {
        // Horizontal keys are checked first, so when keys on both axes are held, horizontal
        // movement wins.
        if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) //Move para direita
        {
            if(horizontal == true)
            {
                anim.SetBool("moveLados", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.right * velocidade * Time.deltaTime );
                vertical = false;

                // A negative x scale mirrors the sprite to face right.
                transform.localScale = new Vector3(-0.5f, 0.5f, 0.5f);
            }
        }
        if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)) //Move para esquerda
        {
            if(horizontal == true)
            {
                anim.SetBool("moveLados", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.left * velocidade * Time.deltaTime);
                vertical = false;

                transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }
        }
        if(Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S)) //Move para baixo
        {
            if(vertical == true)
            {
                anim.SetBool("moveDown", true);
                anim.SetBool("moveUp", false);
                anim.SetBool("moveLados", false);

                transform.Translate(Vector3.down * velocidade * Time.deltaTime);
                horizontal = false;
            }
        }
        if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W)) //Move para cima
        {
            if(vertical == true)
            {
                anim.SetBool("moveUp", true);
                anim.SetBool("moveLados", false);
                anim.SetBool("moveDown", false);
                transform.Translate(Vector3.up * velocidade * Time.deltaTime);
                horizontal = false;
            }
        }

        // Releasing any one movement key clears all animation flags, even if another key is still
        // held.
        if(Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S) || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D))
        {
            anim.SetBool("moveUp", false);
            anim.SetBool("moveLados", false);
            anim.SetBool("moveDown", false);
        }// quando solda uma tecla
    }

    /// <summary>
    /// Touching an enemy ends the run; the necklace and key are flagged and removed from the scene.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Enemy")) // Quando trigga com os inimigos
        {
            SceneManager.LoadScene("GameOver");
        }
        if(other.gameObject.CompareTag("Colar")) // Quando pega o colar
        {
            colar = true;
            Destroy(other.gameObject);
        }
        if(other.gameObject.CompareTag("Chave")) // Quando pega a chave
        {
            chave = true;
            Destroy(other.gameObject);
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // The chest only opens with the key. With the necklace as well, the win scene loads at
        // once.
        if(other.gameObject.CompareTag("Chest") && chave == true) // Passa por parâmetro a tag do baú
        {
            Destroy(other.gameObject);
            bauAberto.SetActive(true);
            particulaBau.SetActive(true);
            if(colar == true)
            {
                SceneManager.LoadScene("Win");
            }
        }
        // A chest that is already open gives the win only after the necklace is collected.
        if(other.gameObject.CompareTag("openChest") && colar == true) // Passa por parametro a tag do baú que já foi abertoe e coleta o colar
        {
            SceneManager.LoadScene("Win");
        }

    }

    /// <summary>
    /// Public so it can be called from elsewhere, such as a UI event.
    /// </summary>
    public void Skip() // Passa o player para a próxima fase depois de derrotar a witch
    {
        SceneManager.LoadScene("Fase2");
    }
}
