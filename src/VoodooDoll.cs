/*
 * When an object tagged Player enters this trigger, shows the code-entry dialogue and sets the
 * player's Player2 speed to 0, freezing it until Senha handles a wrong entry or a correct one
 * loads another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VoodooDoll : MonoBehaviour
{
    public Text voodooTalk;
    public GameObject digitar;
    public GameObject canvas;
    public GameObject player;
    public GameObject barraDialogo;
    private Player2 vel;
    
    // Start is called before the first frame update
    void Start()
    {
        vel = player.GetComponent<Player2>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            voodooTalk.text = "Boneco Voodoo: Senha...";
            digitar.SetActive(true);
            canvas.SetActive(true);
            barraDialogo.SetActive(true);
            vel.velocidade = 0;
        }
    }
}
