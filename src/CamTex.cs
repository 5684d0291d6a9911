using UnityEngine;
/// <summary>
/// Shows the default camera feed as this renderer's main texture.
/// </summary>
public class CamTex : MonoBehaviour {

    private WebCamTexture camTexture;
	
    void Start()
    {
        camTexture = new WebCamTexture();
        renderer.material.mainTexture = camTexture;
        camTexture.Play();
    }

    // The feed holds the device only while this is enabled.
    void OnEnable()
    {
        if (camTexture != null)
            camTexture.Play();
    }

    void OnDisable()
    {
        if (camTexture != null)
            camTexture.Stop();
    }
	
	
    void Update()
    {
	
    }
}
