/*
 * Runs a three-question dialogue while the player is within range, with a wall object active
 * behind it. Each answer, read from number keys 1 to 3, adds 1 to 3 points, shows that question's
 * flame object and starts Troca, which moves to the next question after five seconds. After the
 * third answer, a total of 6 or less loads GameOver. A total of 7 to 9 shows a closing line,
 * activates the particle object, removes the wall and disables the witch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Witch1 : MonoBehaviour
{
    public GameObject player;
    public GameObject canvas;
    public GameObject particula;
    public GameObject paredeBruxa;
    /// <summary>
    /// Indexed by question number; each element is shown while the five-second wait after its
    /// answer runs.
    /// </summary>
    public GameObject[] chamas = new GameObject[3];
    public AudioClip grito;
    public GameObject texto1;
    public GameObject texto2;

    public Text t1;
    public Text t2;

    /// <summary>
    /// One flag per question step, and an answer counts only while the current step's flag is true.
    /// Troca raises the next flag, so index 3 is set after the last answer.
    /// </summary>
    private bool[] escolha = new bool[4];

    public float range;

    /// <summary>
    /// Current question: 0 to 2 while asking, and 3 once all are answered, when no branch in Update
    /// matches.
    /// </summary>
    private int i;
    private int points;

    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        t1 = texto1.GetComponent<Text>();
        t2 = texto2.GetComponent<Text>();
        // Only the first question is open at start; the others wait for Troca.
        escolha[0] = true;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Outside range no keys are read, so answering needs the player close, but a Troca already
        // running continues regardless.
        if (Vector2.Distance(player.transform.position, transform.position) <= range)
        {
            paredeBruxa.SetActive(true);

            if(i == 0)
            {
                canvas.SetActive(true);
                t1.text = "Minha oferenda...";
                t2.text = "1.Sou eu!\n2.Jamais!\n3.Oferenda é você!";
                if(Input.GetKeyDown(KeyCode.Alpha1)||Input.GetKeyDown(KeyCode.Keypad1))
                {
                    // Clearing the flag here stops held or repeated presses from scoring twice or
                    // starting a second Troca during the wait.
                    if(escolha[i] == true)
                    {
                        points = points + 3;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
                if(Input.GetKeyDown(KeyCode.Alpha2)||Input.GetKeyDown(KeyCode.Keypad2))
                {
                    if(escolha[i] == true)
                    {
                        points = points + 2;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
                if(Input.GetKeyDown(KeyCode.Alpha3)||Input.GetKeyDown(KeyCode.Keypad3))
                {
                    if(escolha[i] == true)
                    {
                        points++;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
            }
            // Point values differ per question: here key 2 scores 3 and key 1 scores 2, while on
            // the first question key 1 scores 3.
            if(i == 1)
            {
                canvas.SetActive(true);
                t1.text = "Sinta o meu poder!";
                t2.text = "1.Pode vir!\n2.Por que está fazendo isso?\n3.Não tenho medo de você!";
                if(Input.GetKeyDown(KeyCode.Alpha1)||Input.GetKeyDown(KeyCode.Keypad1))
                {
                    if(escolha[i] == true)
                    {
                        points = points + 2;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
                if(Input.GetKeyDown(KeyCode.Alpha2)||Input.GetKeyDown(KeyCode.Keypad2))
                {
                    if(escolha[i] == true)
                    {
                        points = points + 3;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
                if(Input.GetKeyDown(KeyCode.Alpha3)||Input.GetKeyDown(KeyCode.Keypad3))
                {
                    if(escolha[i] == true)
                    {
                        points++;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
            }
            // Same pattern with the values rotated: key 2 scores 3, key 3 scores 2 and key 1
            // scores 1.
            if(i == 2)
            {
                canvas.SetActive(true);
                t1.text = "Por que não se junta a mim?";
                t2.text = "1.Nunca, você não é real.\n2.Vou.\n3.Talvez seja bom.";
                if(Input.GetKeyDown(KeyCode.Alpha1)||Input.GetKeyDown(KeyCode.Keypad1))
                {
                    if(escolha[i] == true)
                    {
                        points++;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
                if(Input.GetKeyDown(KeyCode.Alpha2)||Input.GetKeyDown(KeyCode.Keypad2))
                {
                    if(escolha[i] == true)
                    {
                        points = points + 3;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
                if(Input.GetKeyDown(KeyCode.Alpha3)||Input.GetKeyDown(KeyCode.Keypad3))
                {
                    if(escolha[i] == true)
                    {
                        points = points + 2;
                        escolha[i] = false;
                        canvas.SetActive(false);
                        chamas[i].SetActive(true);
                        StartCoroutine(Troca());
                    }
                }
            }
        }
    }
    /// <summary>
    /// Started once per answer. It advances i first, so chamas[i - 1] is the flame of the question
    /// just answered.
    /// </summary>
    IEnumerator Troca()
    {
        yield return new WaitForSeconds(5f);
        i++;
        escolha[i] = true;
        // The scream plays at every step change, including just before the result of the last
        // question.
        AudioSource.PlayClipAtPoint(grito, transform.position);
        chamas[i - 1].SetActive(false);
        if (i == 3)
        {
            // Example: pressing 1 on every question gives 3 + 2 + 1 = 6 and loads GameOver, while
            // pressing 1, 2, 2 gives 3 + 3 + 3 = 9 and wins.
            if(points <= 6)
            {
                canvas.SetActive(true);
                t1.text = "Maldição...";
                t2.text = "?\n?\n?"; ;
                AudioSource.PlayClipAtPoint(grito, transform.position);
                yield return new WaitForSeconds(2f);
                SceneManager.LoadScene("GameOver");
            }
            else
            {
                canvas.SetActive(true);
                t1.text = "Excelente...";
                t2.text = "?\n?\n?"; ;
                yield return new WaitForSeconds(2f);
                canvas.SetActive(false);
                particula.SetActive(true);
                paredeBruxa.SetActive(false);
                // Deactivating the object ends its Update, so the dialogue does not come back;
                // this is the last step, after the final wait.
                this.gameObject.SetActive(false);
            }
        }
    }
}
