/*
 * Runs a car's level-finish flow and a timed log-spawning sequence. When the car enters a trigger
 * tagged "finish" while the PlayerPrefs flags gameover and levelcomplete are both 0, the code
 * marks the level complete and unlocks the next level. It then starts a completion coroutine
 * chosen by the "GameMode" string. Each coroutine waits two seconds, turns the elapsed time into 1
 * to 3 stars, updates stars, coins and best time in PlayerPrefs, works out a coin-collection
 * bonus, logs Firebase events, and fills a result panel. The fields star_temp, get_coin and bonus
 * carry those results into the count, count_score and setStars animations, so the animations are
 * started only after the fields are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.Impl;
using Firebase.Analytics;
public class CarAction : MonoBehaviour {
	/// <summary>
	/// log_count is the number of Wooden_lakda copies the current lakdaPdvaniMethod chain has
	/// spawned. collected_percent is Collected_coin as a whole-number percentage of the level's
	/// coin target.
	/// </summary>
	int log_count, collected_percent;
    /// <summary>
    /// Elapsed run time in whole seconds, built from TimerDown minutes plus floored seconds.
    /// </summary>
    float total_Driving_time;
    /// <summary>
    /// Coins granted for a 3-star finish, indexed by the zero-based LevelID. Ten entries keep
    /// LevelID 0 to 9 in range; a larger LevelID would throw IndexOutOfRangeException.
    /// </summary>
    int[] LevelScores3 = new int[] { 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000 };
    /// <summary>
    /// Coins granted for a 2-star finish, indexed the same way.
    /// </summary>
    int[] LevelScores2 = new int[] { 700, 700, 700, 700, 700, 700, 700, 700, 700, 700 };
    /// <summary>
    /// Coins granted for a 1-star finish, indexed the same way.
    /// </summary>
    int[] LevelScores1 = new int[] { 400, 400, 400, 400, 400, 400, 400, 400, 400, 400 };
    /// <summary>
    /// get_coin is this run's level reward, counted up by count_score. bonus is the collection
    /// bonus, counted up by count and added to TotalCoins. star_temp is this run's star tier (1 to
    /// 3), read by the setStars coroutines.
    /// </summary>
    int get_coin,bonus,star_temp;
    /// <summary>
    /// Current values shown by the counting animations. They start at 0 and only ever grow, by 20
    /// and by 5 per step.
    /// </summary>
    int shown_coin, shown_bonus;
    // Use this for initialization
    void Start () {
		// A fresh scene starts the log spawner from its first position.
		log_count = 0;
    }
	
	// Update is called once per frame
	void Update () {
		// While levelcomplete is 1, this writes 2000 brake torque to wheel colliders 0 to 3 on
		// every frame. That keeps the brakes on during the two-second delay and while the results
		// panel is up. The wheel array must have at least four entries.
		if (PlayerPrefs.GetInt ("levelcomplete", 0) == 1) {
			VehicleController2017.instance.Wheel_Colliders [0].brakeTorque=2000;
			VehicleController2017.instance.Wheel_Colliders [1].brakeTorque=2000;
			VehicleController2017.instance.Wheel_Colliders [2].brakeTorque=2000;
			VehicleController2017.instance.Wheel_Colliders [3].brakeTorque=2000;
		}
	}

	/// <summary>
	/// Dispatches on the tag of the trigger entered. The three tag checks are separate ifs, so each
	/// trigger is tested against all of them.
	/// </summary>
	void  OnTriggerEnter (Collider other) {
		if(other.tag=="finish" && PlayerPrefs.GetInt("gameover",0)==0 && PlayerPrefs.GetInt("levelcomplete",0)==0)
        {
			print("othr trigger----------------------------- >>>>>>> " + other.tag);
            // Update reads levelcomplete. time_stop and SpawnPointNo are only written in this
            // class, never read.
            PlayerPrefs.SetInt("levelcomplete",1);
			PlayerPrefs.SetInt("time_stop",1);
			PlayerPrefs.SetInt("SpawnPointNo",0);

			// If GameMode is not one of the three handled strings, no level is unlocked and no
			// coroutine starts. The car sound still plays.
			if (PlayerPrefs.GetString("GameMode", "Desert") == "Desert")
			{
				// LevelID is zero-based. Below 9, the next level's lock key is cleared: LevelID 3
				// writes LockLevelID4 = 0. On the tenth level (LevelID 9), the first Mountain
				// level is opened instead; "Mode_2_LockLevelID" + 0 concatenates to
				// Mode_2_LockLevelID0.
				if (PlayerPrefs.GetInt("LevelID",0) < 9)
				{
                    print("level " + (PlayerPrefs.GetInt("LevelID", 0) + 1) + " completed in mode 1");
					PlayerPrefs.SetInt("LockLevelID" + (PlayerPrefs.GetInt("LevelID", 0) + 1), 0);
				}
				else
				{
					print("level 10 completed mode 1-------- mode 2 level 1 open");
					PlayerPrefs.SetInt("Mode_2_LockLevelID" + 0, 0);
				}
                StartCoroutine(levelComplete());
            }
			else if (PlayerPrefs.GetString("GameMode", "Desert") == "Mountain")
            {
                // Same unlock rule with Mode_2_ keys. Finishing LevelID 9 here opens
                // Mode_3_LockLevelID0.
                if (PlayerPrefs.GetInt("LevelID", 0) < 9)
                {
                     print("othr trigger----------------------------- >>>>>>> " +  other.tag);
                    print("level " + (PlayerPrefs.GetInt("LevelID", 0) + 1) + " completed in mode 2");
                    PlayerPrefs.SetInt("Mode_2_LockLevelID" + (PlayerPrefs.GetInt("LevelID", 0) + 1), 0);
                }
                else
                {
					print("level 10 completed in mode 2-------- mode 3 level 1 open");
                    PlayerPrefs.SetInt("Mode_3_LockLevelID" + 0, 0);
                }
                StartCoroutine(Mode_2_levelComplete());
			}
			else if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
			{
				// Same unlock rule with Mode_3_ keys. Finishing LevelID 9 here opens
				// Mode_4_LockLevelID0.
				if (PlayerPrefs.GetInt("LevelID", 0) < 9)
                {
					print("othr trigger----------------------------- >>>>>>> " + other.tag);
					print("level " + (PlayerPrefs.GetInt("LevelID", 0) + 1) + " completed in mode 3");
					PlayerPrefs.SetInt("Mode_3_LockLevelID" + (PlayerPrefs.GetInt("LevelID", 0) + 1), 0);
				}
				else
				{
					print("level 10 completed in mode 2-------- mode 3 level 1 open");
                    PlayerPrefs.SetInt("Mode_4_LockLevelID" + 0, 0);
                }
                StartCoroutine(Mode_3_levelComplete());
            }

            // Sound 0 plays car_sound at the moment of finishing. The completion coroutine stops
            // it again after its two-second wait.
            if (PlayerPrefs.GetInt("Sound",0)==0)
            {
                VehicleController2017.instance.car_sound.Play();
            }
        }
        // Resets the counter and starts a spawn chain. Entering again while a chain is still
        // waiting starts a second chain, and both share log_count.
        if (other.tag == "LakdaPdvanoTag" )
        {
            log_count = 0;
            print("LakdaPdvanoTag ===================== ");

			StartCoroutine(lakdaPdvaniMethod());
        }
        // Resetting log_count here also lengthens any chain that is still running, because that
        // chain keeps spawning while log_count is 2 or less.
        if (other.tag == "Start")
        {
			log_count = 0;
            print("start time ===================== ");
            PlayerPrefs.SetInt("gameStart",1);
        }
	}

    /// <summary>
    /// Empty handler; collisions have no effect in this class.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
    }
	/// <summary>
	/// Desert completion. It uses the unprefixed keys LevelStr, Yore_Best_Time_ and the
	/// Mode_1_Level_N analytics flags, plus the coins_par_levels coin targets.
	/// </summary>
	IEnumerator levelComplete()
	{

		// During this wait, Update keeps the brakes applied. The timer values read below are taken
		// after the wait.
		yield return new WaitForSeconds (2f);
		// Freezes vertical movement and tilt of the first object tagged Player, leaving yaw and
		// horizontal movement free.
		GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY |
		RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
		// Stars already stored for this level (0 if none). They are subtracted from Total_Star so
		// each level counts only once in the total.
		int allready_available_star = PlayerPrefs.GetInt ("LevelStr" + PlayerPrefs.GetInt ("LevelID"));
		float lmt_time = TimerDown.Instance.limit_seconds;
		// Example: minutes 1 and seconds 23.7 give 60 + 23 = 83.
		total_Driving_time = TimerDown.Instance.minutes * 60 + Mathf.FloorToInt(TimerDown.Instance.seconds);

        // The default 9999 means the first finish always saves. After that, only a smaller time
        // replaces the record: stored 90 and now 83 saves 83, while now 95 keeps 90.
        if (PlayerPrefs.GetInt("Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID"), 9999) > total_Driving_time)
        {  PlayerPrefs.SetInt("Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID"), (int)total_Driving_time); }

		print ("total_Driving_time================================== > " + PlayerPrefs.GetInt ("Yore_Best_Time_" + PlayerPrefs.GetInt ("LevelID")));
		print ("total_Driving_time===================== > " + total_Driving_time);
		print ("lmt_time================================== > " + lmt_time);

		// Tiers: elapsed at or under the limit gives 3 stars; over the limit by more than 0 and
		// under 30 seconds gives 2; anything else gives 1. With a limit of 80: 83 is 3 over, so 2
		// stars; 115 is 35 over, so 1 star.
		if (lmt_time >= total_Driving_time)
		{
			star_temp = 3;
			print ("con--> " + PlayerPrefs.GetInt ("LevelID"));
			// The stored record becomes 3, and the old stars are swapped out of Total_Star.
			// Example: old 2, total 10 becomes 8, then 11. The LevelScores3 coins are added on
			// every 3-star finish, including replays.
			PlayerPrefs.SetInt ("LevelStr" + PlayerPrefs.GetInt ("LevelID"), 3);
			if (allready_available_star > 0) {
				PlayerPrefs.SetInt ("Total_Star",  PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
			}
			PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 3);
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + LevelScores3[PlayerPrefs.GetInt("LevelID", 0)]);
            get_coin = LevelScores3[PlayerPrefs.GetInt("LevelID", 0)];
		}
		else if (total_Driving_time - lmt_time > 0 && (total_Driving_time - lmt_time) < 30) {
			star_temp = 2;
			// A stored 3 is kept, so the record and Total_Star stay as they are and only coins are
			// added. Otherwise the record becomes 2 and the old 0 to 2 stars are swapped out: old
			// 1 with total 5 becomes 4, then 6.
			if (allready_available_star > 2) {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + LevelScores2[PlayerPrefs.GetInt("LevelID", 0)]);
				get_coin = LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)];
			} else {
				PlayerPrefs.SetInt ("LevelStr" + PlayerPrefs.GetInt ("LevelID"), 2);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
				get_coin = LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)];
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)]);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 2);
			}
            
        }
        else
        {
			// Reached when the limit is exceeded by 30 seconds or more.
			star_temp = 1;
			// A stored 2 or 3 is kept and only the 1-star coins are added. A stored 0 or 1 is
			// replaced by 1, with the same swap in Total_Star.
			if (allready_available_star > 1) {
				get_coin = LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)];
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)]);
			} else {
				PlayerPrefs.SetInt ("LevelStr" + PlayerPrefs.GetInt ("LevelID"), 1);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
				get_coin = LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)];
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)]);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 1);
			}
		}


		// Stops the engine sound started in OnTriggerEnter.
		VehicleController2017.instance.car_sound.Stop ();
		// Integer percentage, truncated: Collected_coin 17 against a target of 20 gives 1700 / 20
		// = 85. A target of 0 at this LevelID throws DivideByZeroException and ends the coroutine
		// before any panel is shown.
		collected_percent =  (PlayerPrefs.GetInt ("Collected_coin", 0)*100)/InputSystem.instance.coins_par_levels[PlayerPrefs.GetInt("LevelID", 0)];
		print ("collected_percent------------ >%%%%%%%%%%%55  " + collected_percent);

		// Bands 90, 80, 70, 60 and 50 percent give a 1-star bonus of 125, 100, 75, 50 and 25. Two
		// stars doubles it and three stars quadruples it. Example: 85% with 2 stars falls in the
		// 80 band and gives 200.
		if (collected_percent >= 90)
		{
			if (star_temp == 1)
				bonus = 125;
			else if (star_temp == 2 )
				bonus = 250;
			else if (star_temp == 3 )
				bonus = 500;
		}
		else if (collected_percent >= 80)
		{
			if (star_temp == 1)
				bonus = 100;
			else if (star_temp == 2 )
				bonus = 200;
			else if (star_temp == 3 )
				bonus = 400;
		}
		else if (collected_percent >= 70)
		{
			if (star_temp == 1)
				bonus = 75;
			else if (star_temp == 2 )
				bonus = 150;
			else if (star_temp == 3 )
				bonus = 300;
		}
		else if (collected_percent >= 60)
		{
			if (star_temp == 1)
				bonus = 50;
			else if (star_temp == 2 )
				bonus = 100;
			else if (star_temp == 3 )
				bonus = 200;
		}
		else if (collected_percent >= 50)
		{
			if (star_temp == 1)
				bonus = 25;
			else if (star_temp == 2 )
				bonus = 50;
			else if (star_temp == 3 )
				bonus = 100;
		}
		else
		{
			// Under 50% pays the same as the 50% band, so every finish earns at least 25.
			if (star_temp == 1)
				bonus = 25;
			else if (star_temp == 2 )
				bonus = 50;
			else if (star_temp == 3 )
				bonus = 100;
		}

        // Each Desert level logs its analytics events at most once per device. A PlayerPrefs flag
        // Mode_1_Level_N (N = LevelID + 1) is set before logging, and logging needs FireBase_Avail
        // to be 1. A LevelID outside 0 to 9 logs nothing.
        if (PlayerPrefs.GetInt("LevelID", 0) == 0)
		{
			// The flag is written before the events, so later finishes of level 1 skip this block
			// even if logging did not reach the backend.
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_1") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_1", 1);
				print("event pde che ======== Level_1_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level1", "Completed level 1");
                FirebaseAnalytics.LogEvent("Level_1_Competed", "Level1", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_1", 1);


            }
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 1)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_2") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_2", 1);
				print("event pde che ======== Level_2_Competed ========= > all event done ");
				FirebaseAnalytics.SetUserProperty("Level2", "Completed level 2");
                FirebaseAnalytics.LogEvent("Level_2_Competed", "Level2", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_2", 1);
            }
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 2)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_3") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_3", 1);
				print("event pde che ======== Level_3_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level3", "Completed level 3");
                FirebaseAnalytics.LogEvent("Level_3_Competed", "Level3", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_3", 1);
            }
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 3)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_4") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_4", 1);
				print("event pde che ======== Level_4_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level4", "Completed level 4");
                FirebaseAnalytics.LogEvent("Level_4_Competed", "Level4", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_4", 1);
			}
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 4)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_5") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_5", 1);
				print("event pde che ======== Level_5_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level5", "Completed level 5");
                FirebaseAnalytics.LogEvent("Level_5_Competed", "Level5", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_5", 1);
			}
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 5)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_6") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_6", 1);
				print("event pde che ======== Level_6_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level6", "Completed level 6");
                FirebaseAnalytics.LogEvent("Level_6_Competed", "Level6", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_6", 1);
			}
			}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 6)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_7") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_7", 1);
				print("event pde che ======== Level_7_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level7", "Completed level 7");
                FirebaseAnalytics.LogEvent("Level_7_Competed", "Level7", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_7", 1);
			}
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 7)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_8") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_8", 1);
				print("event pde che ======== Level_8_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level8", "Completed level 8");
                FirebaseAnalytics.LogEvent("Level_8_Competed", "Level8", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_8", 1);
			}
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 8)
		{
			if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_9") == 0)
			{
				PlayerPrefs.SetInt("Mode_1_Level_9", 1);
				print("event pde che ======== Level_9_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level9", "Completed level 9");
                FirebaseAnalytics.LogEvent("Level_9_Competed", "Level9", 1);
				Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_9", 1);
			}
		}
		else if (PlayerPrefs.GetInt("LevelID", 0) == 9 && PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_1_Level_10") == 0)
		{
			PlayerPrefs.SetInt("Mode_1_Level_10", 1);
			print("event pde che ======== Level_10_Competed ========= > all event done ");
                FirebaseAnalytics.SetUserProperty("Level10", "Completed level 10");
                FirebaseAnalytics.LogEvent("Level_10_Competed", "Level10", 1);
			Firebase.Analytics.FirebaseAnalytics.LogEvent("CompletedLevels", "Level_10", 1);

		}


		// Levels 1 to 9 show lavel_complete_panel and advance LevelID. The tenth shows
		// game_complete_panel and leaves LevelID at 9.
		if (PlayerPrefs.GetInt("LevelID", 0) < 9) {
			// Every lookup below depends on a fixed child order inside the panel. Child 7 under
			// (0,1,0,1) holds the star images; siblings 0 to 3 hold the time, star, coin and bonus
			// texts; (0,1,0,0) is the title. Reordering these children breaks the lookups.
			StartCoroutine (setStars (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (7).gameObject));
			// LevelID has not been incremented yet, so finishing LevelID 3 shows "Level 4
			// Completed".
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("LevelID") + 1) + " Completed" ;
			// Example: minutes 1 and seconds 5.9 display as "Time  : 01:05".
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject.GetComponent<Text>().text = "Time  : "+ TimerDown.Instance.minutes.ToString("00") + ":" +  Mathf.FloorToInt(TimerDown.Instance.seconds).ToString("00");
			// Shows the stored best star count, which can differ from this run's star_temp. A
			// level once finished with 3 stars shows 3 after a 1-star replay.
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<Text>().text = "Star  :   " + PlayerPrefs.GetInt("LevelStr"+PlayerPrefs.GetInt("LevelID"));
			// The count coroutines run up to their first yield right away, writing 0 to the texts.
			// After that they advance on their own timers.
			StartCoroutine (count_score (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (2).gameObject.GetComponent<Text> ()));
			StartCoroutine (count (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ()));

			print ("bonus---------------- >? " + bonus.ToString ());
			// This direct write shows the final bonus at once. About 0.02 s later count resumes
			// and starts writing its smaller intermediate values over it until it catches up.
			InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ().text = bonus.ToString ();
			// Incremented only after all texts above have read the finished level's ID.
			PlayerPrefs.SetInt ("LevelID", PlayerPrefs.GetInt ("LevelID", 0) + 1);
			InputSystem.instance.lavel_complete_panel.SetActive(true);
			// Shows the offline ad image held by InputSystem for the level-complete panel.
			Show_ofline_ads_landscap.instance.ShowOfflineAds (InputSystem.instance.level_comp_ad_img);
            
        }
        else
        {
            // On the final level the driving UI is hidden, since no next level follows in this
            // mode.
            InputSystem.instance.top_panel_control.SetActive(false);
			InputSystem.instance.mobileControlls.SetActive(false);
			StartCoroutine (setStars (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (7).gameObject));
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("LevelID") + 1) + " Completed" ;
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject.GetComponent<Text>().text = "Time  : "+ TimerDown.Instance.minutes.ToString("00") + ":" +  Mathf.FloorToInt(TimerDown.Instance.seconds).ToString("00");
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<Text>().text = "Star  :   " + PlayerPrefs.GetInt("LevelStr"+PlayerPrefs.GetInt("LevelID"));
			StartCoroutine (count_score (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (2).gameObject.GetComponent<Text> ()));
			StartCoroutine (count (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ()));
			print ("bonus---------------- >? " + bonus.ToString ());
			InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ().text = bonus.ToString ();
			// The message is fixed to DESERT in this coroutine.
			InputSystem.instance.game_complete_panel.transform.GetChild (1).GetComponent<Text> ().text = "CONGRATULATIONS, YOU HAVE COMPLETED ALL LEVELS IN DESERT.";
            // Entry to this coroutine comes from the Desert branch, so this normally shows child 3
            // and hides child 2. The else path runs only if GameMode changed during the two-second
            // wait.
            if (PlayerPrefs.GetString("GameMode", "Desert") == "Desert")
            {
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(false);
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(3).gameObject.SetActive(true);
            }
            else
            {
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(true);
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(3).gameObject.SetActive(false);
            }
            // Writes LevelID back unchanged, so it stays at 9 after the last level.
            PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID", 0));
			InputSystem.instance.game_complete_panel.SetActive(true);
			Show_ofline_ads_landscap.instance.ShowOfflineAds (InputSystem.instance.game_comp_ad_img);

		}
		// The bonus is credited separately from the tier coins added earlier. A finish therefore
		// adds LevelScores plus bonus, for example 700 + 200 = 900.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + bonus);
		// Clears the up_arrow_flag input flag on InputSystem at the end of completion.
		InputSystem.instance.up_arrow_flag = false;
	}

	/// <summary>
	/// Mountain completion. It follows the same steps as levelComplete but stores stars and best
	/// time under Mode_2_-prefixed keys. It shares Total_Star, TotalCoins and the LevelScores
	/// tables with the other modes.
	/// </summary>
	IEnumerator Mode_2_levelComplete()
	{
		
		yield return new WaitForSeconds (2f);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY |
		RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
		// Mountain star record for this LevelID, kept apart from the Desert record at the same
		// index.
		int allready_available_star = PlayerPrefs.GetInt ("Mode_2_LevelStr" + PlayerPrefs.GetInt ("LevelID"));
		float lmt_time = TimerDown.Instance.limit_seconds;
		total_Driving_time = TimerDown.Instance.minutes * 60 + Mathf.FloorToInt(TimerDown.Instance.seconds);

		// Same 9999-default best-time rule, under the Mode_2_ key.
		if (PlayerPrefs.GetInt("Mode_2_Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID"), 9999) > total_Driving_time)
		{ PlayerPrefs.SetInt("Mode_2_Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID"), (int)total_Driving_time); }

		print("total_Driving_time================================== > " + PlayerPrefs.GetInt("Mode_2_Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID")));
		print("total_Driving_time===================== > " + total_Driving_time);
		print("lmt_time================================== > " + lmt_time);

		// Same tier thresholds as in levelComplete: at or under the limit, under 30 seconds over,
		// or 30 or more over.
		if (lmt_time >= total_Driving_time)
		{
			star_temp = 3;
			print("con--> " + PlayerPrefs.GetInt("LevelID"));
			PlayerPrefs.SetInt("Mode_2_LevelStr" + PlayerPrefs.GetInt("LevelID"), 3);
			if (allready_available_star > 0) {
				PlayerPrefs.SetInt ("Total_Star",  PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
			}
			PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 3);
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + LevelScores3[PlayerPrefs.GetInt("LevelID", 0)]);
            get_coin = LevelScores3[PlayerPrefs.GetInt("LevelID", 0)];
		}
		else if (total_Driving_time - lmt_time > 0 && (total_Driving_time - lmt_time) < 30) {
			star_temp = 2;
			if (allready_available_star > 2) {
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + LevelScores2[PlayerPrefs.GetInt("LevelID", 0)]);
				get_coin = LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)];
			} else {
				PlayerPrefs.SetInt ("Mode_2_LevelStr" + PlayerPrefs.GetInt ("LevelID"), 2);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
				get_coin = LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)];
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)]);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 2);
			}

		}
		else
		{
			// Same one-star rule, applied to Mode_2_LevelStr.
			star_temp = 1;
			if (allready_available_star > 1) {
				get_coin = LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)];
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)]);
			} else {
				PlayerPrefs.SetInt ("Mode_2_LevelStr" + PlayerPrefs.GetInt ("LevelID"), 1);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
				get_coin = LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)];
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)]);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 1);
			}
		}


		VehicleController2017.instance.car_sound.Stop ();
		// The coin target comes from coins_11_20_levels, indexed by this mode's zero-based
		// LevelID. A zero target throws here, just as in levelComplete.
		collected_percent =  (PlayerPrefs.GetInt ("Collected_coin", 0)*100)/InputSystem.instance.coins_11_20_levels[PlayerPrefs.GetInt("LevelID", 0)];
		print ("collected_percent------------ >%%%%%%%%%%%55  " + collected_percent);

		// Same bonus bands and star multipliers as in levelComplete.
		if (collected_percent >= 90)
		{
			if (star_temp == 1)
				bonus = 125;
			else if (star_temp == 2 )
				bonus = 250;
			else if (star_temp == 3 )
				bonus = 500;
		}
		else if (collected_percent >= 80)
		{
			if (star_temp == 1)
				bonus = 100;
			else if (star_temp == 2 )
				bonus = 200;
			else if (star_temp == 3 )
				bonus = 400;
		}
		else if (collected_percent >= 70)
		{
			if (star_temp == 1)
				bonus = 75;
			else if (star_temp == 2 )
				bonus = 150;
			else if (star_temp == 3 )
				bonus = 300;
		}
		else if (collected_percent >= 60)
		{
			if (star_temp == 1)
				bonus = 50;
			else if (star_temp == 2 )
				bonus = 100;
			else if (star_temp == 3 )
				bonus = 200;
		}
		else if (collected_percent >= 50)
		{
			if (star_temp == 1)
				bonus = 25;
			else if (star_temp == 2 )
				bonus = 50;
			else if (star_temp == 3 )
				bonus = 100;
		}
		else
		{
			if (star_temp == 1)
				bonus = 25;
			else if (star_temp == 2 )
				bonus = 50;
			else if (star_temp == 3 )
				bonus = 100;
		}

		// The flag key is built from LevelID, so one check handles all ten Mountain levels.
		// LevelID 4 uses Mode_2_Level_5.
		print (" mode_2_Level_" + (PlayerPrefs.GetInt("LevelID")+1) + "----------------,,,.....--- >>" + PlayerPrefs.GetInt("Mode_2_Level_" + (PlayerPrefs.GetInt("LevelID")+1), 0));
		// The flag is written before the two events are logged, so each Mountain level logs once
		// per device while FireBase_Avail is 1.
		if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_2_Level_" + (PlayerPrefs.GetInt("LevelID")+1), 0) == 0)
		{
			PlayerPrefs.SetInt("Mode_2_Level_" + (PlayerPrefs.GetInt("LevelID") + 1), 1);
			print("event pde che ======== mode_2_Level_" + (PlayerPrefs.GetInt("LevelID")+1) + "_Competed ========= > all event done ");

			Firebase.Analytics.FirebaseAnalytics.LogEvent("Mountain_CompletedLevels", "Level__" + (PlayerPrefs.GetInt("LevelID") + 1) , 1);
			Firebase.Analytics.FirebaseAnalytics.LogEvent("Mountain_Level_" + (PlayerPrefs.GetInt("LevelID") + 1) + "_Completed", "Level_Completed", 1);

        }
        // Same panel split as in levelComplete, with stars read from the Mode_2_ record.
        if (PlayerPrefs.GetInt("LevelID", 0) < 9)
        {
			// Mode_2_setStars animates from star_temp just as setStars does.
			StartCoroutine (Mode_2_setStars (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (7).gameObject));
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("LevelID") + 1) + " Completed" ;
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject.GetComponent<Text>().text = "Time  : "+ TimerDown.Instance.minutes.ToString("00") + ":" +  Mathf.FloorToInt(TimerDown.Instance.seconds).ToString("00");
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<Text>().text = "Star  :   " + PlayerPrefs.GetInt("Mode_2_LevelStr"+PlayerPrefs.GetInt("LevelID"));
			StartCoroutine (count_score (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (2).gameObject.GetComponent<Text> ()));
			StartCoroutine (count (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ()));
			print ("bonus---------------- >? " + bonus.ToString ());
			InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ().text = bonus.ToString ();
			// Advances only after the texts above have used the finished LevelID.
			PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID", 0) + 1);
			InputSystem.instance.lavel_complete_panel.SetActive(true);
			Show_ofline_ads_landscap.instance.ShowOfflineAds (InputSystem.instance.level_comp_ad_img);
            
        }
        else
        {            
			// Final Mountain level: hide the driving UI before the game-complete panel appears.
			InputSystem.instance.top_panel_control.SetActive(false);
			InputSystem.instance.mobileControlls.SetActive(false);
			StartCoroutine (Mode_2_setStars (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (7).gameObject));
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("LevelID") + 1) + " Completed" ;
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject.GetComponent<Text>().text = "Time  : "+ TimerDown.Instance.minutes.ToString("00") + ":" +  Mathf.FloorToInt(TimerDown.Instance.seconds).ToString("00");
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<Text>().text = "Star  :   " + PlayerPrefs.GetInt("Mode_2_LevelStr"+PlayerPrefs.GetInt("LevelID"));
			StartCoroutine (count_score (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (2).gameObject.GetComponent<Text> ()));
			StartCoroutine (count (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ()));
			print ("bonus---------------- >? " + bonus.ToString ());
			InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ().text = bonus.ToString ();
			InputSystem.instance.game_complete_panel.transform.GetChild (1).GetComponent<Text> ().text = "CONGRATULATIONS, YOU HAVE COMPLETED ALL LEVELS IN MOUNTAIN.";
            // Reached from the Mountain branch, so child 3 is normally shown and child 2 hidden.
            if (PlayerPrefs.GetString("GameMode", "Desert") == "Mountain")
            {
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(false);
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(3).gameObject.SetActive(true);
            }
            else
            {
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(true);
                InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(3).gameObject.SetActive(false);
            }
            // LevelID is left at 9 after the last Mountain level.
            PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID", 0));
			InputSystem.instance.game_complete_panel.SetActive(true);
			Show_ofline_ads_landscap.instance.ShowOfflineAds (InputSystem.instance.game_comp_ad_img);
		}
		// Bonus credit, as in levelComplete.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + bonus);
		InputSystem.instance.up_arrow_flag = false;
	}

    /// <summary>
    /// Volcano completion. It uses the same steps with Mode_3_-prefixed keys and coins_21_30_levels
    /// as the coin targets.
    /// </summary>
    IEnumerator Mode_3_levelComplete()
	{

		yield return new WaitForSeconds (2f);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY |
		RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
		// Volcano star record for this LevelID.
		int allready_available_star = PlayerPrefs.GetInt ("Mode_3_LevelStr" + PlayerPrefs.GetInt ("LevelID"));
		float lmt_time = TimerDown.Instance.limit_seconds;
		total_Driving_time = TimerDown.Instance.minutes * 60 + Mathf.FloorToInt(TimerDown.Instance.seconds);

		// Same best-time rule, under the Mode_3_ key.
		if (PlayerPrefs.GetInt("Mode_3_Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID"), 9999) > total_Driving_time)
		{ PlayerPrefs.SetInt("Mode_3_Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID"), (int)total_Driving_time); }

		print("total_Driving_time================================== > " + PlayerPrefs.GetInt("Mode_3_Yore_Best_Time_" + PlayerPrefs.GetInt("LevelID")));
		print("total_Driving_time===================== > " + total_Driving_time);
		print("lmt_time================================== > " + lmt_time);

		// Same tier thresholds as the other two coroutines.
		if (lmt_time >= total_Driving_time)
		{
			star_temp = 3;
			print("con--> " + PlayerPrefs.GetInt("LevelID"));
			PlayerPrefs.SetInt("Mode_3_LevelStr" + PlayerPrefs.GetInt("LevelID"), 3);
			if (allready_available_star > 0) {
				PlayerPrefs.SetInt ("Total_Star",  PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
			}
			PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 3);
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + LevelScores3[PlayerPrefs.GetInt("LevelID", 0)]);
            get_coin = LevelScores3[PlayerPrefs.GetInt("LevelID", 0)];
		}
		else if (total_Driving_time - lmt_time > 0 && (total_Driving_time - lmt_time) < 30) {
			star_temp = 2;
			if (allready_available_star > 2) {
				PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + LevelScores2[PlayerPrefs.GetInt("LevelID", 0)]);
				get_coin = LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)];
			} else {
				PlayerPrefs.SetInt ("Mode_3_LevelStr" + PlayerPrefs.GetInt ("LevelID"), 2);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
				get_coin = LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)];
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores2 [PlayerPrefs.GetInt ("LevelID", 0)]);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 2);
			}
		}
		else
		{
			// Same one-star rule, applied to Mode_3_LevelStr.
			star_temp = 1;
			if (allready_available_star > 1) {
				get_coin = LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)];
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)]);
			} else {
				PlayerPrefs.SetInt ("Mode_3_LevelStr" + PlayerPrefs.GetInt ("LevelID"), 1);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star", 0) - allready_available_star);
				get_coin = LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)];
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + LevelScores1 [PlayerPrefs.GetInt ("LevelID", 0)]);
				PlayerPrefs.SetInt ("Total_Star", PlayerPrefs.GetInt ("Total_Star") + 1);
			}
		}


		VehicleController2017.instance.car_sound.Stop ();
		// Percentage against the Volcano coin target for this LevelID, truncated by integer
		// division.
		collected_percent =  (PlayerPrefs.GetInt ("Collected_coin", 0)*100)/InputSystem.instance.coins_21_30_levels[PlayerPrefs.GetInt("LevelID", 0)];
		print ("collected_percent------------ >%%%%%%%%%%%55  " + collected_percent);

		// Same bonus bands and star multipliers.
		if (collected_percent >= 90)
		{
			if (star_temp == 1)
				bonus = 125;
			else if (star_temp == 2 )
				bonus = 250;
			else if (star_temp == 3 )
				bonus = 500;
		}
		else if (collected_percent >= 80)
		{
			if (star_temp == 1)
				bonus = 100;
			else if (star_temp == 2 )
				bonus = 200;
			else if (star_temp == 3 )
				bonus = 400;
		}
		else if (collected_percent >= 70)
		{
			if (star_temp == 1)
				bonus = 75;
			else if (star_temp == 2 )
				bonus = 150;
			else if (star_temp == 3 )
				bonus = 300;
		}
		else if (collected_percent >= 60)
		{
			if (star_temp == 1)
				bonus = 50;
			else if (star_temp == 2 )
				bonus = 100;
			else if (star_temp == 3 )
				bonus = 200;
		}
		else if (collected_percent >= 50)
		{
			if (star_temp == 1)
				bonus = 25;
			else if (star_temp == 2 )
				bonus = 50;
			else if (star_temp == 3 )
				bonus = 100;
		}
		else
		{
			if (star_temp == 1)
				bonus = 25;
			else if (star_temp == 2 )
				bonus = 50;
			else if (star_temp == 3 )
				bonus = 100;
		}

		print (" mode_3_Level_" + (PlayerPrefs.GetInt("LevelID")+1) + "----------------,,,.....--- >>" + PlayerPrefs.GetInt("Mode_3_Level_" + (PlayerPrefs.GetInt("LevelID")+1), 0));
		// A per-level flag, Mode_3_Level_(LevelID + 1), limits this to one event per Volcano level
		// per device.
		if (PlayerPrefs.GetInt("FireBase_Avail") == 1 && PlayerPrefs.GetInt("Mode_3_Level_" + (PlayerPrefs.GetInt("LevelID")+1), 0) == 0)
		{
			PlayerPrefs.SetInt("Mode_3_Level_" + (PlayerPrefs.GetInt("LevelID") + 1), 1);
			print("event pde che ======== mode_3_Level_" + (PlayerPrefs.GetInt("LevelID")+1) + "_Competed ========= > all event done ");


			Firebase.Analytics.FirebaseAnalytics.LogEvent("Volcano_Level_" + (PlayerPrefs.GetInt("LevelID") + 1) + "_Completed", "Level_Completed", 1);
		}
		// Same panel split as the other modes.
		if (PlayerPrefs.GetInt("LevelID", 0) < 9)
		{
			StartCoroutine (Mode_3_setStars (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (7).gameObject));
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("LevelID") + 1) + " Completed" ;
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject.GetComponent<Text>().text = "Time  : "+ TimerDown.Instance.minutes.ToString("00") + ":" +  Mathf.FloorToInt(TimerDown.Instance.seconds).ToString("00");
			InputSystem.instance.lavel_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<Text>().text = "Star  :   " + PlayerPrefs.GetInt("Mode_3_LevelStr"+PlayerPrefs.GetInt("LevelID"));
			StartCoroutine (count_score (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (2).gameObject.GetComponent<Text> ()));
			StartCoroutine (count (InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ()));
			print ("bonus---------------- >? " + bonus.ToString ());
			InputSystem.instance.lavel_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ().text = bonus.ToString ();
			// Advances only after the texts above have read the finished LevelID.
			PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID", 0) + 1);
			InputSystem.instance.lavel_complete_panel.SetActive(true);
			Show_ofline_ads_landscap.instance.ShowOfflineAds (InputSystem.instance.level_comp_ad_img);

		}
		else
		{
			// Final Volcano level: hide the driving UI.
			InputSystem.instance.top_panel_control.SetActive(false);
			InputSystem.instance.mobileControlls.SetActive(false);
			StartCoroutine (Mode_3_setStars (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (7).gameObject));
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "Level " + (PlayerPrefs.GetInt("LevelID") + 1) + " Completed" ;
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject.GetComponent<Text>().text = "Time  : "+ TimerDown.Instance.minutes.ToString("00") + ":" +  Mathf.FloorToInt(TimerDown.Instance.seconds).ToString("00");
			InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<Text>().text = "Star  :   " + PlayerPrefs.GetInt("Mode_3_LevelStr"+PlayerPrefs.GetInt("LevelID"));
			StartCoroutine (count_score (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (2).gameObject.GetComponent<Text> ()));
			StartCoroutine (count (InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ()));
			print ("bonus---------------- >? " + bonus.ToString ());
			InputSystem.instance.game_complete_panel.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (1).GetChild (3).gameObject.GetComponent<Text> ().text = bonus.ToString ();
			InputSystem.instance.game_complete_panel.transform.GetChild (1).GetComponent<Text> ().text = "CONGRATULATIONS, YOU HAVE COMPLETED ALL LEVELS IN VOLCANO.";
            // Unlike the other modes, the final Volcano panel always shows child 2 and hides child
            // 3, whatever GameMode holds.
            InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(true);
            InputSystem.instance.game_complete_panel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(3).gameObject.SetActive(false);
            // LevelID is left at 9.
            PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID", 0));
			InputSystem.instance.game_complete_panel.SetActive(true);
			Show_ofline_ads_landscap.instance.ShowOfflineAds (InputSystem.instance.game_comp_ad_img);
		}
		// Bonus credit, as in the other modes.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + bonus);
		InputSystem.instance.up_arrow_flag = false;
	}
    /// <summary>
    /// Counts the bonus text up by 5 every 0.02 s. Each step writes the current value, waits, adds
    /// 5, and starts a new copy of itself. It stops once shown_bonus passes bonus. Example: bonus
    /// 200 shows 0, 5, …, 200, which is 41 steps. The last value shown is the largest multiple of 5
    /// not above bonus.
    /// </summary>
    IEnumerator count(Text scorecount)
    {
        // shown_bonus is a field that is never set back to 0 here. A later call in the same
        // instance continues from the previous end value.
        if (shown_bonus <= bonus)
        {
            scorecount.text = shown_bonus.ToString();
            yield return new WaitForSeconds(0.02f);
            shown_bonus+=5;
            StartCoroutine(count(scorecount));
        }
    }
    /// <summary>
    /// Counts the coin text up by 20 every 0.05 s, using the same self-restarting pattern. Example:
    /// get_coin 700 shows 0, 20, …, 700, which is 36 steps, about 1.8 s. Every LevelScores value is
    /// a multiple of 20, so the count lands exactly on it.
    /// </summary>
    IEnumerator count_score(Text scorecount)
    {
        if (shown_coin <= get_coin)
        {
            scorecount.text = shown_coin.ToString();
            yield return new WaitForSeconds(0.05f);
            shown_coin += 20;
            StartCoroutine(count_score(scorecount));
        }
    }
    /// <summary>
    /// Fills the first star_temp images under obj (children 0, 1, 2) one after another. Each
    /// image's fillAmount goes up by 0.05 after each 0.01 s wait, so an empty image takes about 20
    /// steps. An image already at 1 is skipped. A star_temp outside 1 to 3 fills nothing.
    /// </summary>
    IEnumerator setStars(GameObject obj)
    {
		// Logging only. It runs when the coroutine starts, before LevelID is incremented, and
		// reads the LevelStr of the level before the finished one.
		print ("kbdjkgnb   mbvdb  djkbgj nb snbfg jk -------> " + PlayerPrefs.GetInt("LevelStr" + (PlayerPrefs.GetInt("LevelID", 0)-1)));

		if (star_temp == 3)
        {
			// Each loop runs to completion before the next starts, so the stars fill strictly in
			// order.
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(1).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(1).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(2).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(2).GetComponent<Image>().fillAmount += 0.05f;
			}
        }
		else if (star_temp == 2)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(1).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(1).GetComponent<Image>().fillAmount += 0.05f;
			}
        }
		else if (star_temp == 1)
        {
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
        }
    }
	/// <summary>
	/// Same fill behaviour as setStars; only the log line differs.
	/// </summary>
	IEnumerator Mode_2_setStars(GameObject obj)
	{
		print ("kbdjkgnb   mbvdb  djkbgj nb snbfg jk -------> " + star_temp);

		if (star_temp == 3)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(1).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(1).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(2).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(2).GetComponent<Image>().fillAmount += 0.05f;
			}
		}
		else if (star_temp == 2)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(1).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(1).GetComponent<Image>().fillAmount += 0.05f;
			}
		}
		else if (star_temp == 1)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
		}
	}
	/// <summary>
	/// Same fill behaviour as setStars; only the log line differs.
	/// </summary>
	IEnumerator Mode_3_setStars(GameObject obj)
	{
		print("star get in this level -------> " + star_temp);

		if (star_temp == 3)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(1).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(1).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(2).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(2).GetComponent<Image>().fillAmount += 0.05f;
			}
		}
		else if (star_temp == 2)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
			while (obj.transform.GetChild(1).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(1).GetComponent<Image>().fillAmount += 0.05f;
			}
		}
		else if (star_temp == 1)
		{
			while (obj.transform.GetChild(0).GetComponent<Image>().fillAmount < 1)
			{
				yield return new WaitForSeconds(0.01f);
				obj.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.05f;
			}
		}
	}
    /// <summary>
    /// Spawns a Wooden_lakda copy at a position set by log_count, waits 8 s, then starts itself
    /// again while log_count is 2 or less. From a reset counter that gives three spawns, at 0 s, 8
    /// s and 16 s; the call made at count 2 raises it to 3 and the chain ends.
    /// </summary>
    IEnumerator lakdaPdvaniMethod()
    {
        print ("log_count===================== > " + log_count);

		// The copy is created at the prefab's own position and moved just below. The instance is
		// never destroyed in this class.
		GameObject obj=Instantiate (VehicleController2017.instance.Wooden_lakda);

		// Fixed world positions and masses: count 0 at (197, 35, 220) with mass 45, count 1 at
		// (197, 45, 234) with mass 45, and any later count at (197, 53, 253) with mass 40.
		if (log_count == 0) {
			obj.transform.position = new Vector3 (197.0f, 35.0f, 220f);
			obj.GetComponent<Rigidbody>().mass=45f;

		} else if (log_count == 1) {
			obj.transform.position = new Vector3 (197f, 45f, 234f);
			obj.GetComponent<Rigidbody>().mass=45f;

		} else {
			obj.transform.position = new Vector3 (197f, 53f, 253f);
			obj.GetComponent<Rigidbody>().mass=40f;
		}
		// Incremented before the wait, so the check after the wait sees this spawn counted.
		log_count++;
        yield return new WaitForSeconds(8f);
        // Example: after the third spawn log_count is 3, so the check fails and no further copy is
        // spawned. A reset to 0 from a trigger during the 8 s wait keeps the chain going.
        if (log_count <= 2)
        {
            StartCoroutine(lakdaPdvaniMethod());
        }
        
    }

}
