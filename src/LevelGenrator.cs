/*
 * Builds a level at startup from a plain-text layout file in StreamingAssets by copying prefabs to
 * the positions, rotations and scales the file lists. Start works out the file number from the
 * saved level index and game mode, sets the shared path and start/end textures for that mode, and
 * in Volcano mode adds lava terrain and a fire effect. TextReader reads the file (through WWW on
 * Android, through File elsewhere), cuts it into '$'-separated sections and passes each section's
 * records, chosen by its header line, to one Generate method. Each Generate method parses every
 * record's space-separated numbers with the invariant culture and places one prefab copy per
 * record. GenerateStartPoint and Generate_LavaHill also choose names, materials and child settings
 * by where a record sits in its section.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.Networking;
using System.Linq;
using System.Globalization;
using LitJson;
using UnityEngine.UI;
using UnityEngine.Purchasing;

/// <summary>
/// Holds every prefab, material and texture a level file can refer to, and turns that file into
/// scene objects when the component starts. If several copies exist in a scene, instance points at
/// whichever one ran Start last.
/// </summary>
public class LevelGenrator : MonoBehaviour
{


    [HideInInspector] public Transform target;
    /// <summary>
    /// These are material assets that are changed at runtime. Start swaps the main texture of
    /// pathMatrial and start_end_matrial, and GenerateStartPoint puts FinishPointMetrial on the
    /// finish marker. The assets themselves are edited, not per-renderer copies, so every renderer
    /// sharing one shows the change, and in the editor the new texture stays in the asset after
    /// play stops.
    /// </summary>
    public Material FinishPointMetrial, pathMatrial, start_end_matrial;
    /// <summary>
    /// Index 0 goes on the first ten records of a LavaHill section and index 1 on the eleventh
    /// record onward, so two entries are needed once such a section has more than ten lines.
    /// </summary>
    public Material[] Lava_hill_material;
    /// <summary>
    /// Indexed by game mode: 0 for Desert, 1 for Mountain and 2 for Volcano. Start reads the entry
    /// for the active mode, so three entries are needed for all three modes to load.
    /// </summary>
    public Texture[] path_sprites;
    /// <summary>
    /// Uses the same mode indexing as path_sprites: slot 0 Desert, 1 Mountain, 2 Volcano, applied
    /// to start_end_matrial in Start.
    /// </summary>
    public Texture[] start_end_matrial_texture;
    /// <summary>
    /// Prefabs copied by the Generate methods, one copy per level-file record. Start_point serves
    /// for both the start and end markers, so it needs at least four children, with the fourth
    /// holding a BoxCollider and a child MeshRenderer. LavaTarrien needs an Animator and a
    /// BoxCollider. Lava_Dungra needs an Animator and a Renderer.
    /// </summary>
    public GameObject Start_point, plan17_t6, plan2, plan3, plan4, plan5, plan6, plan8, plan9, plan10, plan11, plan12, plan13, plan14, plan15, plan16, plan17, plan17_1, plan18, plan19, plan20,
   plan21, plan22, plan23, plan24, plan25, plan26, Support, Coin, Bridge, WoodenRight, WoodenLeft, Khalibarrel, Fire_Barrel_Right, Fire_Barrel_left, Stairs, CylinderWoodn2, WoodenRoller, stone,
   Grass_20, Garo, tire, Cars, SpawnPoint, Cube_1, Cube_2, hurdle10, hurdle8, hurdle7, hurdle4, OuterStone, hurdle9, LavaTarrien, Volcano, Lava_Dungra, Lava_Fire_effect, WoodenFence,bomb,firewood;
    /// <summary>
    /// Static handle to this component. It is null until a LevelGenrator has run Start, and each
    /// later Start overwrites it.
    /// </summary>
    public static LevelGenrator instance;
    private static Dictionary<string, int> db, dc;
    /// <summary>
    /// Chooses and loads the level file and sets up the scene for the saved game mode. The file
    /// number is the saved LevelID plus one, offset by 10 for Mountain and 20 for Volcano: with
    /// LevelID 3 that is T4.txt in Desert, T14.txt in Mountain and T24.txt in Volcano. A GameMode
    /// string that matches none of the three names loads no file and leaves both material textures
    /// as they were.
    /// </summary>
    void Start()
    {
        // Assigned first, so instance is already valid before any level object is created below.
        instance = this;

        // LevelID reads as 0 when it has never been saved, so a fresh install asks for level 1
        // (file T1.txt in Desert).
        int  NextLevel = PlayerPrefs.GetInt("LevelID", 0) + 1;

        // A missing GameMode key counts as Desert. Desert reads the file number unchanged and uses
        // slot 0 of both texture arrays.
        if (PlayerPrefs.GetString("GameMode", "Desert")=="Desert")
        {
            // On platforms other than Android the coroutine never yields, so the whole level is
            // built inside this call, before the two texture lines below run. On Android, building
            // waits for the file request and finishes in a later frame.
            StartCoroutine(TextReader(NextLevel));
            pathMatrial.mainTexture = path_sprites[0];
            start_end_matrial.mainTexture = start_end_matrial_texture[0];
        }
        else if (PlayerPrefs.GetString("GameMode", "Desert") == "Mountain")
        {
            // Mountain level n reads T(n+10): level 2, for example, reads T12.txt. Slot 1 of both
            // texture arrays is used.
            StartCoroutine(TextReader(NextLevel + 10));
            pathMatrial.mainTexture = path_sprites[1];
            start_end_matrial.mainTexture = start_end_matrial_texture[1];
        }
        else if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
        {
            // Volcano level n reads T(n+20): level 1 reads T21.txt. Outside Android, the level
            // objects therefore exist before the lava terrain and fire effect below are created.
            StartCoroutine(TextReader(NextLevel + 20));
            // The first terrain copy keeps the prefab's position and collider settings. Only its
            // animation state is forced.
            GameObject lavaTarrien = Instantiate(LavaTarrien);
            // Animator.Play by state name on the base layer, so the prefab's controller must
            // contain a state named LavaTarreinAnim.
            lavaTarrien.GetComponent<Animator>().Play("LavaTarreinAnim");

            pathMatrial.mainTexture = path_sprites[2];
            start_end_matrial.mainTexture = start_end_matrial_texture[2];

            // The fire effect keeps the prefab's own position and gets no values from the level
            // file.
            Instantiate(Lava_Fire_effect);


            // The second terrain copy plays a different state and is moved to a fixed world
            // position instead of sharing the first copy's spot.
            GameObject lavaTarrien2 = Instantiate(LavaTarrien);
            lavaTarrien2.GetComponent<Animator>().Play("LavaTarreinAnim2");
            lavaTarrien2.transform.position = new Vector3(190.6025f, -6.2f, 192.058f);
            // Assigning a tag that is not defined in the project's tag list throws, so 'over' must
            // exist there.
            lavaTarrien2.tag = "over";
            // With isTrigger off, this copy's box is a solid collider that bodies collide with
            // instead of passing through. The first copy keeps whatever the prefab sets.
            lavaTarrien2.GetComponent<BoxCollider>().isTrigger = false;
        }
    }



    void Update()
    {
        
    }

    /// <summary>
    /// Loads T&lt;lvl_no&gt;.txt from StreamingAssets and builds every object it describes. The
    /// text is split on '$' into sections. In each section blank lines are dropped, the first
    /// remaining line is the header, and each later line is one record. A section 'Coin\n1 2 3\n4
    /// 5.5 6\n' gives the header Coin and the records '1 2 3' and '4 5.5 6', so two coins are
    /// placed. Sections are handled in file order, so objects are created in the order the file
    /// lists them.
    /// </summary>
    IEnumerator TextReader(int lvl_no)
    {
        // On Android, StreamingAssets sits inside the compressed application package, so the path
        // has to be fetched as a URL through WWW; File methods cannot open it. Other platforms
        // read the folder directly in the else branch.
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW data = new WWW(Application.streamingAssetsPath + "/T" + lvl_no + ".txt");
            // Yielding the WWW object resumes this coroutine once the request has finished,
            // whether it succeeded or failed.
            yield return data;

            // A null error means the text arrived. Otherwise nothing is built and only the error
            // text is printed.
            if (data.error == null)
            {
                string txt = data.text;


                // Text before the first '$' also becomes a section, so it is parsed like any other
                // section.
                string[] data1 = txt.Split('$');
                for (int a = 0; a < data1.Length; a++)
                {
                    // The split is on '\n' only, so a header line must equal its case label
                    // exactly. A header carrying any extra character, such as a trailing space,
                    // matches no case.
                    string[] data2 = data1[a].Split('\n');
                    // Removing empty strings drops the blank lines next to each '$' and any
                    // trailing newline. Each section must still have at least one non-empty line,
                    // because data2[0] is read without a length check. An empty array there throws
                    // and ends the coroutine, and no later section is built.
                    data2 = data2.Where(item => item != string.Empty).ToArray();

                    // Headers are compared case-sensitively, and each maps to exactly one Generate
                    // method. The switch has no default, so a header with no matching case is
                    // skipped silently along with all its records.
                    switch (data2[0])
                    {
                        case "StartPoint":
                            // Keeps every element except index 0, so the Generate method receives
                            // record lines only, without the header. Every case below removes the
                            // header the same way before its call.
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateStartPoint(data2);
                            break;
                        // LavaHill records go to Generate_LavaHill, which sets each record's name,
                        // material and animation state from its position in this section.
                        case "LavaHill":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_LavaHill(data2);
                            break;
                        case "Plan2":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan2(data2);
                            break;
                        case "Plan4":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan4(data2);
                            break;
                        case "Plan5":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan5(data2);
                            break;
                        case "Plan6":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan6(data2);
                            break;
                        case "Plan8":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan8(data2);
                            break;
                        case "Plan9":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan9(data2);
                            break;
                        case "Plan10":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan10(data2);
                            break;
                        case "Plan11":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan11(data2);
                            break;
                        case "Plan13":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan13(data2);
                            break;
                        case "Plan14":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan14(data2);
                            break;
                        case "Plan15":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan15(data2);
                            break;
                        case "Plan16":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan16(data2);
                            break;
                        case "Plan17":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan17(data2);
                            break;
                        // Plan17, Plan17_1 and Plan17_t6 are three separate headers, each placing
                        // its own prefab.
                        case "Plan17_1":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan17_1(data2);
                            break;
                        case "Plan17_t6":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan17_t6(data2);
                            break;
                        case "Plan18":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan18(data2);
                            break;
                        case "Plan19":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan19(data2);
                            break;
                        case "Plan20":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan20(data2);
                            break;
                        case "Plan21":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan21(data2);
                            break;
                        case "Plan22":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan22(data2);
                            break;
                        case "Plan23":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan23(data2);
                            break;
                        case "Plan24":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan24(data2);
                            break;
                        case "Plan25":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan25(data2);
                            break;
                        case "Plan26":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan26(data2);
                            break;
                        case "Stairs":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateStairs(data2);
                            break;
                        // Coin records are read for three numbers only. Any rotation or scale
                        // values on the line are ignored.
                        case "Coin":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateCoin(data2);
                            break;
                        case "Tire":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateTire(data2);
                            break;
                        case "Support":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSupport(data2);
                            break;
                        case "WoodenRight":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSupport_WoodenRight(data2);
                            break;
                        case "WoodenLeft":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSupport_WoodenLeft(data2);
                            break;
                        // Garo records set position and rotation only, so each copy keeps the
                        // prefab's scale.
                        case "Garo":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Garo(data2);
                            break;
                        case "Cube1":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Cube_1(data2);
                            break;
                        case "Cube2":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Cube_2(data2);
                            break;
                        // Prints a debug marker before the spawn points are placed.
                        // GenerateSpawnPoint prints another one.
                        case "SpawnPoint":
                            print("jknjiuninnnjnn --- -- - - > ");
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSpawnPoint(data2);
                            break;
                        case "Bridge":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateBridge(data2);
                            break;
                        case "CylinderWoodn2":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateCylinderWoodn2(data2);
                            break;
                        case "WoodenRoller":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateWoodenRoller(data2);
                            break;
                        // This header is written 'khaliBarrel' with a lowercase k, even though the
                        // prefab field is Khalibarrel.
                        case "khaliBarrel":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_khaliBarrel(data2);
                            break;
                        // The fire barrel headers, like Garo and SpawnPoint, carry six numbers per
                        // record; scale comes from the prefab.
                        case "FireBarrelRight":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Fire_Barrel_Right(data2);
                            break;
                        case "FireBarrelLeft":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Fire_Barrel_Left(data2);
                            break;
                        case "Stone":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Stone(data2);
                            break;
                        case "OuterStone":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_OuterStone(data2);
                            break;
                        case "Cars":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Cars(data2);
                            break;
                        case "Hurdle10":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle10(data2);
                            break;
                        case "Hurdle8":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle8(data2);
                            break;
                        case "Hurdle7":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle7(data2);
                            break;
                        case "Hurdle4":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle4(data2);
                            break;
                        case "Hurdle9":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle9(data2);
                            break;
                        // Fence sections must be titled 'WoodenFens' exactly. A section titled
                        // 'WoodenFence' matches no case and is skipped.
                        case "WoodenFens":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_WoodenFence(data2);
                            break;
                        case "Volcano":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Volcano(data2);
                            break;
                        // 'firewood' and 'bomb' are lowercase headers. Because matching is
                        // case-sensitive, 'Firewood' or 'Bomb' would be skipped.
                        case "firewood":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_firewood(data2);
                            break;
                        case "bomb":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Bomb(data2);
                            break;
                    }
                }
                // Logs the whole file text once every section has been built. This log appears on
                // Android only.
                print("txt====>" + txt);
            }
            else
                print("file not found====>" + data.error);
        }
        else
        {
            // Desktop and editor path. The file is read synchronously with no yield, so the level
            // is complete by the time StartCoroutine returns. A missing file logs a message and
            // builds nothing.
            if (File.Exists(Application.streamingAssetsPath + "/T" + lvl_no + ".txt"))
            {
                // ReadAllText returns the whole file in one string. The parse below repeats the
                // Android branch step for step.
                string txt = File.ReadAllText(Application.streamingAssetsPath + "/T" + lvl_no + ".txt");

                string[] data1 = txt.Split('$');
                for (int a = 0; a < data1.Length; a++)
                {
                    string[] data2 = data1[a].Split('\n');
                    data2 = data2.Where(item => item != string.Empty).ToArray();

                    // This is the same header table as the Android branch. A new object type needs
                    // a case in both switches, or it will load on one kind of platform only.
                    switch (data2[0])
                    {
                        case "StartPoint":
                            // As in the Android branch, the header at index 0 is dropped before
                            // the records are passed on.
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateStartPoint(data2);
                            break;
                        case "LavaHill":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_LavaHill(data2);
                            break;
                        case "Plan2":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan2(data2);
                            break;
                        case "Plan4":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan4(data2);
                            break;
                        case "Plan5":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan5(data2);
                            break;
                        case "Plan6":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan6(data2);
                            break;
                        case "Plan8":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan8(data2);
                            break;
                        case "Plan9":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan9(data2);
                            break;
                        case "Plan10":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan10(data2);
                            break;
                        case "Plan11":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan11(data2);
                            break;
                        case "Plan13":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan13(data2);
                            break;
                        case "Plan14":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan14(data2);
                            break;
                        case "Plan15":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan15(data2);
                            break;
                        case "Plan16":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan16(data2);
                            break;
                        case "Plan17":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan17(data2);
                            break;
                        case "Plan17_1":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan17_1(data2);
                            break;
                        case "Plan17_t6":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan17_t6(data2);
                            break;
                        case "Plan18":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan18(data2);
                            break;
                        case "Plan19":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan19(data2);
                            break;
                        case "Plan20":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan20(data2);
                            break;
                        case "Plan21":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan21(data2);
                            break;
                        case "Plan22":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan22(data2);
                            break;
                        case "Plan23":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan23(data2);
                            break;
                        case "Plan24":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan24(data2);
                            break;
                        case "Plan25":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan25(data2);
                            break;
                        case "Plan26":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GeneratePlan26(data2);
                            break;
                        case "Stairs":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateStairs(data2);
                            break;
                        case "Coin":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateCoin(data2);
                            break;
                        case "Tire":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateTire(data2);
                            break;
                        case "Support":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSupport(data2);
                            break;
                        case "WoodenRight":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSupport_WoodenRight(data2);
                            break;
                        case "WoodenLeft":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSupport_WoodenLeft(data2);
                            break;
                        case "Garo":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Garo(data2);
                            break;
                        case "Cube1":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Cube_1(data2);
                            break;
                        case "Cube2":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Cube_2(data2);
                            break;
                        case "SpawnPoint":
                            // Prints the same debug marker as the Android branch.
                            print("jknjiuninnnjnn --- -- - - > ");
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateSpawnPoint(data2);
                            break;
                        case "Bridge":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateBridge(data2);
                            break;
                        case "CylinderWoodn2":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateCylinderWoodn2(data2);
                            break;
                        case "WoodenRoller":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            GenerateWoodenRoller(data2);
                            break;
                        case "khaliBarrel":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_khaliBarrel(data2);
                            break;
                        case "FireBarrelRight":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Fire_Barrel_Right(data2);
                            break;
                        case "FireBarrelLeft":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Fire_Barrel_Left(data2);
                            break;
                        case "Stone":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Stone(data2);
                            break;
                        case "OuterStone":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_OuterStone(data2);
                            break;
                        case "Cars":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Cars(data2);
                            break;
                        case "Hurdle10":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle10(data2);
                            break;
                        case "Hurdle8":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle8(data2);
                            break;
                        case "Hurdle7":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle7(data2);
                            break;
                        case "Hurdle4":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle4(data2);
                            break;
                        case "Hurdle9":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_hurdle9(data2);
                            break;
                        // The header is spelled 'WoodenFens' here too, so files work the same on
                        // both kinds of platform.
                        case "WoodenFens":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_WoodenFence(data2);
                            break;
                        case "Volcano":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Volcano(data2);
                            break;
                        case "firewood":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_firewood(data2);
                            break;
                        // Lowercase 'bomb', matching the Android switch.
                        case "bomb":
                            data2 = data2.Where((item, index) => index != 0).ToArray();
                            Generate_Bomb(data2);
                            break;
                    }
                }

            }
            else
                print("file not found====>");
        }
    }
    /// <summary>
    /// Places the start and end markers, both copied from the Start_point prefab. The first record
    /// becomes StartingPoint and every later record becomes an EndingPoint, so a section with three
    /// records makes one start and two ends. Each record needs six numbers: position x y z, then
    /// Euler angles x y z in degrees. The prefab's scale is kept.
    /// </summary>
    void GenerateStartPoint(string[] start_point_data)
    {
        for (int b = 0; b < start_point_data.Length; b++)
        {
            GameObject start_point;

            // Only the record at index 0 becomes the start marker; no later record can.
            if (b == 0)
            {
                string[] data3 = start_point_data[b].Split(' ');

                start_point = Instantiate(Start_point);
                // Both markers are the same prefab. They differ only by name and by the changes
                // the else branch makes to the end marker.
                start_point.name = "StartingPoint";
                start_point.transform.position = new Vector3(float.Parse(data3[0], CultureInfo.InvariantCulture),
                                                  float.Parse(data3[1], CultureInfo.InvariantCulture),
                                                  float.Parse(data3[2], CultureInfo.InvariantCulture));

                // Quaternion.Euler applies the z, x and y rotations in that order, the same
                // convention as the editor's rotation fields, so angles copied from the inspector
                // reproduce the same orientation.
                start_point.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(data3[3], CultureInfo.InvariantCulture),
                                                  float.Parse(data3[4], CultureInfo.InvariantCulture),
                                                  float.Parse(data3[5], CultureInfo.InvariantCulture)));

            }
            else
            {

                // Same six-number layout as the start record; any extra tokens are ignored.
                string[] data4 = start_point_data[b].Split(' ');
                GameObject end_point_point = Instantiate(Start_point);
                end_point_point.name = "EndingPoint";
                end_point_point.transform.position = new Vector3(float.Parse(data4[0], CultureInfo.InvariantCulture),
                                                  float.Parse(data4[1], CultureInfo.InvariantCulture),
                                                  float.Parse(data4[2], CultureInfo.InvariantCulture));

                end_point_point.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(data4[3], CultureInfo.InvariantCulture),
                                                  float.Parse(data4[4], CultureInfo.InvariantCulture),
                                                  float.Parse(data4[5], CultureInfo.InvariantCulture)));

                // Mirrors child 3's box collider centre along local z and keeps x and y, so a
                // centre of (0, 1, 2) becomes (0, 1, -2). Each component is read from the
                // still-unchanged centre before the new vector is assigned.
                end_point_point.transform.GetChild(3).GetComponent<BoxCollider>().center = new Vector3(
                                               end_point_point.transform.GetChild(3).GetComponent<BoxCollider>().center.x,
                                               end_point_point.transform.GetChild(3).GetComponent<BoxCollider>().center.y,
                                               -1 * end_point_point.transform.GetChild(3).GetComponent<BoxCollider>().center.z);

                // Tags child 3 with 'finish'. That tag must exist in the project's tag list, or
                // the assignment throws.
                end_point_point.transform.GetChild(3).tag = "finish";
                // Puts the finish material on the mesh under child 3 of the end marker. The start
                // marker keeps the prefab's material.
                end_point_point.transform.GetChild(3).transform.GetChild(0).GetComponent<MeshRenderer>().material = FinishPointMetrial;

                // Negates that mesh's y scale, which flips it upside down about its pivot: a local
                // scale of (1, 2, 1) becomes (1, -2, 1).
                end_point_point.transform.GetChild(3).transform.GetChild(0).localScale = new Vector3((end_point_point.transform.GetChild(3).transform.GetChild(0).localScale.x),
                    -(end_point_point.transform.GetChild(3).transform.GetChild(0).localScale.y),
                    (end_point_point.transform.GetChild(3).transform.GetChild(0).localScale.z));

                // Points the shared variable at the end marker, so the mode check below applies to
                // whichever marker this record made.
                start_point = end_point_point;
            }
            // Children 1 and 2 are hidden in Volcano mode and shown in every other mode, for start
            // and end markers alike.
            if (PlayerPrefs.GetString("GameMode", "Desert") == "Volcano")
            {
                start_point.transform.GetChild(1).gameObject.SetActive(false);
                start_point.transform.GetChild(2).gameObject.SetActive(false);
            }
            else
            {
                start_point.transform.GetChild(1).gameObject.SetActive(true);
                start_point.transform.GetChild(2).gameObject.SetActive(true);

            }
        }
    }
    /// <summary>
    /// Places lava hills from the Lava_Dungra prefab and handles each record by its index in the
    /// section. Records 0 to 5 are named LavaHillAnimation, get material 0 and keep the Animator
    /// on. Records 6 to 9 are named LavaHill, with the Animator off and material 0. Record 10
    /// onward is LavaHill with the Animator off and material 1. Twelve records give six animated
    /// hills, four still ones with material 0 and two still ones with material 1. Each record needs
    /// nine numbers: position, Euler angles and scale.
    /// </summary>
    void Generate_LavaHill(string[] LavaHill_data)
    {
        for (int a = 0; a < LavaHill_data.Length; a++)
        {
            // The first six records of the section are the animated ones. The count restarts for
            // every LavaHill section, because each section is passed in separately.
            if (a < 6)
            {
                string[] data2 = LavaHill_data[a].Split(' ');

                GameObject box = Instantiate(Lava_Dungra);
                box.name = "LavaHillAnimation";
                box.transform.position = new Vector3(float.Parse(data2[0], CultureInfo.InvariantCulture), float.Parse(data2[1], CultureInfo.InvariantCulture), float.Parse(data2[2], CultureInfo.InvariantCulture));
                box.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(data2[3], CultureInfo.InvariantCulture), float.Parse(data2[4], CultureInfo.InvariantCulture), float.Parse(data2[5], CultureInfo.InvariantCulture)));
                box.transform.localScale = new Vector3(float.Parse(data2[6], CultureInfo.InvariantCulture), float.Parse(data2[7], CultureInfo.InvariantCulture), float.Parse(data2[8], CultureInfo.InvariantCulture));
                box.GetComponent<Renderer>().material = Lava_hill_material[0];
                // Enabled explicitly, so these hills animate whatever the prefab's Animator
                // setting is.
                box.GetComponent<Animator>().enabled = true;
            }
            else
            {
                string[] data2 = LavaHill_data[a].Split(' ');

                GameObject box = Instantiate(Lava_Dungra);
                box.name = "LavaHill";
                box.transform.position = new Vector3(float.Parse(data2[0], CultureInfo.InvariantCulture), float.Parse(data2[1], CultureInfo.InvariantCulture), float.Parse(data2[2], CultureInfo.InvariantCulture));
                box.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(data2[3], CultureInfo.InvariantCulture), float.Parse(data2[4], CultureInfo.InvariantCulture), float.Parse(data2[5], CultureInfo.InvariantCulture)));
                box.transform.localScale = new Vector3(float.Parse(data2[6], CultureInfo.InvariantCulture), float.Parse(data2[7], CultureInfo.InvariantCulture), float.Parse(data2[8], CultureInfo.InvariantCulture));
                // Disabled explicitly, so hills from the seventh record onward stay still even if
                // the prefab's Animator starts enabled.
                box.GetComponent<Animator>().enabled = false;
                // Counts from the section's first record, so the material switch happens at the
                // eleventh line, index 10.
                if (a < 10)
                {
                    box.GetComponent<Renderer>().material = Lava_hill_material[0];
                }
                else {
                    box.GetComponent<Renderer>().material = Lava_hill_material[1];

                }
            }
        }
    }
    /// <summary>
    /// Places one plan17_t6 copy per record. Each record needs nine space-separated numbers:
    /// position x y z, Euler angles x y z in degrees, then local scale x y z. Fewer tokens throw
    /// IndexOutOfRangeException and end the loading coroutine; extra tokens are ignored. Most
    /// generators below use this same nine-number layout.
    /// </summary>
    void GeneratePlan17_t6(string[] Plan17_t6_data)
    {
        for (int a = 0; a < Plan17_t6_data.Length; a++)
        {
            // Splits on single spaces. Two spaces in a row give an empty token, which float.Parse
            // rejects with a FormatException that also ends the loading coroutine.
            string[] decs= Plan17_t6_data[a].Split(' ');

            GameObject Plan17_t6_obj = Instantiate(plan17_t6);

            // InvariantCulture makes '.' the decimal mark on every device, so '1.5' reads as 1.5
            // even where the system locale writes decimals with a comma. Instantiate first puts
            // the copy at the prefab's own position; this line moves it.
            Plan17_t6_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan17_t6_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            // The copy has no parent, so this local scale is also its world scale. A negative
            // value mirrors the object on that axis, and 0 flattens it.
            Plan17_t6_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan2 copy per record, using the nine-number layout. The record '0 0 10 0 90 0 1 1 2'
    /// puts a copy at (0, 0, 10), turned 90 degrees about y and stretched to twice its depth on
    /// local z.
    /// </summary>
    void GeneratePlan2(string[] Plan2_data)
    {
        for (int a = 0; a < Plan2_data.Length; a++)
        {
            string[] decs = Plan2_data[a].Split(' ');

            GameObject Plan2_obj = Instantiate(plan2);

            Plan2_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan2_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan2_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan4 copy per record. Position, rotation and scale are set in that order, each from
    /// three consecutive numbers of the record.
    /// </summary>
    void GeneratePlan4(string[] Plan4_data)
    {
        for (int a = 0; a < Plan4_data.Length; a++)
        {
            string[] decs = Plan4_data[a].Split(' ');

            GameObject Plan4_obj = Instantiate(plan4);

            Plan4_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan4_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan4_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan5 copy per record, nine numbers each. Copies are placed at the scene root with no
    /// parent, and no reference to them is kept.
    /// </summary>
    void GeneratePlan5(string[] Plan5_data)
    {
        for (int a = 0; a < Plan5_data.Length; a++)
        {
            string[] decs = Plan5_data[a].Split(' ');

            GameObject Plan5_obj = Instantiate(plan5);

            Plan5_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan5_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan5_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan6 copy per record. The record '5 0 -3 0 0 0 1 1 1' places it at (5, 0, -3) with no
    /// rotation and the prefab's unit scale.
    /// </summary>
    void GeneratePlan6(string[] Plan6_data)
    {
        for (int a = 0; a < Plan6_data.Length; a++)
        {
            string[] decs = Plan6_data[a].Split(' ');

            GameObject Plan6_obj = Instantiate(plan6);

            Plan6_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan6_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan6_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan8 copy per record, nine numbers each. Rotation angles are in degrees, so 180 turns
    /// the piece end for end.
    /// </summary>
    void GeneratePlan8(string[] Plan8_data)
    {
        for (int a = 0; a < Plan8_data.Length; a++)
        {
            string[] decs = Plan8_data[a].Split(' ');

            GameObject Plan8_obj = Instantiate(plan8);

            Plan8_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan8_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan8_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan9 copy per record. An empty section creates nothing, because the loop runs once per
    /// record line.
    /// </summary>
    void GeneratePlan9(string[] Plan9_data)
    {
        for (int a = 0; a < Plan9_data.Length; a++)
        {
            string[] decs = Plan9_data[a].Split(' ');

            GameObject Plan9_obj = Instantiate(plan9);

            Plan9_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan9_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan9_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan10 copy per record, nine numbers each. Scale is read from the last three tokens,
    /// indices 6 to 8.
    /// </summary>
    void GeneratePlan10(string[] Plan10_data)
    {
        for (int a = 0; a < Plan10_data.Length; a++)
        {
            string[] decs = Plan10_data[a].Split(' ');

            GameObject Plan10_obj = Instantiate(plan10);

            Plan10_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan10_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan10_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan11 copy per record. The record '0 2 0 -90 0 0 1 1 1' raises the copy 2 units and
    /// tips it 90 degrees about x.
    /// </summary>
    void GeneratePlan11(string[] Plan11_data)
    {
        for (int a = 0; a < Plan11_data.Length; a++)
        {
            string[] decs = Plan11_data[a].Split(' ');

            GameObject Plan11_obj = Instantiate(plan11);

            Plan11_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan11_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan11_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan13 copy per record, using the same nine-number layout as the other plan pieces.
    /// </summary>
    void GeneratePlan13(string[] Plan13_data)
    {
        for (int a = 0; a < Plan13_data.Length; a++)
        {
            string[] decs = Plan13_data[a].Split(' ');

            GameObject Plan13_obj = Instantiate(plan13);

            Plan13_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan13_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan13_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan14 copy per record, nine numbers each. Duplicate records create stacked copies at
    /// the same spot, since nothing checks for repeats.
    /// </summary>
    void GeneratePlan14(string[] Plan14_data)
    {
        for (int a = 0; a < Plan14_data.Length; a++)
        {
            string[] decs = Plan14_data[a].Split(' ');

            GameObject Plan14_obj = Instantiate(plan14);

            Plan14_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan14_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan14_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan15 copy per record. A scale of '2 1 1' doubles its length along local x only.
    /// </summary>
    void GeneratePlan15(string[] Plan15_data)
    {
        for (int a = 0; a < Plan15_data.Length; a++)
        {
            string[] decs = Plan15_data[a].Split(' ');

            GameObject Plan15_obj = Instantiate(plan15);

            Plan15_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan15_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan15_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan16 copy per record, nine numbers each, read with the invariant culture.
    /// </summary>
    void GeneratePlan16(string[] Plan16_data)
    {
        for (int a = 0; a < Plan16_data.Length; a++)
        {
            string[] decs = Plan16_data[a].Split(' ');

            GameObject Plan16_obj = Instantiate(plan16);

            Plan16_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan16_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan16_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan17 copy per record. This is separate from the Plan17_1 and Plan17_t6 sections, which
    /// use their own prefabs.
    /// </summary>
    void GeneratePlan17(string[] Plan17_data)
    {
        for (int a = 0; a < Plan17_data.Length; a++)
        {
            string[] decs = Plan17_data[a].Split(' ');

            GameObject Plan17_obj = Instantiate(plan17);

            Plan17_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan17_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan17_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan17_1 copy per record, nine numbers each.
    /// </summary>
    void GeneratePlan17_1(string[] Plan17_1_data)
    {
        for (int a = 0; a < Plan17_1_data.Length; a++)
        {
            string[] decs = Plan17_1_data[a].Split(' ');

            GameObject Plan17_1_obj = Instantiate(plan17_1);

            Plan17_1_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan17_1_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan17_1_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan18 copy per record. The record '10 0 20 0 45 0 1 1 1' places it at (10, 0, 20),
    /// turned 45 degrees about y.
    /// </summary>
    void GeneratePlan18(string[] Plan18_data)
    {
        for (int a = 0; a < Plan18_data.Length; a++)
        {
            string[] decs = Plan18_data[a].Split(' ');

            GameObject Plan18_obj = Instantiate(plan18);

            Plan18_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan18_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan18_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan19 copy per record, nine numbers each, positioned in world space.
    /// </summary>
    void GeneratePlan19(string[] Plan19_data)
    {
        for (int a = 0; a < Plan19_data.Length; a++)
        {
            string[] decs = Plan19_data[a].Split(' ');

            GameObject Plan19_obj = Instantiate(plan19);

            Plan19_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan19_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan19_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan20 copy per record. A negative scale such as '-1 1 1' mirrors it across its local x
    /// axis.
    /// </summary>
    void GeneratePlan20(string[] Plan20_data)
    {
        for (int a = 0; a < Plan20_data.Length; a++)
        {
            string[] decs = Plan20_data[a].Split(' ');

            GameObject Plan20_obj = Instantiate(plan20);

            Plan20_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan20_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan20_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan21 copy per record, nine numbers each.
    /// </summary>
    void GeneratePlan21(string[] Plan21_data)
    {
        for (int a = 0; a < Plan21_data.Length; a++)
        {
            string[] decs = Plan21_data[a].Split(' ');

            GameObject Plan21_obj = Instantiate(plan21);

            Plan21_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan21_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan21_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan22 copy per record. Position comes from tokens 0 to 2, rotation from 3 to 5 and
    /// scale from 6 to 8.
    /// </summary>
    void GeneratePlan22(string[] Plan22_data)
    {
        for (int a = 0; a < Plan22_data.Length; a++)
        {
            string[] decs = Plan22_data[a].Split(' ');

            GameObject Plan22_obj = Instantiate(plan22);

            Plan22_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan22_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan22_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan23 copy per record, nine numbers each.
    /// </summary>
    void GeneratePlan23(string[] Plan23_data)
    {
        for (int a = 0; a < Plan23_data.Length; a++)
        {
            string[] decs = Plan23_data[a].Split(' ');

            GameObject Plan23_obj = Instantiate(plan23);

            Plan23_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan23_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan23_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan24 copy per record. The record '0 0 0 0 0 0 1 0.5 1' leaves it at the origin at half
    /// height.
    /// </summary>
    void GeneratePlan24(string[] Plan24_data)
    {
        for (int a = 0; a < Plan24_data.Length; a++)
        {
            string[] decs = Plan24_data[a].Split(' ');

            GameObject Plan24_obj = Instantiate(plan24);

            Plan24_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan24_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan24_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan25 copy per record, nine numbers each.
    /// </summary>
    void GeneratePlan25(string[] Plan25_data)
    {
        for (int a = 0; a < Plan25_data.Length; a++)
        {
            string[] decs = Plan25_data[a].Split(' ');

            GameObject Plan25_obj = Instantiate(plan25);

            Plan25_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan25_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan25_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One plan26 copy per record, the highest-numbered plan piece the file can name, using the
    /// nine-number layout.
    /// </summary>
    void GeneratePlan26(string[] Plan26_data)
    {
        for (int a = 0; a < Plan26_data.Length; a++)
        {
            string[] decs = Plan26_data[a].Split(' ');

            GameObject Plan26_obj = Instantiate(plan26);

            Plan26_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Plan26_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Plan26_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }


    /// <summary>
    /// One Volcano copy per record, nine numbers each. It is placed whenever a file has a Volcano
    /// section, whatever the current game mode, unlike the lava terrain Start adds only in Volcano
    /// mode.
    /// </summary>
    void Generate_Volcano(string[] Volcano_data)
    {
        for (int a = 0; a < Volcano_data.Length; a++)
        {
            string[] decs = Volcano_data[a].Split(' ');

            GameObject Volcano_Obj = Instantiate(Volcano);

            Volcano_Obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Volcano_Obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Volcano_Obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One firewood copy per record, nine numbers each. Its section header is the lowercase
    /// 'firewood'.
    /// </summary>
    void Generate_firewood(string[] firewood_data)
    {
        for (int a = 0; a < firewood_data.Length; a++)
        {
            string[] decs = firewood_data[a].Split(' ');

            GameObject firewood_obj = Instantiate(firewood);

            firewood_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            firewood_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            firewood_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One Stairs copy per record. Rotating 90 degrees about y turns the steps a quarter turn, and
    /// scale stretches the whole flight.
    /// </summary>
    void GenerateStairs(string[] Stairs_data)
    {
        for (int a = 0; a < Stairs_data.Length; a++)
        {
            string[] decs = Stairs_data[a].Split(' ');

            GameObject Stairs_obj = Instantiate(Stairs);

            Stairs_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Stairs_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Stairs_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// Places one coin per record using only the first three numbers. Rotation and scale stay as
    /// the prefab has them, so the record '2 1 5' puts a coin at (2, 1, 5).
    /// </summary>
    void GenerateCoin(string[] coin_data)
    {
        for (int a = 0; a < coin_data.Length; a++)
        {
            string[] decs = coin_data[a].Split(' ');

            GameObject coin_obj = Instantiate(Coin);

            // Tokens past index 2 are never read, so coin lines may carry extra numbers without
            // harm.
            coin_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One tire copy per record, nine numbers each, including scale.
    /// </summary>
    void GenerateTire(string[] tire_data)
    {
        for (int a = 0; a < tire_data.Length; a++)
        {
            string[] decs = tire_data[a].Split(' ');

            GameObject tire_obj = Instantiate(tire);

            tire_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            tire_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            tire_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// Places one Garo copy per record from six numbers, position then Euler angles. Scale stays as
    /// the prefab's.
    /// </summary>
    void Generate_Garo(string[] garo_data)
    {
        for (int a = 0; a < garo_data.Length; a++)
        {
            string[] decs = garo_data[a].Split(' ');

            GameObject garo_obj = Instantiate(Garo);

            garo_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            // No scale line follows, so any seventh to ninth numbers on a Garo record are ignored.
            garo_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
        }
    }
    /// <summary>
    /// One stone copy per record. The record '3 0 4 0 30 0 1.5 1.5 1.5' places a stone at (3, 0,
    /// 4), turned 30 degrees and half again as large.
    /// </summary>
    void Generate_Stone(string[] Stone_data)
    {
        for (int a = 0; a < Stone_data.Length; a++)
        {
            string[] decs = Stone_data[a].Split(' ');

            GameObject stoneobj = Instantiate(stone);

            stoneobj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            stoneobj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            stoneobj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One OuterStone copy per record, nine numbers each. It uses a prefab separate from the Stone
    /// section's.
    /// </summary>
    void Generate_OuterStone(string[] outerStone_data)
    {
        for (int a = 0; a < outerStone_data.Length; a++)
        {
            string[] decs = outerStone_data[a].Split(' ');

            GameObject out_stoneobj = Instantiate(OuterStone);

            out_stoneobj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            out_stoneobj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            out_stoneobj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One Cars copy per record, nine numbers each. Only the placement is set here; anything else
    /// comes from the prefab.
    /// </summary>
    void Generate_Cars(string[] Cars_data)
    {
        for (int a = 0; a < Cars_data.Length; a++)
        {
            string[] decs = Cars_data[a].Split(' ');

            GameObject CarsObj = Instantiate(Cars);

            CarsObj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            CarsObj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            CarsObj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One hurdle10 copy per record, nine numbers each. The header is 'Hurdle10' with a capital H.
    /// </summary>
    void Generate_hurdle10(string[] hurdle10_data)
    {
        for (int a = 0; a < hurdle10_data.Length; a++)
        {
            string[] decs = hurdle10_data[a].Split(' ');

            GameObject hurdle10_obj = Instantiate(hurdle10);

            hurdle10_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            hurdle10_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            hurdle10_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One hurdle8 copy per record, from the 'Hurdle8' section, nine numbers each.
    /// </summary>
    void Generate_hurdle8(string[] hurdle8_data)
    {
        for (int a = 0; a < hurdle8_data.Length; a++)
        {
            string[] decs = hurdle8_data[a].Split(' ');

            GameObject hurdle8_obj = Instantiate(hurdle8);

            hurdle8_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            hurdle8_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            hurdle8_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One hurdle7 copy per record, from the 'Hurdle7' section, nine numbers each.
    /// </summary>
    void Generate_hurdle7(string[] hurdle7_data)
    {
        for (int a = 0; a < hurdle7_data.Length; a++)
        {
            string[] decs = hurdle7_data[a].Split(' ');

            GameObject hurdle7_obj = Instantiate(hurdle7);

            hurdle7_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            hurdle7_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            hurdle7_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One hurdle4 copy per record, from the 'Hurdle4' section. A scale of '1 1 0' collapses it
    /// flat along local z.
    /// </summary>
    void Generate_hurdle4(string[] hurdle4_data)
    {
        for (int a = 0; a < hurdle4_data.Length; a++)
        {
            string[] decs = hurdle4_data[a].Split(' ');

            GameObject hurdle4_obj = Instantiate(hurdle4);

            hurdle4_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            hurdle4_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            hurdle4_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One hurdle9 copy per record, from the 'Hurdle9' section, nine numbers each.
    /// </summary>
    void Generate_hurdle9(string[] hurdle9_data)
    {
        for (int a = 0; a < hurdle9_data.Length; a++)
        {
            string[] decs = hurdle9_data[a].Split(' ');

            GameObject hurdle9_obj = Instantiate(hurdle9);

            hurdle9_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            hurdle9_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            hurdle9_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One Support copy per record, nine numbers each. The scale lets one prefab cover supports of
    /// different heights.
    /// </summary>
    void GenerateSupport(string[] support_data)
    {
        for (int a = 0; a < support_data.Length; a++)
        {
            string[] decs = support_data[a].Split(' ');

            GameObject support_obj = Instantiate(Support);

            support_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            support_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            support_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// Places WoodenFence copies for records from the 'WoodenFens' section, nine numbers each.
    /// </summary>
    void Generate_WoodenFence(string[] WoodenFence_data)
    {
        for (int a = 0; a < WoodenFence_data.Length; a++)
        {
            string[] decs = WoodenFence_data[a].Split(' ');

            GameObject WoodenFence_obj = Instantiate(WoodenFence);

            WoodenFence_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            WoodenFence_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            WoodenFence_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One bomb copy per record, from the lowercase 'bomb' section, nine numbers each.
    /// </summary>
    void Generate_Bomb(string[] Bomb_data)
    {
        for (int a = 0; a < Bomb_data.Length; a++)
        {
            string[] decs = Bomb_data[a].Split(' ');

            GameObject bomb_obj = Instantiate(bomb);

            bomb_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            bomb_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            bomb_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One WoodenRight copy per record, from the 'WoodenRight' section, nine numbers each.
    /// </summary>
    void GenerateSupport_WoodenRight(string[] WoodenRight_data)
    {
        for (int a = 0; a < WoodenRight_data.Length; a++)
        {
            string[] decs = WoodenRight_data[a].Split(' ');

            GameObject woodenRight_obj = Instantiate(WoodenRight);

            woodenRight_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            woodenRight_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            woodenRight_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One WoodenLeft copy per record, from the 'WoodenLeft' section. It is kept separate from
    /// WoodenRight so each side uses its own prefab.
    /// </summary>
    void GenerateSupport_WoodenLeft(string[] WoodenLeft_data)
    {
        for (int a = 0; a < WoodenLeft_data.Length; a++)
        {
            string[] decs = WoodenLeft_data[a].Split(' ');

            GameObject woodenLeft_obj = Instantiate(WoodenLeft);

            woodenLeft_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            woodenLeft_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            woodenLeft_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// Prints a debug marker, then places one SpawnPoint copy per record from six numbers, position
    /// and Euler angles. Scale stays as the prefab's.
    /// </summary>
    void GenerateSpawnPoint(string[] SpawnPoint_data)
    {
        print("jknjiuninnnjnn --- --000000 - - > ");
        for (int a = 0; a < SpawnPoint_data.Length; a++)
        {
            string[] decs = SpawnPoint_data[a].Split(' ');

            GameObject SpawnPoint_obj = Instantiate(SpawnPoint);

            SpawnPoint_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            // The rotation sets the spawn point's facing. The record '0 1 0 0 180 0' places it 1
            // unit up and turned half round about y.
            SpawnPoint_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
        }
    }
    /// <summary>
    /// Prints a debug marker, then places one Bridge copy per record from six numbers. The prefab's
    /// scale is kept, so bridge length comes from the prefab, not from the file.
    /// </summary>
    void GenerateBridge(string[] Bridge_data)
    {
        print("jknjiuninnnjnn --- --000000 - - > ");
        for (int a = 0; a < Bridge_data.Length; a++)
        {
            string[] decs = Bridge_data[a].Split(' ');

            GameObject Bridge_obj = Instantiate(Bridge);

            Bridge_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            // Bridge records have no scale line, so numbers after the sixth are ignored.
            Bridge_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
        }
    }
    /// <summary>
    /// One CylinderWoodn2 copy per record, nine numbers each.
    /// </summary>
    void GenerateCylinderWoodn2(string[] CylinderWoodn2_data)
    {
        for (int a = 0; a < CylinderWoodn2_data.Length; a++)
        {
            string[] decs = CylinderWoodn2_data[a].Split(' ');

            GameObject CylinderWoodn2_obj = Instantiate(CylinderWoodn2);

            CylinderWoodn2_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            CylinderWoodn2_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            CylinderWoodn2_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One WoodenRoller copy per record. Scale along the roller's axis sets its length.
    /// </summary>
    void GenerateWoodenRoller(string[] WoodenRoller_data)
    {
        for (int a = 0; a < WoodenRoller_data.Length; a++)
        {
            string[] decs = WoodenRoller_data[a].Split(' ');

            GameObject WoodenRoller_obj = Instantiate(WoodenRoller);

            WoodenRoller_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            WoodenRoller_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            WoodenRoller_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One Khalibarrel copy per record, from the 'khaliBarrel' section, nine numbers each.
    /// </summary>
    void Generate_khaliBarrel(string[] khaliBarrel_data)
    {
        for (int a = 0; a < khaliBarrel_data.Length; a++)
        {
            string[] decs = khaliBarrel_data[a].Split(' ');

            GameObject khaliBarrel_obj = Instantiate(Khalibarrel);

            khaliBarrel_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            khaliBarrel_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            khaliBarrel_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// Places one Fire_Barrel_Right copy per record from six numbers. Scale is left as the
    /// prefab's.
    /// </summary>
    void Generate_Fire_Barrel_Right(string[] Fire_Barrel_data)
    {
        for (int a = 0; a < Fire_Barrel_data.Length; a++)
        {
            string[] decs = Fire_Barrel_data[a].Split(' ');

            GameObject Fire_Barrel_Right_obj = Instantiate(Fire_Barrel_Right);

            Fire_Barrel_Right_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            // Only position and rotation are applied, so every right-hand fire barrel is the
            // prefab's size.
            Fire_Barrel_Right_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
        }
    }
    /// <summary>
    /// Mirror of the right-hand method, using the Fire_Barrel_left prefab. It also reads six
    /// numbers and keeps the prefab's scale.
    /// </summary>
    void Generate_Fire_Barrel_Left(string[] Fire_Barrel_data)
    {
        for (int a = 0; a < Fire_Barrel_data.Length; a++)
        {
            string[] decs = Fire_Barrel_data[a].Split(' ');

            GameObject Fire_Barrel_Left_obj = Instantiate(Fire_Barrel_left);

            Fire_Barrel_Left_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            // As with the right-hand barrel, tokens past index 5 are not read.
            Fire_Barrel_Left_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>
    /// One Cube_1 copy per record, from the 'Cube1' section. The header has no underscore, unlike
    /// the prefab field.
    /// </summary>
    void Generate_Cube_1(string[] Cube_data)
    {
        for (int a = 0; a < Cube_data.Length; a++)
        {
            string[] decs = Cube_data[a].Split(' ');

            GameObject Cube_1_obj = Instantiate(Cube_1);

            Cube_1_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Cube_1_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Cube_1_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
    /// <summary>
    /// One Cube_2 copy per record, from the 'Cube2' section. A record '0 0 0 0 0 0 4 1 4' makes a
    /// wide, flat block at the origin.
    /// </summary>
    void Generate_Cube_2(string[] Cube_data)
    {
        for (int a = 0; a < Cube_data.Length; a++)
        {
            string[] decs = Cube_data[a].Split(' ');

            GameObject Cube_2_obj = Instantiate(Cube_2);

            Cube_2_obj.transform.position = new Vector3(float.Parse(decs[0], CultureInfo.InvariantCulture), float.Parse(decs[1], CultureInfo.InvariantCulture), float.Parse(decs[2], CultureInfo.InvariantCulture));
            Cube_2_obj.transform.rotation = Quaternion.Euler(new Vector3(float.Parse(decs[3], CultureInfo.InvariantCulture), float.Parse(decs[4], CultureInfo.InvariantCulture), float.Parse(decs[5], CultureInfo.InvariantCulture)));
            Cube_2_obj.transform.localScale = new Vector3(float.Parse(decs[6], CultureInfo.InvariantCulture), float.Parse(decs[7], CultureInfo.InvariantCulture), float.Parse(decs[8], CultureInfo.InvariantCulture));
        }
    }
}
