using UnityEngine;

/// <summary>
/// Clicking the object toggles the audio mute and its on/off icon.
/// </summary>
public class SoundOnOff : MonoBehaviour
{
    public Texture2D musicOn;
    public Texture2D musicOff;
    public bool ativo;

    AudioSource audio;
    private GUITexture texture1;
    // Start is called before the first frame update
    void Start()
    {
        audio= GetComponent<AudioSource>();
        texture1 = GetComponent <GUITexture>();
    }

    // Update is called once per frame
    void Update()
    {
        // The state is applied every frame, so changing ativo in the Inspector also takes effect.
        if(ativo == true)
        {
            audio.mute = false;
            texture1.texture = musicOn;
        }else{
            audio.mute = true;
            texture1.texture = musicOff;
        }
    }
    /// <summary>
    /// OnMouseDown needs a collider on this object to receive clicks.
    /// </summary>
    void OnMouseDown()
    {
        ativo = !ativo;
    }
}
