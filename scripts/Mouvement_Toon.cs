/*
 * Moves the player Toon with the arrow keys through its Rigidbody and sends it to other scenes
 * when it touches tagged doors, tunnels or the tramway. It also handles the Toon's encounters:
 * healing from "Heal Ice" pickups, opening a Toon HQ officer's challenge screen, and pulling up to
 * four Cogs into a fight. State is shared through PlayerPrefs rather than fields: "Combat",
 * "Cog_InFight", "peut bouger" and the laff keys are written here and read again in Update, and
 * other scripts can use them too. Start resets these keys for each scene and, in the building
 * rooms, holds the Toon still while a door entrance plays. Update then applies knockouts, the
 * fight freeze, movement and the automatic walks set by goto_bldg_elevator.
 */
using System;
using UnityEngine;

[Serializable]
public class Mouvement_Toon : MonoBehaviour
{
    /// <summary>
    /// Battle music object. Start looks it up and hides it only in TTC_Street_DD and the three
    /// building rooms, and OnTriggerEnter shows it when the first Cog starts a fight.
    /// </summary>
    private GameObject music;

    [NonSerialized]
    public static int Combat;

    /// <summary>
    /// Gate on Cog encounters. A touched Cog joins the fight only while this is 0, and while it is
    /// above 0 the next Cog is destroyed instead.
    /// </summary>
    public int chance_ofcoginc;

    /// <summary>
    /// Challenge screen. Start finds and hides it only in TTC_ToonHQ, and it is shown when an
    /// officer is touched.
    /// </summary>
    private GameObject Defi_screen;

    public Animator anim;

    /// <summary>
    /// Working copy of "Current Laff2". It is reloaded from the preference at each heal before
    /// being raised.
    /// </summary>
    [NonSerialized]
    public static int cur_hp;

    /// <summary>
    /// Walk mode read by Update. A value of 1 walks the Toon beside current_bldg's parent, 2 walks
    /// it to a fixed spot, and any other value does nothing.
    /// </summary>
    private int goto_bldg_elevator;

    private GameObject current_bldg;

    [NonSerialized]
    public static int defi1;

    /// <summary>
    /// Set to 1 when the first Cog starts a fight.
    /// </summary>
    public int fight_position_set;

    public float curr_rot;

    /// <summary>
    /// Maximum laff, read from "Maximum Laff2" in Start.
    /// </summary>
    [NonSerialized]
    public static int laff;

    [NonSerialized]
    public static int recompense_defi1;

    /// <summary>
    /// Result of the last tramway roll, 0 or 1.
    /// </summary>
    public int x;

    public virtual void Awake()
    {
        // Missing colour keys read as 0 from GetFloat, so a Toon with no saved colour gets a black
        // label.
        TextMesh textMesh = (TextMesh) GameObject.Find("Toon Description").GetComponent(typeof(TextMesh));
        textMesh.GetComponent<Renderer>().material.color = new Color(PlayerPrefs.GetFloat("Toon_Name_Color_R"), PlayerPrefs.GetFloat("Toon_Name_Color_G"), PlayerPrefs.GetFloat("Toon_Name_Color_B"));
        PlayerPrefs.Save();
        Application.targetFrameRate = 100;
        ((TextMesh) GameObject.Find("Toon Description").GetComponent(typeof(TextMesh))).text = PlayerPrefs.GetString("Toon Pseudo");
    }

    /// <summary>
    /// Because Start is a coroutine, Update and the physics callbacks keep running during its
    /// waits. That is why "peut bouger" is set to 0 first, so Update holds the Toon still while the
    /// door plays.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        PlayerPrefs.SetInt("Cog_InFight", 0);
        PlayerPrefs.SetInt("Combat", 0);
        PlayerPrefs.SetInt("peut bouger", 1);
        // GameObject.Find returns only active objects, so the screen has to be found here, before
        // it is hidden, for OnCollisionEnter to be able to show it later.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "TTC_ToonHQ")
        {
            Defi_screen = GameObject.Find("Défitoon Screen");
            Defi_screen.SetActive(false);
        }

