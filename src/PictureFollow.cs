/*
 * Shows sprite 1 when the player is more than 1 unit left of this object, sprite 0 when more than
 * 1 unit right, and sprite 2 in between.
 */
using UnityEngine;

public class PictureFollow : MonoBehaviour
{
    public GameObject player;
    public Sprite[] sprites = new Sprite[3];

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(player.transform.position.x < transform.position.x - 1f)
        {
            GetComponent<SpriteRenderer>().sprite = sprites[1];
        }
        if(player.transform.position.x > transform.position.x + 1f)
        {
            GetComponent<SpriteRenderer>().sprite = sprites[0];
        }
        // Both bounds are strict, so at exactly 1 unit either side no branch matches and the
        // previous sprite stays.
        if (player.transform.position.x > transform.position.x - 1f)
        {
            if(player.transform.position.x < transform.position.x + 1f )
            {
                GetComponent<SpriteRenderer>().sprite = sprites[2];
            }
        }
    }
}
