using UnityEngine;

/// <summary>
/// Keeps the camera fixed relative to the player on x and y.
/// </summary>
public class CameraPlayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Z comes only from offset, so the camera keeps a fixed depth whatever the player's z.
        transform.position = new Vector3(player.position.x + offset.x, player.position.y + offset.y, offset.z);
    }
}