        // This replaces the 0 written above with the static Combat value, so the fight state is
        // carried over from the previous scene.
        PlayerPrefs.SetInt("Combat", Combat);
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "TTC_Street_DD")
        {
            music = GameObject.Find("cog-battle");
            music.SetActive(false);
        }

        recompense_defi1 = PlayerPrefs.GetInt("Récompense1");
        laff = PlayerPrefs.GetInt("Maximum Laff2");
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "cog_bldg_penultimate_room")
        {
            music = GameObject.Find("Cog-battle-music");
            music.SetActive(false);
            // "Is_In_Bldg" records which building room is loaded: 1 here, 2 for the minesweeper
            // room, 3 for the last floor and 0 for any other scene.
            PlayerPrefs.SetInt("Is_In_Bldg", 1);
            PlayerPrefs.SetInt("peut bouger", 0);
            // The Toon idles for 2 s, the door opens, and after another 1.5 s movement is allowed
            // again.
            GetComponent<Animation>().Play("Idle");
            yield return new WaitForSeconds(2f);
            GameObject.Find("Cog_bldg_4room_floor").GetComponent<Animation>().Play("Elevator_Door_Penultimate_Room_Open");
            yield return new WaitForSeconds(1.5f);
            PlayerPrefs.SetInt("peut bouger", 1);
            // With speed -1, Animation runs the opening clip in reverse when it is played again.
            GameObject.Find("Cog_bldg_4room_floor").GetComponent<Animation>()["Elevator_Door_Penultimate_Room_Open"].speed = -1;
            GameObject.Find("Cog_bldg_4room_floor").GetComponent<Animation>().Play("Elevator_Door_Penultimate_Room_Open");
        }
        else
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "cog_bldg_minesweeper_room")
            {
                PlayerPrefs.SetInt("Is_In_Bldg", 2);
                music = GameObject.Find("Cog-battle-music");
                music.SetActive(false);
                PlayerPrefs.SetInt("peut bouger", 0);
                GetComponent<Animation>().Play("Idle");
                yield return new WaitForSeconds(2f);
                GameObject.Find("Cog_bldg_minesweeper_room").GetComponent<Animation>().Play("Elevator_Door_Minesweeper_Room_Open");
                yield return new WaitForSeconds(1.5f);
                PlayerPrefs.SetInt("peut bouger", 1);
                GameObject.Find("Cog_bldg_minesweeper_room").GetComponent<Animation>()["Elevator_Door_Minesweeper_Room_Open"].speed = -1;
                GameObject.Find("Cog_bldg_minesweeper_room").GetComponent<Animation>().Play("Elevator_Door_Minesweeper_Room_Open");
            }
            else
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "cog_bldg_last_floor")
                {
                    PlayerPrefs.SetInt("Is_In_Bldg", 3);
                    music = GameObject.Find("Cog-battle-music");
                    music.SetActive(false);
                    PlayerPrefs.SetInt("peut bouger", 0);
                    GetComponent<Animation>().Play("Idle");
                    yield return new WaitForSeconds(2f);
                    GameObject.Find("Cog_Bldg_Doors").GetComponent<Animation>().Play("Cog_Bldg_Door_Open");
                    yield return new WaitForSeconds(1.5f);
                    PlayerPrefs.SetInt("peut bouger", 1);
                    GameObject.Find("Cog_Bldg_Doors").GetComponent<Animation>()["Cog_Bldg_Door_Open"].speed = -1;
                    GameObject.Find("Cog_Bldg_Doors").GetComponent<Animation>().Play("Cog_Bldg_Door_Open");
                }
                else
                    PlayerPrefs.SetInt("Is_In_Bldg", 0);
    }

    /// <summary>
    /// Called on every physics step of contact, so a door is taken as soon as the Toon rests
    /// against it. A tag that matches none of the names below loads nothing.
    /// </summary>
    public virtual void OnCollisionStay(Collision col)
    {
        string doorTag = col.gameObject.tag;
        if (doorTag == "Porte Playground")
            UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Playground");
        else
            if (doorTag == "Porte Gag Shop")
                UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_GagShop");
            else
                if (doorTag == "Porte Toon HQ")
                    UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_ToonHQ");
                else
                    if (doorTag == "Porte Mairie")
                        UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Mairie");
                    else
                        if (doorTag == "Porte_Estate")
                            UnityEngine.SceneManagement.SceneManager.LoadScene("Toon_Estate");
                        else
                            if (doorTag == "Porte_House")
                                UnityEngine.SceneManagement.SceneManager.LoadScene("Toon_House");
                            else
                                if (doorTag == "Porte ttcdd_cup_sur_mesure")
                                    UnityEngine.SceneManagement.SceneManager.LoadScene("1) Cupcakes sur-mesure");
                                else
                                    if (doorTag == "Porte ttcdd_au_bon_farceur")
                                    {
                                        UnityEngine.SceneManagement.SceneManager.LoadScene("2) Au Bon Farceur");
                                    }
                                    else
                                        if (doorTag == "Tramway")
                                        {
                                            // The integer Range excludes its upper bound, so x is
                                            // 0 or 1 with even odds: 0 loads the ring game and 1
                                            // the maze game.
                                            x = UnityEngine.Random.Range(0, 2);
                                            if (x == 0)
                                                UnityEngine.SceneManagement.SceneManager.LoadScene("Tramway_RingGame");
                                            else
                                                UnityEngine.SceneManagement.SceneManager.LoadScene("Tramway_MazeGame");

                                        }
                                        else
                                            if (doorTag == "Tunnel Donald")
                                                UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Street_DD");
                                            else
                                                if (doorTag == "Tunnel Minnie")
                                                    UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Street_MM");
                                                else
                                                    if (doorTag == "Tunnel Daisy")
                                                        UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Street_DG");
    }

    public virtual System.Collections.IEnumerator OnCollisionEnter(Collision col)
    {
        // An officer of the Toon HQ whose generator is enabled offers its four challenges; the
        // Toon is held and the officers are silent until the screen is cancelled.
        defitoon_generator_TTC officer = col.gameObject.GetComponent<defitoon_generator_TTC>();
        if (officer && officer.enabled)
        {
            // A name such as "Toon_HQ_Officer_3" stores 3. int.Parse throws if what remains after
            // removing the prefix is not a number.
            PlayerPrefs.SetInt("Officier", int.Parse(col.gameObject.name.Replace("Toon_HQ_Officer_", "")));
            Defi_screen.SetActive(true);
            officer.defi_instantiation();
            PlayerPrefs.SetInt("peut bouger", 0);
            // Disabling all four generators stops later collisions with any officer from reopening
            // the screen. This needs objects named Toon_HQ_Officer_1 to Toon_HQ_Officer_4 to
            // exist.
            for (int i = 1; i <= 4; i++)
                GameObject.Find("Toon_HQ_Officer_" + i).GetComponent<defitoon_generator_TTC>().enabled = false;
        }

        // When a moving Toon bumps Decor with the gate at 0 or below, chance_ofcoginc is raised to
        // 500 and held there for 505 s (5 + 500), then set back to 0. A Cog touched in that window
        // takes the last branch of OnTriggerEnter, which destroys it and resets the gate early.
        if (col.gameObject.tag == "Decor" && chance_ofcoginc <= 0 && anim.GetFloat("Speed") != 0)
        {
            Debug.Log("1");
            chance_ofcoginc = 500;
            yield return new WaitForSeconds(5f + chance_ofcoginc);
            chance_ofcoginc = 0;
        }
        Debug.Log("2");
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        int laffBefore;
        if (col.gameObject.tag == "Heal Ice")
        {
            cur_hp = PlayerPrefs.GetInt("Current Laff2");
            // The heal happens only below the maximum. At or above it, the ice is neither used nor
            // destroyed.
            if (cur_hp < PlayerPrefs.GetInt("Maximum Laff2"))
            {
                PlayerPrefs.SetInt("heal_spawn", 1);
                laffBefore = cur_hp;
                // The heal is 3 but never passes the maximum. With a maximum of 15, laff 14
                // becomes 15, 13 becomes 15 and 10 becomes 13.
                if (laffBefore == PlayerPrefs.GetInt("Maximum Laff2") - 1)
                {
                    cur_hp++;
                    PlayerPrefs.SetInt("Current Laff2", cur_hp);
                    UnityEngine.Object.Destroy(col.gameObject);
                }
                else
                    if (laffBefore == PlayerPrefs.GetInt("Maximum Laff2") - 2)
                    {
                        cur_hp += 2;
                        PlayerPrefs.SetInt("Current Laff2", cur_hp);
                        UnityEngine.Object.Destroy(col.gameObject);
                    }
                    else
                    {
                        cur_hp += 3;
                        PlayerPrefs.SetInt("Current Laff2", cur_hp);
                        UnityEngine.Object.Destroy(col.gameObject); // Permet de détruire l'objet utilisé dans le jeu
                    }

                PlayerPrefs.Save();
            }
        }

        // cogCount keeps this 0 unless the first branch runs, and the last branch depends on that.
        int cogCount = 0;
        // A Cog joins only when fewer than four are already fighting and the gate is 0.
        if (col.gameObject.tag == "Cog" && PlayerPrefs.GetInt("Cog_InFight") < 4 && chance_ofcoginc == 0)
        {
            cogCount = PlayerPrefs.GetInt("Cog_InFight");
            cogCount++;
            PlayerPrefs.SetInt("Cog_InFight", cogCount);
            // The gate is re-rolled from the new count. After the first Cog, Range(0, 2) gives 0
            // or 1; after the third, Range(0, 6) gives 0 to 5. Any result above 0 makes the next
            // Cog be destroyed instead of joining.
            chance_ofcoginc = UnityEngine.Random.Range(0, 2 * cogCount);
            // The newest Cog is tagged by its place in the fight. Unity throws when an undefined
            // tag is assigned, so "Active Cog2" to "Active Cog4" must exist as tags.
            col.gameObject.tag = "Active Cog" + PlayerPrefs.GetInt("Cog_InFight");
            int cogsInFight = PlayerPrefs.GetInt("Cog_InFight");
            if (cogsInFight == 1)
            {
                // The first Cog starts the fight; the other scripts find it as "Active Cog".
                col.gameObject.tag = "Active Cog";
                PlayerPrefs.SetInt("Combat", 1);
                fight_position_set = 1;
                music.SetActive(true);
            }
            else
            if (cogsInFight == 2)
            {
                // Each arrival re-spaces the whole line with mirrored z offsets and yaws. Only the
                // newest Cog is idled here, because Update keeps "Active Cog" idle during a fight.
                PlaceCog("Active Cog", -10f, 25);
                PlaceCog("Active Cog2", 10f, -25);
                SetCogIdle("Active Cog2");
            }
            else
                if (cogsInFight == 3)
                {
                    PlaceCog("Active Cog", -10f, 50);
                    PlaceCog("Active Cog2", 0f, 0);
                    PlaceCog("Active Cog3", 10f, -50);
                    SetCogIdle("Active Cog3");
                }
                else
                    if (cogsInFight == 4)
                    {
                        PlaceCog("Active Cog", -20f, 75);
                        PlaceCog("Active Cog2", -10f, 25);
                        PlaceCog("Active Cog3", 10f, -25);
                        PlaceCog("Active Cog4", 20f, -75);
                        SetCogIdle("Active Cog4");
                    }
        }
        else
            if (col.gameObject.tag == "Cog" && PlayerPrefs.GetInt("Cog_InFight") == 4)
            {
                // A Cog arriving while four are already fighting is removed.
                UnityEngine.Object.Destroy(col.gameObject);
            }

            else
                if (col.gameObject.tag == "Cog" && chance_ofcoginc > 0)
                {
                    // cogCount is still 0 here, so Range(0, 0) returns 0 and the gate reopens for
                    // the following Cog.
                    chance_ofcoginc = UnityEngine.Random.Range(0, 2 * cogCount);
                    UnityEngine.Object.Destroy(col.gameObject);
                }
    }

    /// <summary>
    /// Puts a fighting Cog in its slot: it sets the yaw, places the Cog 150 units past the Toon on
    /// x and offsets it from the Toon's z, keeping its own y. With the Toon at (100, y, 40) and an
    /// offset of -25, the Cog goes to (250, y, 15). A Cog carrying cogTag must exist.
    /// </summary>
    private void PlaceCog(string cogTag, float yAngle, float zOffset)
    {
        Transform cog = GameObject.FindWithTag(cogTag).transform;
        cog.eulerAngles = new Vector3(0f, yAngle, 0f);
        Vector3 cogPosition = cog.position;
        cogPosition.x = transform.position.x + 150;
        cogPosition.z = transform.position.z + zOffset;
        cog.position = cogPosition;
    }

    /// <summary>
    /// Replaces the walk clip with an idle clip. Any Cog not named "Flunky(Clone)" is treated as a
    /// Bottom Feeder.
    /// </summary>
    private static void SetCogIdle(string cogTag)
    {
        GameObject cog = GameObject.FindWithTag(cogTag);
        if (cog.name == "Flunky(Clone)")
        {
            cog.GetComponent<Animation>().Stop("Flunky_Walk");
            cog.GetComponent<Animation>().Play("Idle_Flunky_001");
        }
        else
        {
            cog.GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
            cog.GetComponent<Animation>().Play("Idle_Bottom_Feeder");
        }
    }

    public virtual void Update()
    {
        Vector3 forwardVelocity;
        Vector3 backwardVelocity;
        Vector3 turnRightVelocity;
        Vector3 turnLeftVelocity;
        Vector3 idleVelocity;
        // On knockout, the fight is cleared and laff is set to 1. LoadScene finishes the switch
        // later, so the write that follows it still runs in this scene.
        if (PlayerPrefs.GetInt("Current Laff2") <= 0)
        {
            PlayerPrefs.SetInt("Combat", 0);
            UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Playground");
            PlayerPrefs.SetInt("Current Laff2", 1);
        }

        if (PlayerPrefs.GetInt("Combat") == 1 || PlayerPrefs.GetInt("Combat") == 2)
        {
            // During a fight, every rotation is frozen and the first Cog is put back into idle
            // each frame. This requires an object tagged "Active Cog".
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            if (GameObject.FindWithTag("Active Cog").name == "Flunky(Clone)")
            {
                GameObject.FindWithTag("Active Cog").GetComponent<Animation>().Stop("Flunky_Walk");
                GameObject.FindGameObjectWithTag("Active Cog").GetComponent<Animation>().Play("Idle_Flunky_001");
            }
            else
            {
                GameObject.FindWithTag("Active Cog").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
                GameObject.FindGameObjectWithTag("Active Cog").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
            }
        }

        // While "peut bouger" is 0 (door entrance, challenge screen), the Rigidbody is stopped
        // every frame, so keys have no effect.
        if (PlayerPrefs.GetInt("peut bouger") == 0)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
        }
        else
        {
            if (Input.GetKey(KeyCode.UpArrow))
            {
                GetComponent<Animation>().Play("Run");
                // Forward is -transform.right at 150 units per second, and backward is
                // +transform.right at 70. Each frame, 9.81 is taken off the current vertical
                // speed, so the fall keeps speeding up while a key is held.
                forwardVelocity = -transform.right * 150;
                forwardVelocity.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
                GetComponent<Rigidbody>().velocity = forwardVelocity;
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
            }

            // The Down key does not change the animation. Because it is checked after Up, holding
            // both keys leaves the backward velocity in place.
            if (Input.GetKey(KeyCode.DownArrow))
            {
                backwardVelocity = transform.right * 70;
                backwardVelocity.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
                GetComponent<Rigidbody>().velocity = backwardVelocity;
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
            }

            if (Input.GetKey(KeyCode.RightArrow))
            {
                // Turning frees Y rotation and spins at 1.5 rad/s. Left is checked after Right, so
                // holding both keys turns left.
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 1.5f, 0f);
                // Turning in place keeps only the vertical speed.
                if (!Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
                {
                    turnRightVelocity = -transform.right * 0;
                    turnRightVelocity.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
                    GetComponent<Rigidbody>().velocity = turnRightVelocity;
                }
            }

            if (Input.GetKey(KeyCode.LeftArrow))
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, -1.5f, 0f);
                if (!Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
                {
                    turnLeftVelocity = -transform.right * 0;
                    turnLeftVelocity.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
                    GetComponent<Rigidbody>().velocity = turnLeftVelocity;
                }
            }

            // With no key held at all, the Toon stops, idles and locks Y rotation again, undoing
            // what the turn keys freed. Holding any other key skips this, so the last velocity
            // carries on.
            if (!Input.anyKey)
            {
                idleVelocity = -transform.right * 0;
                idleVelocity.y = GetComponent<Rigidbody>().velocity.y - 9.81f;
                GetComponent<Rigidbody>().velocity = idleVelocity;
                GetComponent<Animation>().Stop("Run");
                GetComponent<Animation>().Play("Idle");
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            }
        }

        float elevatorStep;
        if (goto_bldg_elevator == 1)
        {
            // The Toon moves at 75 units per second toward a point 110 units along -x from the
            // building's parent. MoveTowards lands exactly on the target, so the test below is met
            // on arrival, and the facing is then reapplied every frame.
            elevatorStep = 75 * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(current_bldg.transform.parent.position.x - 110, transform.position.y, current_bldg.transform.parent.position.z), elevatorStep);
            if (transform.position == new Vector3(current_bldg.transform.parent.position.x - 110, transform.position.y, current_bldg.transform.parent.position.z))
            {
                GetComponent<Animation>().Stop("Run");
                GetComponent<Animation>().Play("Idle");
                transform.rotation = Quaternion.Euler(0, current_bldg.transform.parent.eulerAngles.y, 0f);
                // The label's rotation is recomputed from the Toon's new yaw so that it follows
                // the turn.
                GameObject.Find("Toon Description").transform.rotation = Quaternion.Euler(180, transform.eulerAngles.y - 90, 180f);
            }
        }

        float exitStep;
        if (goto_bldg_elevator == 2)
        {
            exitStep = 75 * Time.deltaTime;
            // The same walk, but toward a fixed spot, turning the Toon to yaw 0 on arrival.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(180, transform.position.y, 1665.8f), exitStep);
            if (transform.position == new Vector3(180, transform.position.y, 1665.8f))
            {
                GetComponent<Animation>().Stop("Run");
                GetComponent<Animation>().Play("Idle");
                transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                GameObject.Find("Toon Description").transform.rotation = Quaternion.Euler(180, transform.eulerAngles.y - 90, 180f);
            }
        }
    }
}
