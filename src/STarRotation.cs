/*
 * Makes a collectible star that spawns two idle particle effects as children and spins about its
 * vertical axis. When an object tagged Player enters its trigger, it hides its first child and
 * swaps the idle effects for a collect effect. It then plays the coin sound unless muted and adds
 * one to the saved coin total, which it shows through InputSystem.instance. One second later it
 * deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class STarRotation : MonoBehaviour
{
    public GameObject Star_partical_1;
    public GameObject Star_partical_2;
    public GameObject StarCollect_partical;

    /// <summary>
    /// Spawned copies are kept here so the trigger can destroy them; the prefab fields above are
    /// never changed.
    /// </summary>
    GameObject Star_partical_1_1;
    GameObject Star_partical_2_2;
    GameObject StarCollect_partical_1;

    // Start is called before the first frame update
    void Start()
    {
        Star_partical_1_1 = Instantiate(Star_partical_1, Vector3.zero, Quaternion.identity);
        Star_partical_1_1.transform.SetParent(gameObject.transform);
        Star_partical_1_1.transform.localPosition = Vector3.zero;
        Star_partical_1_1.transform.localRotation = Quaternion.identity;
        Star_partical_1_1.transform.localScale = new Vector3(1, 1, 1);

        Star_partical_2_2 = Instantiate(Star_partical_2, Vector3.zero, Quaternion.identity);
        Star_partical_2_2.transform.SetParent(gameObject.transform);
        Star_partical_2_2.transform.localPosition = Vector3.zero;
        Star_partical_2_2.transform.localRotation = Quaternion.identity;
        // The second idle effect is drawn at twice the star's scale.
        Star_partical_2_2.transform.localScale = new Vector3(2, 2, 2);
    }

    // Update is called once per frame
    void Update()
    {
        // Turns -100 degrees per second about local Y; multiplying by deltaTime keeps the speed
        // the same at any frame rate.
        transform.Rotate(0, -100 * Time.deltaTime, 0);
    }

    void OnTriggerEnter(Collider other)
    {
        // Needs a trigger collider on one side; colliders with any other tag do nothing.
        if (other.tag == "Player")
        {
            // Child 0 must already exist on the star, because SetParent adds the spawned particles
            // after it and so index 0 never refers to them.
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            GetComponent<Collider>().enabled = false;
            Destroy(Star_partical_1_1);
            Destroy(Star_partical_2_2);

            StarCollect_partical_1 = Instantiate(StarCollect_partical, Vector3.zero, Quaternion.identity);
            StarCollect_partical_1.transform.SetParent(gameObject.transform);
            StarCollect_partical_1.transform.localPosition = Vector3.zero;
            StarCollect_partical_1.transform.localRotation = Quaternion.identity;
            StarCollect_partical_1.transform.localScale = new Vector3(1, 1, 1);

            // A Sound value of 0, which is also the default, means sound is on; any other value
            // mutes the pickup.
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                InputSystem.instance.coin_collect_sound.Play();
            }

            // The count is saved first and then read back for the label, so the label always
            // matches the saved value.
            PlayerPrefs.SetInt("Collected_coin", PlayerPrefs.GetInt("Collected_coin", 0) + 1);
            InputSystem.instance.Collect_Coin.text = PlayerPrefs.GetInt("Collected_coin", 0).ToString();
            // The delay lets the collect effect play before deactivating the star, which hides
            // that child effect with it.
            StartCoroutine(wait());
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        gameObject.SetActive(false);
    }
}
