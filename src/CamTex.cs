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
	
	
    void Update()
    {
	
    }
}
