/*
 * Spawns the chosen car and a camera when the level scene starts, unless an object tagged Player
 * already exists. It then gives the shared input object the vehicle controller found in the scene.
 * The saved SpawnPointNo picks the spawn point and CarID picks the car prefab.
 */
using UnityEngine;

public class LevelLoad : MonoBehaviour
{
    public static LevelLoad instance { get; set; }
    public Transform[] SpawnPoint;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        // If a Player-tagged object is found, no car or camera is spawned, so a car already in the
        // scene is reused.
        if (!GameObject.FindGameObjectWithTag("Player"))
        {
            print("SpawnPointNo--r------new----->>>" + PlayerPrefs.GetInt("SpawnPointNo"));
            // A missing key reads as 0, which spawns at SpawnPoint[0] and leaves that point's
            // object active. Any other index hides that point's object and then spawns there. For
            // example, SpawnPointNo 2 deactivates SpawnPoint[2] and places the car at its position
            // and rotation.
            int spawnpoint = PlayerPrefs.GetInt("SpawnPointNo", 0);
            if (spawnpoint == 0)
            {
                Instantiate(InputSystem.instance.Car[PlayerPrefs.GetInt("CarID", 0)], SpawnPoint[0].position, SpawnPoint[0].rotation);
                var cam = Instantiate(InputSystem.instance.MainCamera);
            }
            else
            {
                SpawnPoint[spawnpoint].gameObject.SetActive(false);
                Instantiate(InputSystem.instance.Car[PlayerPrefs.GetInt("CarID", 0)], SpawnPoint[spawnpoint].position,
                    SpawnPoint[spawnpoint].rotation);
                Instantiate(InputSystem.instance.MainCamera);
            }

        }

        // This runs on both paths, so a controller already in the scene is picked up as well as a
        // newly spawned one.
        InputSystem.instance.controller = FindObjectOfType<VehicleController2017>();
    }


    void Update()
    {
    }
}
