/*
 * Trigger handler for hazard objects, with a role chosen by this object's own tag. When a wheel
 * collider named FR, FL, RR or RL enters a "garo" zone, the shared tire material gets a dirty
 * normal map. Dirt particles show while the throttle is fully on. Six seconds after any collider
 * leaves, the map is cleared. When the car body enters an "over" object in Desert mode, the car is
 * wrecked: input, sound and exhaust stop, meshes are swapped, fire and an explosion are spawned,
 * and the wheels detach in a randomly chosen pattern. The car is then shoved and flipped, and
 * three seconds later the fail panel and ad appear. A PlayerPrefs flag stops the wreck from
 * running again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ActionPerformCar : MonoBehaviour 
{

	#region private variables
	Rigidbody[] wheel;
	#endregion

	public static ActionPerformCar instance { get; set; }
	/// <summary>
	/// This value is overwritten from VehicleController2017 at wreck time, before
	/// wait_overexplosion reads it.
	/// </summary>
	public Transform explosion_point;
	 
	/// <summary>
	/// Explosion prefab spawned at explosion_point. wait_overexplosion replaces this reference with
	/// the spawned clone and destroys the clone after one second.
	/// </summary>
	public GameObject explosion_gameobject;

	void Start() 
	{
	}

	void Update() 
	{
	}

	void OnTriggerEnter(Collider other)
	{
		// All four wheel names write the same shared tyre_maretial, so one dirty wheel dirties
		// every tire. EnableKeyword turns on the shader's normal-map path so the new _BumpMap
		// texture is used.
		if (this.gameObject.tag == "garo") 
		{
			if(other.name=="FR")
			{
				VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",VehicleController2017.instance.tire_garo_texture);
				VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
			}
			else if(other.name=="FL")
			{
				VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",VehicleController2017.instance.tire_garo_texture);
				VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
			}

			else if(other.name=="RR")
			{
				VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",VehicleController2017.instance.tire_garo_texture);
				VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
			}

			else if(other.name=="RL")
			{
				VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",VehicleController2017.instance.tire_garo_texture);
				VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
			}


		}





		// gameover_oncetime_call_flag is kept in PlayerPrefs, so it outlasts this object and the
		// scene. Setting it to 1 further down blocks every later wreck until it is set back to 0.
		if((other.gameObject.tag=="CarBody") && (PlayerPrefs.GetInt("gameover_oncetime_call_flag",0)==0) && (this.gameObject.tag == "over") && PlayerPrefs.GetString("GameMode","Desert")=="Desert")
		{
			explosion_point = VehicleController2017.instance.explosion_point;

			// Throttle input is cut and the camera shakes for one second. The gameover and
			// time_stop flags are raised for other scripts to read.
			InputSystem.instance.up_arrow_flag=false;
			SmoothFollow.instance.shakeDuration=1f;
			PlayerPrefs.SetInt("gameover",1);
			PlayerPrefs.SetInt("time_stop",1);

			// A Sound value of 0 is treated as sound on. The engine sound is stopped here, and the
			// blast sound plays under the same test.
			if(PlayerPrefs.GetInt("Sound",0)==0)
			{
				VehicleController2017.instance.car_sound.Stop();
			}
			VehicleController2017.instance.Exhust_Fire_Flame_Stop(); 
			print ("collision.gameObject--------------------- > "+other.gameObject);

			GameObject obj=GameObject.FindGameObjectWithTag("Player");

			// Each CarID uses a different child path in the Player hierarchy. CarID 2 swaps only
			// one mesh, and any other CarID swaps none. Every branch sets the paint to fully
			// metallic.
			if(PlayerPrefs.GetInt("CarID",0)==0)
			{
				obj.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[0];
				obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[1];
				VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic",1);
			}
			else if(PlayerPrefs.GetInt("CarID",0)==1)
			{
				obj.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[0];
				obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[1];
				VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic",1);
			}
			else if(PlayerPrefs.GetInt("CarID",0)==2)
			{
				obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[0];
				VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic",1);
			}
			else if(PlayerPrefs.GetInt("CarID",0)==3)
			{
				obj.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[0];
				obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh=VehicleController2017.instance.car_meshs[1];
				VehicleController2017.instance.ColorPaint_maretial.SetFloat("_Metallic",1);
			}

			// The fire is parented to the Player, at the same local offset as the controller's own
			// fire_flame object.
			GameObject fire_flam_obj=Instantiate(InputSystem.instance.fire_flame);
			fire_flam_obj.transform.SetParent(GameObject.FindGameObjectWithTag("Player").transform);
			fire_flam_obj.transform.localPosition=VehicleController2017.instance.fire_flame.transform.localPosition;


			// The explosion coroutine starts at once, before the wheels are detached.
			StartCoroutine(wait_overexplosion(other.gameObject));

			PlayerPrefs.SetInt("gameover_oncetime_call_flag",1);
			// The wheel colliders are disabled so the car stops riding on them and the wheel
			// transforms can fall as separate bodies.
			VehicleController2017.instance.Wheel_Colliders [0].enabled=false;
			VehicleController2017.instance.Wheel_Colliders [1].enabled=false;
			VehicleController2017.instance.Wheel_Colliders [2].enabled=false;
			VehicleController2017.instance.Wheel_Colliders [3].enabled=false;

			// Random.Range with integers excludes its maximum, so the roll is 1 to 3. If the roll
			// equals the stored value, the value plus one is stored instead, so the same pattern
			// never repeats twice in a row. For example, stored 3 and roll 3 gives 4, and stored 2
			// and roll 3 gives 3. Pattern 4 can only be reached through that repeat case.
			int random_no_crash = UnityEngine.Random.Range (1,4);
			if(PlayerPrefs.GetInt("Random_no_crash",1)==random_no_crash)
			{
				PlayerPrefs.SetInt("Random_no_crash",random_no_crash+1);
			}
			else
			{
				PlayerPrefs.SetInt("Random_no_crash",random_no_crash);
			}



			// Each pattern adds a Rigidbody to all four wheels and pushes them sideways along the
			// car's right axis with different forces. One wheel's BoxCollider is enabled for
			// ground contact: wheel 2 in pattern 1, wheel 1 in pattern 2, wheel 0 in pattern 4,
			// and none in pattern 3.
			if(PlayerPrefs.GetInt("Random_no_crash",1)==1)
			{
				print ("----------------Random_no_crash----------------- > "+PlayerPrefs.GetInt("Random_no_crash",1));
				
				Rigidbody RigidBody =VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
				Rigidbody RigidBody2 =VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();

				Rigidbody RigidBody3 =VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
				VehicleController2017.instance.Wheel_Transforms[2].gameObject.GetComponent<BoxCollider>().enabled=true;


				Rigidbody RigidBody4 =VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();
				
				
				
				
				RigidBody.AddForce(obj.transform.right * 2500f);
				RigidBody2.AddForce(obj.transform.right * -2000f );
				RigidBody3.AddForce(obj.transform.right * 800f);
				RigidBody4.AddForce(obj.transform.right * -1000f );	
			}
			else if(PlayerPrefs.GetInt("Random_no_crash",1)==2)
			{
				print ("----------------Random_no_crash----------------- > "+PlayerPrefs.GetInt("Random_no_crash",1));
				
				Rigidbody RigidBody =VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
				Rigidbody RigidBody2 =VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
				VehicleController2017.instance.Wheel_Transforms[1].gameObject.GetComponent<BoxCollider>().enabled=true;

				Rigidbody RigidBody3 =VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
				Rigidbody RigidBody4 =VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();




				// In this pattern wheel 1 gets a Rigidbody but no push.
				RigidBody.AddForce(obj.transform.right * 2500f );
				RigidBody3.AddForce(obj.transform.right * 2000f);
				RigidBody4.AddForce(obj.transform.right * -1000f);
			}
			else if(PlayerPrefs.GetInt("Random_no_crash",1)==3)
			{
				print ("----------------Random_no_crash----------------- > "+PlayerPrefs.GetInt("Random_no_crash",1));
				Rigidbody RigidBody =VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
				Rigidbody RigidBody2 =VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
				
				Rigidbody RigidBody3 =VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
				Rigidbody RigidBody4 =VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();
				
				
				
				
				RigidBody.AddForce(obj.transform.right * 2500f);
				RigidBody2.AddForce(obj.transform.right * -2000f );
				RigidBody3.AddForce(obj.transform.right * 2000f);
				RigidBody4.AddForce(obj.transform.right * -1200f );

			}
			else if(PlayerPrefs.GetInt("Random_no_crash",1)==4)
			{
				print ("----------------Random_no_crash----------------- > "+PlayerPrefs.GetInt("Random_no_crash",1));
				
				Rigidbody RigidBody =VehicleController2017.instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
				VehicleController2017.instance.Wheel_Transforms[0].gameObject.GetComponent<BoxCollider>().enabled=true;
				Rigidbody RigidBody2 =VehicleController2017.instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
				

				Rigidbody RigidBody3 =VehicleController2017.instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
				Rigidbody RigidBody4 =VehicleController2017.instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();
				
				
				
				
				RigidBody.AddForce(obj.transform.right * 800f);
				RigidBody2.AddForce(obj.transform.right * -2000f );
				RigidBody3.AddForce(obj.transform.right * 2000f);
				RigidBody4.AddForce(obj.transform.right * -1200f );
			}

			// A forward impulse plus a torque about the right axis throws the car forward and tips
			// it over.
			obj.GetComponent<Rigidbody>().AddForce(obj.transform.forward * 13000f , ForceMode.Impulse);
			obj.GetComponent<Rigidbody>().AddTorque(obj.transform.right * 25000);

			StartCoroutine(show_fail_panel());
		
		}

	}



	void OnTriggerStay(Collider other)
	{
		// This runs every physics step while a tire stays in mud. Only a motorInput of exactly 1
		// shows the particles, so partial throttle hides them.
		if((this.gameObject.tag == "garo") && (other.tag=="tire"))
		{
			if(InputSystem.instance.motorInput==1)
			{
                VehicleController2017.instance.tire_garo_partical[0].SetActive(true);
                VehicleController2017.instance.tire_garo_partical[1].SetActive(true);
                VehicleController2017.instance.tire_garo_partical[2].SetActive(true);
                VehicleController2017.instance.tire_garo_partical[3].SetActive(true);
			
			}
			else
			{
                VehicleController2017.instance.tire_garo_partical[0].SetActive(false);
                VehicleController2017.instance.tire_garo_partical[1].SetActive(false);
                VehicleController2017.instance.tire_garo_partical[2].SetActive(false);
                VehicleController2017.instance.tire_garo_partical[3].SetActive(false);
			}
		}
	}

	void OnTriggerExit(Collider other)
	{	
		if(other.tag=="tire")
		{
			print ("abcd......");
		}

		print("object------------------ > "+other.gameObject);
		// Any collider leaving a mud zone, not only a tire, hides all four particle sets and
		// schedules the cleanup.
		if(this.gameObject.tag == "garo")
		{
            VehicleController2017.instance.tire_garo_partical[0].SetActive(false);
            VehicleController2017.instance.tire_garo_partical[1].SetActive(false);
            VehicleController2017.instance.tire_garo_partical[2].SetActive(false);
            VehicleController2017.instance.tire_garo_partical[3].SetActive(false);
			StartCoroutine(TireMathiGaroKadho (other.gameObject));
		}
	}

	/// <summary>
	/// After six seconds, the shared tire normal map is cleared if the leaving object was a wheel.
	/// A wheel that entered mud again during the wait is still cleaned when this fires.
	/// </summary>
	IEnumerator TireMathiGaroKadho(GameObject other)
	{
		yield return new WaitForSeconds(6);
		if(other.name=="FR")
		{
			print ("mnkldn-------------->fr fr fr fr fr ");
			VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",null);
			VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
		}
		else if(other.name=="FL")
		{
			VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",null);
			VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
		}

		else if(other.name=="RR")
		{
			VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",null);
			VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
		}

		else if(other.name=="RL")
		{
			VehicleController2017.instance.tyre_maretial.SetTexture ("_BumpMap",null);
			VehicleController2017.instance.tyre_maretial.EnableKeyword("_NORMALMAP");
		}
	}



	void OnCollisionEnter(Collision collision)
	{
	}

	/// <summary>
	/// After three seconds the offline ad image is shown and the fail panel is activated. The car
	/// is then made kinematic so physics stops moving it.
	/// </summary>
	IEnumerator show_fail_panel()
	{
		yield return new WaitForSeconds(3);
		Show_ofline_ads_landscap.instance.ShowOfflineAds(InputSystem.instance.levl_fail_ad_image);
		InputSystem.instance.level_failed_panel.SetActive(true);
		
		GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic=true;
	}

	/// <summary>
	/// The blast sound plays if sound is on. The explosion spawns at explosion_point and is
	/// destroyed one second later.
	/// </summary>
	IEnumerator wait_overexplosion(GameObject obj)
	{
		if(PlayerPrefs.GetInt("Sound",0)==0)
		{
            VehicleController2017.instance.car_Blast_sound.Play();
		}

		explosion_gameobject=Instantiate(explosion_gameobject, explosion_point.position, explosion_point.rotation);
		yield return new WaitForSeconds(1);
		Destroy(explosion_gameobject);
	}

}
