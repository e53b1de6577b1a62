using UnityEngine;

public class OpenGarage : MonoBehaviour
{
    public GameObject MainCanvas, lavelcanvas;

    // Start is called before the first frame update
    void Start()
    {
        Instantiate(MainCanvas);
        Instantiate(lavelcanvas);
    }
}
