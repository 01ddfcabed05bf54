/*
 * Moves this object horizontally toward the player while the player is under 5 units away, facing
 * it through the sign of the x scale, and leaves it still otherwise.
 */
using UnityEngine;

public class EnemyDog : MonoBehaviour
{
    public Transform player;
    public float velocidade;
    public float playerRange;
    private Transform alv;

    
    // Start is called before the first frame update
    void Start()
    {
        alv = this.transform;
    }

    void inteligenciaArtificial(Transform alvo)
    {
        if (alvo.transform.position.x > transform.position.x)
        {
            transform.Translate(Vector2.right * velocidade * Time.deltaTime);
            transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }

        if (alvo.transform.position.x < transform.position.x)
        {
            transform.Translate(Vector2.left * velocidade * Time.deltaTime);
            transform.localScale = new Vector3(-0.5f, 0.5f, 0.5f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Overwritten every frame, so any value set on this field beforehand has no effect on the
        // 5-unit check.
        playerRange = Vector2.Distance(player.position, transform.position);

        if (playerRange < 5)
        {
            alv = player;
        }
        else alv = this.transform;

        // With its own transform as the target, both x comparisons are false, so out of range the
        // object neither moves nor turns.
        inteligenciaArtificial(alv);
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
        }
    }
}
