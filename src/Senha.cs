/*
 * Checks a typed code. A match shows a reply, waits one second and loads Fase2. Any other input
 * shows a different reply, waits, restores the Player2 speed to 3 and hides the dialogue objects
 * that VoodooDoll shows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Senha : MonoBehaviour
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
    public void GetInput(string password)
    {
        Debug.Log(" You Entered " + password);
        // Runs as a coroutine so the reply stays readable for the one-second wait before the scene
        // changes or the dialogue closes.
        StartCoroutine(SenhaRe(password));
    }
    IEnumerator SenhaRe(string password)
    {
        if(password == "8321")
        {
            voodooTalk.text = "Boneco Voodoo: Correto...";
            yield return new WaitForSeconds(1f);
            SceneManager.LoadScene("Fase2");
        }
        else
        {
            voodooTalk.text = "Boneco Voodoo: Errado...";
            yield return new WaitForSeconds(1f);
            vel.velocidade = 3;
            canvas.SetActive(false);
            barraDialogo.SetActive(false);
            digitar.SetActive(false);
        }
        
    }
}
