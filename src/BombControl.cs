/*
 * Ends a Volcano-mode run the first time a collider tagged "tire" enters this object's trigger,
 * all in one pass through OnTriggerEnter. The handler works only through shared state. PlayerPrefs
 * keys gate the event and record game over. The VehicleController2017, InputSystem and
 * SmoothFollow singletons supply the car's sound, meshes, wheels, flame prefab and camera shake.
 * The wheel colliders are turned off before the wheel transforms get their own Rigidbodies, and
 * then the body is pushed. Two coroutines started here carry on after the method returns: the
 * explosion follow-up and the failure panel.
 */
using System;
using UnityEngine;


/// <summary>
/// The class holds no fields, so every instance reads and writes the same PlayerPrefs keys and
/// singletons. Its GameObject needs a trigger collider for OnTriggerEnter to be called.
/// </summary>
public class BombControl : MonoBehaviour
{
    // Start is called before the first frame update


    // Update is called once per frame
   
    void Start()
    {
        
   }
    void Update()
   {
     
        
   }
    /// <summary>
    /// Unity calls this when another collider enters the trigger; at least one of the two objects
    /// must carry a Rigidbody for the call to happen.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        // This logs every entry, including non-tire colliders, before any check.
        print("other.gameObject.tag------- > " + other.gameObject.tag);
        // The once-only gate lives in PlayerPrefs rather than in a field. That makes it shared by
        // every bomb, so whichever bomb a tire reaches first blocks all the others until the key
        // is written back to 0.
        if (PlayerPrefs.GetInt("gameover_oncetime_call_flag", 0) == 0)
        {
            if (other.gameObject.tag == "tire")
            {

                // A missing GameMode key reads as "Desert", so the event does nothing unless
                // Volcano was stored.
                if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
                {

                    InputSystem.instance.up_arrow_flag = false;
                    SmoothFollow.instance.shakeDuration = 1f;
                    // These two flags are stored in PlayerPrefs, so they stay set after this
                    // object is gone.
                    PlayerPrefs.SetInt("gameover", 1);
                    PlayerPrefs.SetInt("time_stop", 1);

                    // The engine sound is stopped only when the Sound key reads 0.
                    if (PlayerPrefs.GetInt("Sound", 0) == 0)
                    {
                        VehicleController2017.instance.car_sound.Stop();
                    }
                    VehicleController2017.instance.Exhust_Fire_Flame_Stop();
                    print("collision.gameObject--------------------- > " + other.gameObject);

                    GameObject player = GameObject.FindGameObjectWithTag("Player");

                    // Each car model keeps its body meshes at a different child path under the
                    // player. Car 0's mesh sits one level deeper, and car 2 swaps only one mesh. A
                    // CarID outside 0 to 3 skips the swap, but everything after this chain still
                    // runs.
                    if (PlayerPrefs.GetInt("CarID", 0) == 0)
                    {

                        player.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[0];
                        player.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[1];
                        VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic", 1);

                    }
                    else if (PlayerPrefs.GetInt("CarID", 0) == 1)
                    {

                        player.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[0];
                        player.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[1];
                        VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic", 1);


                    }
                    else if (PlayerPrefs.GetInt("CarID", 0) == 2)
                    {

                        player.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[0];
                        VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic", 1);

                    }
                    else if (PlayerPrefs.GetInt("CarID", 0) == 3)
                    {

                        player.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[0];
                        player.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = VehicleController2017.instance.car_meshs[1];
                        VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic", 1);

                    }

                    // The flame is parented first and then given a local position, so the copied
                    // offset is measured from the player's transform.
                    GameObject fire_flame_object = GameObject.Instantiate(InputSystem.instance.fire_flame);
                    fire_flame_object.transform.SetParent(GameObject.FindGameObjectWithTag("Player").transform);
                    fire_flame_object.transform.localPosition = VehicleController2017.instance.fire_flame.transform.localPosition;
                    // The coroutine runs on this component, so it stops if this bomb object is
                    // disabled or destroyed.
                    StartCoroutine(VehicleController2017.instance.wait_overexplosion(other.gameObject));
                    // The flag is raised here, within the same synchronous call. Other tires
                    // entering in the same physics step still see it, because their callbacks run
                    // after this one returns.
                    PlayerPrefs.SetInt("gameover_oncetime_call_flag", 1);

                    VehicleController2017.instance.Wheel_Colliders[0].enabled = false;
                    VehicleController2017.instance.Wheel_Colliders[1].enabled = false;
                    VehicleController2017.instance.Wheel_Colliders[2].enabled = false;
                    VehicleController2017.instance.Wheel_Colliders[3].enabled = false;
                    // The int overload of Range excludes its maximum, so random_no_crash is 1, 2
                    // or 3. If it matches the stored pattern, it is bumped by one; for example,
                    // stored 2 and rolled 2 gives 3. As a result, a pattern never repeats on
                    // consecutive runs.
                    // Pattern 4 can occur only when 3 was stored and 3 is rolled.
                    int random_no_crash = UnityEngine.Random.Range(1, 4);
                    if (PlayerPrefs.GetInt("Random_no_crash", 1) == random_no_crash)
                    {
                        PlayerPrefs.SetInt("Random_no_crash", random_no_crash + 1);

                    }
                    else
                    {
                        PlayerPrefs.SetInt("Random_no_crash", random_no_crash);
                    }
                    if (PlayerPrefs.GetInt("Random_no_crash", 1) == 1)
                    {
                        print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));


                        // Every pattern gives all four wheel transforms a new Rigidbody with the
                        // default mass of 1, so they fall free. Each AddForce uses ForceMode.Force
                        // once, which acts for a single physics step. With a 0.02 s step, 2500
                        // gives a wheel about 50 units/s along the player's right axis; negative
                        // values push left.
                        Rigidbody rightFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();

                        Rigidbody leftFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();

                        Rigidbody rightBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
                        // Pattern 1 turns on the BoxCollider of wheel 2 only.
                        VehicleController2017.instance.Wheel_Transforms[2].gameObject.GetComponent<BoxCollider>().enabled = true;
                        Rigidbody leftBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

                        rightFrontWheelRigid.AddForce(player.transform.right * 2500.0f);
                        leftFrontWheelRigid.AddForce(player.transform.right * -2000.0f);
                        rightBackWheelRigid.AddForce(player.transform.right * 800.0f);
                        leftBackWheelRigid.AddForce(player.transform.right * -1000.0f);

                    }
                    else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 2)
                    {
                        print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));


                        Rigidbody rightFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();

                        Rigidbody leftFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
                        // Pattern 2 turns on wheel 1's BoxCollider and applies no force to that
                        // wheel.
                        VehicleController2017.instance.Wheel_Transforms[1].gameObject.GetComponent<BoxCollider>().enabled = true;
                        Rigidbody rightBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();

                        Rigidbody leftBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

                        rightFrontWheelRigid.AddForce(player.transform.right * 2500.0f);
                        rightBackWheelRigid.AddForce(player.transform.right * 2000.0f);
                        leftBackWheelRigid.AddForce(player.transform.right * -1000.0f);
                    }
                    else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 3)
                    {
                        // Pattern 3 enables no wheel BoxCollider.
                        print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));


                        Rigidbody rightFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();

                        Rigidbody leftFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();

                        Rigidbody rightBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();

                        Rigidbody leftBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

                        rightFrontWheelRigid.AddForce(player.transform.right * 2500.0f);
                        leftFrontWheelRigid.AddForce(player.transform.right * -2000.0f);
                        rightBackWheelRigid.AddForce(player.transform.right * 2000.0f);
                        leftBackWheelRigid.AddForce(player.transform.right * -1200.0f);

                    }

                    else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 4)
                    {
                        print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));

                        Rigidbody rightFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
                        // Pattern 4 turns on wheel 0's BoxCollider and gives that wheel the
                        // weakest push, 800.
                        VehicleController2017.instance.Wheel_Transforms[0].gameObject.GetComponent<BoxCollider>().enabled = true;
                        Rigidbody leftFrontWheelRigid = VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();

                        Rigidbody rightBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();

                        Rigidbody leftBackWheelRigid = VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

                        rightFrontWheelRigid.AddForce(player.transform.right * 800.0f);
                        leftFrontWheelRigid.AddForce(player.transform.right * -2000.0f);
                        rightBackWheelRigid.AddForce(player.transform.right * 2000.0f);
                        leftBackWheelRigid.AddForce(player.transform.right * -1200.0f);

                    }



                    // The impulse changes the body's velocity by 13000 divided by its mass along
                    // its forward axis. The torque about its right axis is applied for one step
                    // and pitches it over.
                    player.GetComponent<Rigidbody>().AddForce(player.transform.forward * 13000.0f, ForceMode.Impulse);
                    player.GetComponent<Rigidbody>().AddTorque(player.transform.right * 25000.0f);
                    // The failure panel coroutine also runs on this component and starts in the
                    // same frame as the explosion coroutine.
                    StartCoroutine(VehicleController2017.instance.show_fail_panel());
                }
            }

        }
    }
}
