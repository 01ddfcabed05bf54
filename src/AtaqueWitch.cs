using UnityEngine;

/// <summary>
/// Spawns one of each of the three flame prefabs at this object's position and rotation on every
/// frame the component is enabled.
/// </summary>
public class AtaqueWitch : MonoBehaviour 
{
    public GameObject chamas1;
    public GameObject chamas2;
    public GameObject chamas3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Instantiate(chamas1, transform.position, transform.rotation);
        Instantiate(chamas2, transform.position, transform.rotation);
        Instantiate(chamas3, transform.position, transform.rotation);
    }
}
