/*
 * Spins this UI element about its Z axis at 100 degrees per second, at any frame rate.
 */
using UnityEngine;

public class STarRotation1 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        gameObject.GetComponent<RectTransform>().Rotate(0, 0, -100 * Time.deltaTime);
    }
}
