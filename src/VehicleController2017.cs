/*
 * Drives a four-wheel physics car and reacts to what it hits. Start applies the saved paint and
 * tyre textures, sets up the look for the current scene (garage or driving), sets the centre of
 * mass and starts the GearChanging coroutine. Each driving frame, Update runs VehicleEngine with
 * the inputs last stored by Move, then measures speed in mph and direction of travel, which
 * GearChanging and CalculateRevs read to pick the gear and the engine revs. Collision and trigger
 * handlers push tagged objects, spawn explosion effects and, on an "over" trigger in some game
 * modes, end the run: they set PlayerPrefs flags, add physics bodies to the wheels and open the
 * failure panel later. Much of the state is shared through PlayerPrefs keys such as "gameover",
 * "CarID" and "Sound".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Component for the car object. It expects at least four entries in Wheel_Colliders, because
/// several methods index 0 to 3 directly. It also needs a Wheel_Transforms entry for each collider,
/// because Update pairs the two arrays by index.
/// </summary>
public class VehicleController2017 : MonoBehaviour
{
	/// <summary>
	/// Set to this component in Start, so when several cars exist the last one started wins. Much
	/// of the code below reads fields through it rather than through this.
	/// </summary>
	public static VehicleController2017 instance { get; set; }
	/// <summary>
	/// Gates VehicleEngine. While false, no torque, steer or brake values are written, so the wheel
	/// colliders keep whatever they last had.
	/// </summary>
	public bool canControll;

	[Header("Wheels")]
	public WheelCollider[] Wheel_Colliders;
	public Transform[] Wheel_Transforms;
	public Transform steeringWheel;

	/// <summary>
	/// Speed in miles per hour, refreshed by Update in driving scenes only. GearChanging, the steer
	/// clamp and the rev calculation all read it.
	/// </summary>
	float currentSpeed;

	[Header("Vehicle Setup")]
	public float enginePower;
	public float brakePower;
	/// <summary>
	/// Indexed by currentGear, which runs from 0 to numberOfGears - 1, so it needs at least
	/// numberOfGears entries.
	/// </summary>
	public float[] gearsPower; // the force of each gear
	public float maxSteer = 43f;
	public float maxSpeed = 74f;
	public Vector3 COM;
	/// <summary>
	/// Set by Move and used on the next VehicleEngine call.
	/// </summary>
	float throttleInput, steerInput;
	[HideInInspector]
	public bool handBrake;
	Vector3 velocity, localVel;

	/// <summary>
	/// True while the car's local forward velocity is negative. GearChanging holds gear 0 while it
	/// is set.
	/// </summary>
	[HideInInspector]
	public bool reversing;

	Rigidbody rigid;

	/// <summary>
	/// Together with nextGearSpeed this splits the speed range into equal gear bands. With 10 gears
	/// and 300, each band is 30 mph wide.
	/// </summary>
	public int numberOfGears = 10;
	int currentGear;

	/// <summary>
	/// Seconds GearChanging waits before an upshift. Downshifts happen without this delay.
	/// </summary>
	public float GearShiftDelay = 0.3f;
	public float nextGearSpeed = 300;

	/// <summary>
	/// Eased position of the current speed inside the current gear's band, from 0 at its bottom to
	/// 1 at its top. See CalculateGearFactor.
	/// </summary>
	float GearFactor;

	/// <summary>
	/// Engine revs on a 0 to 1 scale, recomputed by CalculateRevs each time VehicleEngine runs.
	/// </summary>
	[HideInInspector]
	public float Revs;
	public AudioSource car_sound, car_Blast_sound, car_crash;

	public GameObject Wooden_lakda;
	public GameObject[] tire_garo_partical;
	public Mesh[] car_meshs;
	public Transform explosion_point;
	public GameObject explosionEffect;
	public GameObject fire_flame;
	public Texture tire_garo_texture;
	public Material[] car_material;
	public GameObject[] Exhust_Fire_Flame;
	public Material material1, tyre_maretial, ColorPaint_maretial;
	public int[] Tyre_Price, ColorPaint_Price;
	public Texture[] Tyre_texture, ColorPaint_texture;
	public Color32[] paint_color;
	public GameObject[] lighting_car;
	int i;
	bool isMobile;
	GameObject explosion_gameobject;

	/// <summary>
	/// Applies the saved look, prepares the car for the current scene and starts gear shifting. It
	/// also resets the flag that lets the "over" trigger end the run.
	/// </summary>
	void Start()
	{

		i = 0;
		instance = this;


		// Keys are built by appending a suffix to the car ID, so car 2 reads "2ColorPaintID". The
		// stored value must be a valid index into ColorPaint_texture and Tyre_texture.
		car_material[0].mainTexture = instance.ColorPaint_texture[PlayerPrefs.GetInt(PlayerPrefs.GetInt("MYCarID") + "ColorPaintID")];
		car_material[1].mainTexture = instance.ColorPaint_texture[PlayerPrefs.GetInt(PlayerPrefs.GetInt("MYCarID") + "ColorPaintID")];
		tyre_maretial.mainTexture = instance.Tyre_texture[PlayerPrefs.GetInt(PlayerPrefs.GetInt("MYCarID") + "TyreID")];
		print("ColorPaint color------  000  ------ > " + PlayerPrefs.GetInt(PlayerPrefs.GetInt("MYCarID") + "ColorPaintID"));
		print("tyer color-------  000  ----- > " + PlayerPrefs.GetInt(PlayerPrefs.GetInt("MYCarID") + "TyreID"));

		// Reset here so the "over" trigger handler can run its end-of-run sequence in this scene.
		PlayerPrefs.SetInt("gameover_oncetime_call_flag", 0);

		// Any scene other than "Garage" is treated as a driving scene.
		if (SceneManager.GetActiveScene().name != "Garage")
		{
			print("play sekkldfnjk===========>");
			transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Renderer>().material = car_material[1];
			// Animators are removed from wheel transforms 0 and 2 only in driving scenes, where
			// Update places every wheel transform from its collider pose.
			Destroy(Wheel_Transforms[0].GetComponent<Animator>());
			Destroy(Wheel_Transforms[2].GetComponent<Animator>());
			// Stops the exhaust flames chosen by "CarID", then switches lighting objects 0 and 1
			// off and 2 and 3 on.
			Exhust_Fire_Flame_Stop();
			lighting_car[0].SetActive(false);
			lighting_car[1].SetActive(false);
			lighting_car[2].SetActive(true);
			lighting_car[3].SetActive(true);

			instance.ColorPaint_maretial.SetFloat("_Metallic", 0);
		}
		else
		{
			print("Garage----------- > ");
			transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Renderer>().material = car_material[1];
			instance.ColorPaint_maretial.SetFloat("_Metallic", 0);
			print("MYCarID-------------- > " + PlayerPrefs.GetInt("MYCarID", 0));
			// The garage branch depends on Homemanager.instance existing and reads "MYCarID" with
			// a default of 0.
			Homemanager.instance.Set_tyre_texture(PlayerPrefs.GetInt("MYCarID", 0));
			Homemanager.instance.Set_ColorPaint_texture(PlayerPrefs.GetInt("MYCarID", 0));

			// Cars 0 to 2 show exhaust flames 0 and 1, car 3 shows four, and other IDs show none.
			if (PlayerPrefs.GetInt("MYCarID", 0) == 0)
			{
				instance.Exhust_Fire_Flame[0].SetActive(true);
				instance.Exhust_Fire_Flame[1].SetActive(true);
			}
			if (PlayerPrefs.GetInt("MYCarID", 0) == 1)
			{
				instance.Exhust_Fire_Flame[0].SetActive(true);
				instance.Exhust_Fire_Flame[1].SetActive(true);
			}
			if (PlayerPrefs.GetInt("MYCarID", 0) == 2)
			{
				instance.Exhust_Fire_Flame[0].SetActive(true);
				instance.Exhust_Fire_Flame[1].SetActive(true);
			}
			if (PlayerPrefs.GetInt("MYCarID", 0) == 3)
			{
				instance.Exhust_Fire_Flame[0].SetActive(true);
				instance.Exhust_Fire_Flame[1].SetActive(true);
				instance.Exhust_Fire_Flame[2].SetActive(true);
				instance.Exhust_Fire_Flame[3].SetActive(true);
			}
			set_paint_color();
		}

		// Started once here, it re-evaluates the gear every 0.01 s, even in the garage, where
		// currentSpeed is never updated and stays 0.
		StartCoroutine(GearChanging());

		// Zeroes the centre of mass of the rigidbody the first wheel collider is attached to. When
		// that is this object's Rigidbody, the COM assignment below replaces the value.
		Wheel_Colliders[0].attachedRigidbody.centerOfMass = new Vector3(0f, 0f, 0f);
		rigid = GetComponent<Rigidbody>();


		// Interpolation smooths the rendered motion between physics steps.
		rigid.interpolation = RigidbodyInterpolation.Interpolate;
		rigid.centerOfMass = COM;

		reversing = false;
	}

	/// <summary>
	/// Colours the image under child 1 of each of the first five children of Homemanager's paint
	/// panel, so paint_color needs at least five entries.
	/// </summary>
	void set_paint_color()
	{
		for (int i = 0; i < 5; i++)
		{
			Homemanager.instance.paint_panel.transform.GetChild(i).GetChild(1).GetComponent<Image>().color = paint_color[i];
		}
	}
	/// <summary>
	/// The whole body is skipped once "gameover" is 1, and in the garage, so in those cases the car
	/// is neither driven nor are its wheels synced.
	/// </summary>
	void Update()
	{
		if (PlayerPrefs.GetInt("gameover", 0) == 0)
		{
			if (SceneManager.GetActiveScene().name != "Garage")
			{
				// Runs before the speed is refreshed, so its gear, revs and steer clamp use the
				// previous frame's speed.
				VehicleEngine();

				// Converts metres per second to miles per hour, so 10 m/s gives about 22.4 mph.
				currentSpeed = rigid.velocity.magnitude * 2.23693629f;
				velocity = rigid.velocity;
				// Local z is the car's forward axis, so a negative value means the car is rolling
				// backwards whatever the throttle says.
				localVel = transform.InverseTransformDirection(velocity);
				if (localVel.z < 0)
				{
					reversing = true;
				}
				else
				{
					reversing = false;
				}

				// Copies each collider's simulated position and rotation onto its visual wheel.
				// Wheel_Transforms needs at least as many entries as Wheel_Colliders.
				for (int i = 0; i < Wheel_Colliders.Length; i++)
				{
					Quaternion quat;
					Vector3 position;
					Wheel_Colliders[i].GetWorldPose(out position, out quat);
					Wheel_Transforms[i].transform.position = position;
					Wheel_Transforms[i].transform.rotation = quat;
				}

				if (steeringWheel)
				{
					// Tilts the wheel 34 degrees about x and turns it about z, opposite to
					// collider 0's steer angle.
					steeringWheel.rotation = transform.rotation * Quaternion.Euler(34f, 0, Wheel_Colliders[0].steerAngle * -1f);
				}
			}
		}

	}

	/// <summary>
	/// Turns the stored input into wheel torque, steering and braking. It is public, but Update
	/// also calls it every driving frame.
	/// </summary>
	public void VehicleEngine()
	{
		// Revs are updated even when canControll is false.
		CalculateRevs();
		if (canControll == true)
		{
			// All four wheels get the same torque: engine power times throttle times the current
			// gear's multiplier.
			Wheel_Colliders[0].motorTorque = (enginePower * throttleInput) * gearsPower[currentGear];
			Wheel_Colliders[1].motorTorque = (enginePower * throttleInput) * gearsPower[currentGear];
			Wheel_Colliders[2].motorTorque = (enginePower * throttleInput) * gearsPower[currentGear];
			Wheel_Colliders[3].motorTorque = (enginePower * throttleInput) * gearsPower[currentGear];

			// Torque is clamped between -enginePower / 2 and enginePower, so reverse torque is at
			// most half. With enginePower 1000 and a gear multiplier of 1.5, full throttle gives
			// 1500, cut to 1000, and full reverse gives -1500, cut to -500.
			Wheel_Colliders[0].motorTorque = Mathf.Clamp(Wheel_Colliders[0].motorTorque, -enginePower / 2, enginePower);
			Wheel_Colliders[1].motorTorque = Mathf.Clamp(Wheel_Colliders[1].motorTorque, -enginePower / 2, enginePower);
			Wheel_Colliders[2].motorTorque = Mathf.Clamp(Wheel_Colliders[2].motorTorque, -enginePower / 2, enginePower);
			Wheel_Colliders[3].motorTorque = Mathf.Clamp(Wheel_Colliders[3].motorTorque, -enginePower / 2, enginePower);


			// Only colliders 0 and 1 steer.
			Wheel_Colliders[0].steerAngle = maxSteer * steerInput;
			Wheel_Colliders[1].steerAngle = maxSteer * steerInput;

			// The limit works out to 20 * maxSteer / currentSpeed. With maxSteer 43 at 40 mph, the
			// angle is held to ±21.5 degrees. Below 20 mph the limit exceeds maxSteer and has no
			// effect, and at 0 mph the division gives infinity, so no limit applies.
			Wheel_Colliders[1].steerAngle = Mathf.Clamp(Wheel_Colliders[1].steerAngle, -(maxSteer / (currentSpeed / 20)), (maxSteer / (currentSpeed / 20)));
			Wheel_Colliders[0].steerAngle = Mathf.Clamp(Wheel_Colliders[0].steerAngle, -(maxSteer / (currentSpeed / 20)), (maxSteer / (currentSpeed / 20)));

			// Brake torque is rewritten every frame, so releasing the handbrake also clears the
			// full braking applied by carstop.
			if (handBrake)
			{
				Wheel_Colliders[0].brakeTorque = brakePower;
				Wheel_Colliders[1].brakeTorque = brakePower;
				Wheel_Colliders[2].brakeTorque = brakePower;
				Wheel_Colliders[3].brakeTorque = brakePower;
			}
			else
			{
				Wheel_Colliders[2].brakeTorque = 0;
				Wheel_Colliders[3].brakeTorque = 0;
				Wheel_Colliders[0].brakeTorque = 0;
				Wheel_Colliders[1].brakeTorque = 0;
			}
		}
	}
	/// <summary>
	/// Stores driver input for the next VehicleEngine call and shapes the engine sound. The sound
	/// changes happen only when "Sound" is 0.
	/// </summary>
	public void Move(float motor, float steer, bool hand)
	{
		throttleInput = motor;
		steerInput = steer;
		handBrake = hand;
		if (PlayerPrefs.GetInt("Sound", 0) == 0)
		{
			// Only a throttle of exactly 1 counts as full. The pitch then eases toward 1.7 by 7 *
			// deltaTime per call: at 60 frames per second that closes about 12% of the remaining
			// gap each call. Any other throttle snaps the pitch back to 1.
			if (throttleInput == 1f)
			{
				car_sound.volume = 0.8f;
				car_sound.pitch = ULerp(car_sound.pitch, 1.7f, Time.deltaTime * 7f);
			}
			else
			{
				car_sound.volume = 0.5f;
				car_sound.pitch = 1f;
			}
		}

	}

	void LightIntensity(int type, float value)
	{
	}

	/// <summary>
	/// Endless shift loop. Every 0.01 s it checks whether the speed fraction f has left the current
	/// gear's band and moves one gear up or down.
	/// </summary>
	IEnumerator GearChanging()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.01f);

			if (!reversing)
			{
				// Example with 10 gears and nextGearSpeed 300 in gear 2: the band is 0.2 to 0.3.
				// Below 60 mph the car drops to gear 1, and above 90 mph it climbs to gear 3 after
				// GearShiftDelay.
				float f = Mathf.Abs(currentSpeed / nextGearSpeed);
				float upgearlimit = (1 / (float)numberOfGears) * (currentGear + 1);
				float downgearlimit = (1 / (float)numberOfGears) * currentGear;

				// After a downshift, f is below the old lower limit, so the upshift test in the
				// same pass cannot also fire.
				if (currentGear > 0 && f < downgearlimit)
				{
					yield return new WaitForSeconds(0.0f);
					currentGear--;
				}

				if (f > upgearlimit && (currentGear < (numberOfGears - 1)))
				{
					// The gear rises after the delay without re-checking the speed. The next pass
					// re-checks it.
					yield return new WaitForSeconds(GearShiftDelay);
					currentGear++;
				}
			}
			else if (reversing)
			{
				// While rolling backwards the car is held in gear 0.
				currentGear = 0;
			}
		}
	}

	/// <summary>
	/// Ease-out curve: 0 maps to 0, 1 maps to 1, and 0.2 maps to 0.36.
	/// </summary>
	static float CurveFactor(float factor)
	{
		return 1 - (1 - factor) * (1 - factor);
	}

	/// <summary>
	/// Linear interpolation without clamping, so a value outside 0 to 1 extrapolates.
	/// </summary>
	static float ULerp(float from, float to, float value)
	{
		return (1.0f - value) * from + value * to;
	}



	/// <summary>
	/// Finds where f sits inside the current gear's band, clamped to 0..1 by InverseLerp.
	/// GearFactor then eases toward that point by 5 * deltaTime per call rather than jumping to it.
	/// </summary>
	void CalculateGearFactor()
	{
		float f = (1 / (float)numberOfGears);
		var targetGearFactor = Mathf.InverseLerp(f * currentGear, f * (currentGear + 1), Mathf.Abs(currentSpeed / nextGearSpeed));
		GearFactor = Mathf.Lerp(GearFactor, targetGearFactor, Time.deltaTime * 5f);
	}

	/// <summary>
	/// Revs run from a gear-dependent floor up to 1. The floor is CurveFactor(currentGear /
	/// numberOfGears), so gear 2 of 10 starts at 0.36, and GearFactor picks the point between the
	/// floor and 1.
	/// </summary>
	void CalculateRevs()
	{
		CalculateGearFactor();
		var gearNumFactor = currentGear / (float)numberOfGears;
		var revsRangeMin = ULerp(0f, 1f, CurveFactor(gearNumFactor));
		// Interpolating from 1 to 1 always yields 1.
		var revsRangeMax = ULerp(1f, 1f, gearNumFactor);
		Revs = ULerp(revsRangeMin, revsRangeMax, GearFactor);
	}

	/// <summary>
	/// Each tag test is independent. The tag decides which push, explosion or stop reaction the hit
	/// object and this car get.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		// The "crashSound" flag is set by the "carjump" trigger and cleared here on the next
		// "carcrash" hit.
		if (collision.other.tag.Equals("carcrash") && PlayerPrefs.GetInt("crashSound") == 1)
		{
			if (PlayerPrefs.GetInt("Music", 1) == 1)
			{
			}
			PlayerPrefs.SetInt("crashSound", 0);
		}
		if (collision.gameObject.tag == "khaliBarrel")
		{
			print("khali barrel sathe collision...................");
			// Adding a Rigidbody with mass 1 makes the hit object physics-driven, so it can be
			// knocked about.
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().mass = 1;
		}

		if (collision.gameObject.tag == "hummer1")
		{
			print("right side force.................");
			// The impulses push the car sideways along its right axis and roll it about its
			// forward axis. The "hummer2" branch mirrors this.
			gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * 2000, ForceMode.Impulse);
			gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * -2500, ForceMode.Impulse);

		}
		if (collision.gameObject.tag == "hummer2")
		{
			print("left side force.................");

			gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * -2000, ForceMode.Impulse);
			gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * 2500, ForceMode.Impulse);
		}
		if (collision.gameObject.tag == "Supports1")
		{

			// Supports1 and Supports6 also stop the car through carstop. The other Supports tags
			// only get a push and torque of 50 or 80 along the car's forward or right axis.
			carstop();
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.forward * 50);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * 50);

		}
		if (collision.gameObject.tag == "Supports2")
		{
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * -50);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.right * -50);
		}

		if (collision.gameObject.tag == "Supports3")
		{
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.forward * 80);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * 80);

		}
		if (collision.gameObject.tag == "Supports4")
		{
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * -80);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.right * -80);
		}

		if (collision.gameObject.tag == "Supports6")
		{
			carstop();
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.forward * 50);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * 50);
		}
		if (collision.gameObject.tag == "Supports5")
		{
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * 50);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.right * 50);
		}

		if (collision.gameObject.tag == "Supports7")
		{
			collision.gameObject.AddComponent<Rigidbody>();
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * 80);

			collision.gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.right * 80);
		}

		if (collision.gameObject.tag == "BarrelRight")
		{
			print("up");

			// A Rigidbody is added only when one is missing, then the barrel is pushed along the
			// car's right axis.
			if (collision.gameObject.GetComponent<Rigidbody>() == null)
			{
				collision.gameObject.AddComponent<Rigidbody>();
			}
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * 10, ForceMode.Impulse);
			// The explosion effect is parented to the car at explosion_point's local position, so
			// it moves with the car.
			GameObject effect = Instantiate(explosionEffect);
			effect.transform.SetParent(gameObject.transform);
			effect.transform.localPosition = instance.explosion_point.transform.localPosition;
			// Launches the car upward and rolls it. The "BarrelLeft" branch uses the opposite roll
			// and barrel push.
			gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.up * 6000, ForceMode.Impulse);
			gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * -7000, ForceMode.Impulse);

			// Swaps meshes according to "CarID". Car 0's first mesh sits one child level deeper
			// than for cars 1 and 3, and car 2 replaces only one mesh. Each case sets the paint
			// material's _Metallic to 1, where Start had set it to 0.
			if (PlayerPrefs.GetInt("CarID", 0) == 0)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
			if (PlayerPrefs.GetInt("CarID", 0) == 1)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
			if (PlayerPrefs.GetInt("CarID", 0) == 2)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
			if (PlayerPrefs.GetInt("CarID", 0) == 3)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}

		}
		if (collision.gameObject.tag == "BarrelLeft")
		{

			if (collision.gameObject.GetComponent<Rigidbody>() == null)
			{
				collision.gameObject.AddComponent<Rigidbody>();
			}
			collision.gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.right * -10, ForceMode.Impulse);
			GameObject effect = Instantiate(explosionEffect);
			effect.transform.SetParent(gameObject.transform);
			effect.transform.localPosition = instance.explosion_point.transform.localPosition;
			gameObject.GetComponent<Rigidbody>().AddForce(gameObject.transform.up * 6000, ForceMode.Impulse);

			gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * 7000, ForceMode.Impulse);

			if (PlayerPrefs.GetInt("CarID", 0) == 0)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
			if (PlayerPrefs.GetInt("CarID", 0) == 1)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
			if (PlayerPrefs.GetInt("CarID", 0) == 2)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
			if (PlayerPrefs.GetInt("CarID", 0) == 3)
			{
				gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
				gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
				instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
			}
		}

		if (collision.gameObject.tag == "Hurdle9")
		{
			print("collision with Hurdle9------------  ");
			// The push follows the hurdle's forward axis, not the car's.
			gameObject.GetComponent<Rigidbody>().AddForce(collision.gameObject.transform.forward * 7000, ForceMode.Impulse);
			gameObject.GetComponent<Rigidbody>().AddTorque(gameObject.transform.forward * 4000, ForceMode.Impulse);
		}
	}

	/// <summary>
	/// Brakes all four wheels with brakePower and cuts motor torque. The next VehicleEngine call
	/// with canControll set overwrites both.
	/// </summary>
	void carstop()
	{
		// The crash sound plays only while "car_crash_sound" is 0, then that key is set to 1, so
		// later calls stay silent while it stays 1.
		if (PlayerPrefs.GetInt("Sound", 0) == 0 && PlayerPrefs.GetInt("car_crash_sound", 0) == 0)
		{
			instance.car_crash.Play();
			PlayerPrefs.SetInt("car_crash_sound", 1);
		}
		Wheel_Colliders[0].brakeTorque = brakePower;
		Wheel_Colliders[1].brakeTorque = brakePower;
		Wheel_Colliders[2].brakeTorque = brakePower;
		Wheel_Colliders[3].brakeTorque = brakePower;

		Wheel_Colliders[0].motorTorque = 0;
		Wheel_Colliders[1].motorTorque = 0;
		Wheel_Colliders[2].motorTorque = 0;
		Wheel_Colliders[3].motorTorque = 0;
	}

	void OnTriggerEnter(Collider other)
	{
		// Sets the "crashSound" flag read by the "carcrash" collision.
		if (other.tag.Equals("carjump"))
		{
			PlayerPrefs.SetInt("crashSound", 1);
		}
		if (other.tag == "SavePoint")
		{
			// Increments the saved spawn point count and hides the trigger, so each save point is
			// counted once.
			PlayerPrefs.SetInt("SpawnPointNo", PlayerPrefs.GetInt("SpawnPointNo", 0) + 1);
			other.gameObject.SetActive(false);
			print("while touch savepoint   -------------------- SpawnPointNo--r------new----->>>" + PlayerPrefs.GetInt("SpawnPointNo"));
		}

		// An object with this tag that lacks a Rigidbody gets one two seconds later through wait.
		if (other.tag.Equals("LakdaNoPull") && other.gameObject.GetComponent<Rigidbody>() == null)
		{
			StartCoroutine(wait(other.gameObject));
		}

		// The end-of-run sequence runs only while the once-flag is 0 and only in Mountain or
		// Volcano mode. In Desert, the default, nothing happens and the flag stays 0. The two mode
		// branches are identical.
		if (PlayerPrefs.GetInt("gameover_oncetime_call_flag", 0) == 0 && other.gameObject.tag == "over")
		{
			if (PlayerPrefs.GetString("GameMode", "Desert") == "Mountain")
			{
				explosion_point = instance.explosion_point;
				InputSystem.instance.up_arrow_flag = false;
				SmoothFollow.instance.shakeDuration = 1;
				// Setting "gameover" to 1 stops Update from driving the car and syncing its
				// wheels.
				PlayerPrefs.SetInt("gameover", 1);
				PlayerPrefs.SetInt("time_stop", 1);

				if (PlayerPrefs.GetInt("Sound", 0) == 0)
				{
					instance.car_sound.Stop();
				}

				instance.Exhust_Fire_Flame_Stop();

				print("collision.gameObject--------------------- > " + other.gameObject);
				// The Player-tagged object is the one whose meshes are swapped, that gets the
				// flame effect and that receives the final push. CarID selects the child paths as
				// in the barrel handler.
				GameObject obj = GameObject.FindGameObjectWithTag("Player");
				if (PlayerPrefs.GetInt("CarID", 0) == 0)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}
				if (PlayerPrefs.GetInt("CarID", 0) == 1)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}
				if (PlayerPrefs.GetInt("CarID", 0) == 2)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}
				if (PlayerPrefs.GetInt("CarID", 0) == 3)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}

				// The fire prefab comes from InputSystem, but its local position is copied from
				// this component's own fire_flame object.
				GameObject effect = Instantiate(InputSystem.instance.fire_flame);
				effect.transform.SetParent(GameObject.FindGameObjectWithTag("Player").transform);
				effect.transform.localPosition = instance.fire_flame.transform.localPosition;

				StartCoroutine(wait_overexplosion(other.gameObject));

				// Setting the flag makes any further "over" trigger skip this block.
				PlayerPrefs.SetInt("gameover_oncetime_call_flag", 1);

				instance.Wheel_Colliders[0].enabled = false;
				instance.Wheel_Colliders[1].enabled = false;
				instance.Wheel_Colliders[2].enabled = false;
				instance.Wheel_Colliders[3].enabled = false;


				// Random.Range with int arguments excludes the upper bound, so the roll is 1 to 3.
				// If the roll matches the stored pattern it is bumped by one, so the result is 1
				// to 4 and never repeats the previous pattern. A stored 2 with a roll of 2 gives
				// 3, and a roll of 1 gives 1.
				int random_no_crash = UnityEngine.Random.Range(1, 4);
				if (PlayerPrefs.GetInt("Random_no_crash", 1) == random_no_crash)
				{
					PlayerPrefs.SetInt("Random_no_crash", random_no_crash + 1);
				}
				else
				{
					PlayerPrefs.SetInt("Random_no_crash", random_no_crash);
				}
				// Each pattern gives the four wheel transforms their own Rigidbody and applies
				// sideways forces along the Player's right axis. Some patterns also enable one
				// wheel's BoxCollider, and in pattern 2 wheel 1 gets a body but no force.
				if (PlayerPrefs.GetInt("Random_no_crash", 1) == 1)
				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					instance.Wheel_Transforms[2].gameObject.GetComponent<BoxCollider>().enabled = true;

					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

					rb1.AddForce(obj.transform.right * 2500);
					rb2.AddForce(obj.transform.right * -2000);
					rb3.AddForce(obj.transform.right * 800);
					rb4.AddForce(obj.transform.right * -1000);


				}
				else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 2)

				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					instance.Wheel_Transforms[1].gameObject.GetComponent<BoxCollider>().enabled = true;

					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();


					rb1.AddForce(obj.transform.right * 2500);
					rb3.AddForce(obj.transform.right * 2000);
					rb4.AddForce(obj.transform.right * -1000);
				}
				else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 3)
				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

					rb1.AddForce(obj.transform.right * 2500);
					rb2.AddForce(obj.transform.right * -2000);
					rb3.AddForce(obj.transform.right * 2000);
					rb4.AddForce(obj.transform.right * -1200);
				}
				else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 4)
				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					instance.Wheel_Transforms[0].gameObject.GetComponent<BoxCollider>().enabled = true;

					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

					rb1.AddForce(obj.transform.right * 800);
					rb2.AddForce(obj.transform.right * -2000);
					rb3.AddForce(obj.transform.right * 2000);
					rb4.AddForce(obj.transform.right * -1200);
				}

				// Adds a forward impulse plus a torque about the Player's right axis. The torque
				// uses the default force mode, so it acts for a single physics step.
				obj.GetComponent<Rigidbody>().AddForce(obj.transform.forward * 13000, ForceMode.Impulse);
				obj.GetComponent<Rigidbody>().AddTorque(obj.transform.right * 25000);
				// The failure panel opens six seconds later.
				StartCoroutine(show_fail_panel());


			}
			// Same sequence as the Mountain branch.
			if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
			{
				explosion_point = instance.explosion_point;
				InputSystem.instance.up_arrow_flag = false;
				SmoothFollow.instance.shakeDuration = 1;
				PlayerPrefs.SetInt("gameover", 1);
				PlayerPrefs.SetInt("time_stop", 1);

				if (PlayerPrefs.GetInt("Sound", 0) == 0)
				{
					instance.car_sound.Stop();
				}

				instance.Exhust_Fire_Flame_Stop();

				print("collision.gameObject--------------------- > " + other.gameObject);
				GameObject obj = GameObject.FindGameObjectWithTag("Player");
				if (PlayerPrefs.GetInt("CarID", 0) == 0)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}
				if (PlayerPrefs.GetInt("CarID", 0) == 1)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}
				if (PlayerPrefs.GetInt("CarID", 0) == 2)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}
				if (PlayerPrefs.GetInt("CarID", 0) == 3)
				{
					obj.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<MeshFilter>().mesh = instance.car_meshs[0];
					obj.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<MeshFilter>().mesh = instance.car_meshs[1];
					instance.ColorPaint_maretial.SetFloat("_Metallic", 1);
				}

				GameObject effect = Instantiate(InputSystem.instance.fire_flame);
				effect.transform.SetParent(GameObject.FindGameObjectWithTag("Player").transform);
				effect.transform.localPosition = instance.fire_flame.transform.localPosition;

				StartCoroutine(wait_overexplosion(other.gameObject));

				PlayerPrefs.SetInt("gameover_oncetime_call_flag", 1);
				instance.Wheel_Colliders[0].enabled = false;
				instance.Wheel_Colliders[1].enabled = false;
				instance.Wheel_Colliders[2].enabled = false;
				instance.Wheel_Colliders[3].enabled = false;

				// Same pattern choice as the Mountain branch.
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
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					instance.Wheel_Transforms[2].gameObject.GetComponent<BoxCollider>().enabled = true;

					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

					rb1.AddForce(obj.transform.right * 2500);
					rb2.AddForce(obj.transform.right * -2000);
					rb3.AddForce(obj.transform.right * 800);
					rb4.AddForce(obj.transform.right * -1000);


				}
				else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 2)

				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					instance.Wheel_Transforms[1].gameObject.GetComponent<BoxCollider>().enabled = true;

					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();


					rb1.AddForce(obj.transform.right * 2500);
					rb3.AddForce(obj.transform.right * 2000);
					rb4.AddForce(obj.transform.right * -1000);
				}
				else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 3)
				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

					rb1.AddForce(obj.transform.right * 2500);
					rb2.AddForce(obj.transform.right * -2000);
					rb3.AddForce(obj.transform.right * 2000);
					rb4.AddForce(obj.transform.right * -1200);
				}
				else if (PlayerPrefs.GetInt("Random_no_crash", 1) == 4)
				{
					print("----------------Random_no_crash----------------- > " + PlayerPrefs.GetInt("Random_no_crash", 1));
					Rigidbody rb1 = instance.Wheel_Transforms[0].gameObject.AddComponent<Rigidbody>();
					instance.Wheel_Transforms[0].gameObject.GetComponent<BoxCollider>().enabled = true;

					Rigidbody rb2 = instance.Wheel_Transforms[1].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb3 = instance.Wheel_Transforms[2].gameObject.AddComponent<Rigidbody>();
					Rigidbody rb4 = instance.Wheel_Transforms[3].gameObject.AddComponent<Rigidbody>();

					rb1.AddForce(obj.transform.right * 800);
					rb2.AddForce(obj.transform.right * -2000);
					rb3.AddForce(obj.transform.right * 2000);
					rb4.AddForce(obj.transform.right * -1200);
				}

				obj.GetComponent<Rigidbody>().AddForce(obj.transform.forward * 13000, ForceMode.Impulse);
				obj.GetComponent<Rigidbody>().AddTorque(obj.transform.right * 25000);
				StartCoroutine(show_fail_panel());
			}

		}
	}
	/// <summary>
	/// Waits two seconds, then gives the object a Rigidbody so that physics moves it.
	/// </summary>
	IEnumerator wait(GameObject other)
	{
		yield return new WaitForSeconds(2f);
		other.AddComponent<Rigidbody>();
	}
	/// <summary>
	/// After six seconds, shows the failure panel and makes the Player's Rigidbody kinematic, which
	/// holds it in place.
	/// </summary>
	public IEnumerator show_fail_panel()
	{
		yield return new WaitForSeconds(6f);
		InputSystem.instance.level_failed_panel.SetActive(true);
		GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = true;
	}

	/// <summary>
	/// Plays the blast sound when "Sound" is 0, spawns explosionEffect at explosion_point's world
	/// position and rotation, and destroys it a second later.
	/// </summary>
	public IEnumerator wait_overexplosion(GameObject obj)
	{
		if (PlayerPrefs.GetInt("Sound", 0) == 0)
		{
			instance.car_Blast_sound.Play();
		}
		explosion_gameobject = Instantiate(explosionEffect, explosion_point.position, explosion_point.rotation);

		yield return new WaitForSeconds(1f);
		Destroy(explosion_gameobject);
	}

	/// <summary>
	/// Turns on exhaust flames according to "CarID": two for cars 0 to 2, four for car 3, and none
	/// for other IDs.
	/// </summary>
	public void Exhust_Fire_Flame_Play()
	{
		if (PlayerPrefs.GetInt("CarID", 0) == 0)
		{
			instance.Exhust_Fire_Flame[0].SetActive(true);
			instance.Exhust_Fire_Flame[1].SetActive(true);
		}
		if (PlayerPrefs.GetInt("CarID", 0) == 1)
		{
			instance.Exhust_Fire_Flame[0].SetActive(true);
			instance.Exhust_Fire_Flame[1].SetActive(true);
		}
		if (PlayerPrefs.GetInt("CarID", 0) == 2)
		{
			instance.Exhust_Fire_Flame[0].SetActive(true);
			instance.Exhust_Fire_Flame[1].SetActive(true);
		}
		if (PlayerPrefs.GetInt("CarID", 0) == 3)
		{
			instance.Exhust_Fire_Flame[0].SetActive(true);
			instance.Exhust_Fire_Flame[1].SetActive(true);
			instance.Exhust_Fire_Flame[2].SetActive(true);
			instance.Exhust_Fire_Flame[3].SetActive(true);
		}
	}
	/// <summary>
	/// Mirror of Exhust_Fire_Flame_Play that switches the same flames off.
	/// </summary>
	public void Exhust_Fire_Flame_Stop()
	{
		if (PlayerPrefs.GetInt("CarID", 0) == 0)
		{
			instance.Exhust_Fire_Flame[0].SetActive(false);
			instance.Exhust_Fire_Flame[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("CarID", 0) == 1)
		{
			instance.Exhust_Fire_Flame[0].SetActive(false);
			instance.Exhust_Fire_Flame[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("CarID", 0) == 2)
		{
			instance.Exhust_Fire_Flame[0].SetActive(false);
			instance.Exhust_Fire_Flame[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("CarID", 0) == 3)
		{
			instance.Exhust_Fire_Flame[0].SetActive(false);
			instance.Exhust_Fire_Flame[1].SetActive(false);
			instance.Exhust_Fire_Flame[2].SetActive(false);
			instance.Exhust_Fire_Flame[3].SetActive(false);
		}
	}

	public void set_metallic_1(float m)
	{
		int materialCount = transform.GetChild(0).GetChild(1).GetChild(5).GetComponent<MeshRenderer>().materials.Length;
	}
}
