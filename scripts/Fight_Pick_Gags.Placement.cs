/*
 * Every frame, this reads the saved fight state from PlayerPrefs and snaps the enemies tagged
 * "Active Cog" through "Active Cog4" into a formation around the object named Toon_Prototype_1.
 * The count in "Cog_InFight" sets the formation size, and "Is_In_Bldg" picks the layout: offsets
 * from the character's position (0), diagonal offsets chosen by the character's yaw (1), fixed
 * world coordinates that also move the character when "Declenche_Mine_CB" is 1 (2), or two fixed
 * spots for one enemy (3). Layouts 0 and 1 wait until the character's Mouvement_Toon reports
 * fight_position_set as 1. Four small helpers change one axis of a position or rotation by copying
 * the struct, editing it and writing it back.
 */
using System;
using UnityEngine;

public partial class Fight_Pick_Gags : MonoBehaviour
{
    /// <summary>
    /// Unity calls Update once per frame, so the placement is applied again on every frame, and any
    /// other movement of these objects is overwritten while the fight state holds. The count is
    /// tested with separate if statements, so at most one of the four blocks runs. A count above 4
    /// passes the outer test but matches no block and changes nothing.
    /// </summary>
    public virtual void Update()
    {
        // cur_laff is refreshed from the saved "Current Laff2" value on every frame, whether or
        // not a fight is running.
        cur_laff = PlayerPrefs.GetInt("Current Laff2");

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so with no stored count
        // nothing below runs.
        if(PlayerPrefs.GetInt("Cog_InFight") >= 1)
        {
            // The count is read once into cog_count, while Is_In_Bldg and the character's flag are
            // read again in each test below.
            int cog_count = PlayerPrefs.GetInt("Cog_InFight");

            if(cog_count == 1)
            {
                // Layout 0 puts the enemy 150 units lower on x than the character, at the same z,
                // turned to yaw 180. Only x and z are set, so the enemy keeps its own height.
                // Example: a character at (500, 10, 200) puts the enemy at (350, its own y, 200).
                if(PlayerPrefs.GetInt("Is_In_Bldg") == 0 && GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set == 1)
                {
                    SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z);
                    GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, 180, 0);
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 1 && GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set == 1)
                {
                    // The yaw is cut to an int, and Unity reports eulerAngles.y between 0 and 360.
                    // Only four 11-degree bands, around 45, 135, 225 and 315, move the enemy.
                    // Example: 44.9 becomes 44 and matches the first band. 51.2 becomes 51 and
                    // matches none, so the enemy is turned but stays where it was.
                    int y = (int)GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y;

                    // The enemy faces away from the character's heading by 180 degrees: a
                    // character yaw of 45 gives the enemy 225.
                    GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, y + 180, 0);

                    if(y >= 40 && y <= 50)
                    {
                        // Each band puts the enemy 100 units off on both x and z, a diagonal about
                        // 141 units from the character. The signs of the two offsets turn with the
                        // band.
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 100);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 100);
                    }
                    else if(y >= 130 && y <= 140)
                    {
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x + 100);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 100);
                    }
                    else if(y >= 220 && y <= 230)
                    {
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x + 100);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 100);
                    }
                    else if(y >= 310 && y <= 320)
                    {
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 100);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 100);
                    }
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 2)
                {
                    // Layout 2 does not check fight_position_set, unlike layouts 0 and 1.
                    if(PlayerPrefs.GetInt("Declenche_Mine_CB") == 1)
                    {
                        // This sets the chance_ofcoginc field on the character's Mouvement_Toon to
                        // 0 on every frame this branch runs.
                        GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().chance_ofcoginc = 0;

                        // The enemy's z is read from the character before the character is moved
                        // below, so the enemy lines up with where the character stood when the
                        // fight began. Swapping the two steps would place it at the fixed z of
                        // 1665.8 instead.
                        GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z);
                        SetEulerY(GameObject.FindWithTag("Active Cog").transform, 0);

                        SetRotationY(GameObject.Find("Toon_Prototype_1").transform, 180);
                        // On later frames, while Declenche_Mine_CB stays 1, the character already
                        // stands at z 1665.8, so the enemy's z reads 1665.8 as well.
                        GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-450, 158, 1665.8f);
                    }
                    else
                    {
                        // Without the mine flag the character stays where it is. The enemy goes to
                        // a fixed x of -300 and height 168 at the character's current z, with yaw
                        // 0.
                        GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-300, 168, GameObject.Find("Toon_Prototype_1").transform.position.z);
                        SetEulerY(GameObject.FindWithTag("Active Cog").transform, 0);
                    }
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 3)
                {
                    // Layout 3 ignores the character's flag and its current position. Both objects
                    // go to fixed spots 100 apart on x at z 1665.8, with yaws 0 and 180.
                    SetEulerY(GameObject.Find("Toon_Prototype_1").transform, 0);
                    GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-830, 166, 1665.8f);

                    GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-930, 166, 1665.8f);
                    SetEulerY(GameObject.FindWithTag("Active Cog").transform, 180);
                }
            }

            if(cog_count == 2)
            {
                if(PlayerPrefs.GetInt("Is_In_Bldg") == 0 && GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set == 1)
                {
                    // In layout 0 the pair stands 150 back on x and 50 apart on z (character z -25
                    // and +25). Their yaws of 170 and 190 sit 10 degrees either side of the single
                    // enemy's 180.
                    GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, 170, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 25);

                    GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 190, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 25);
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 1 && GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set == 1)
                {
                    // The yaw bands work as in the single-enemy case: outside them the two enemies
                    // are turned but not moved.
                    int y = (int)GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y;

                    // The yaws y - 190 and y + 190 differ by 380, which is 20 degrees, and are
                    // centred on y + 180, the single enemy's heading. Example: a character yaw of
                    // 45 gives -145, the same heading as 215, and 235.
                    GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y - 190, 0);
                    GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y + 190, 0);

                    if(y >= 40 && y <= 50)
                    {
                        // The 111 and 82 offsets swap between the two enemies, which mirrors them
                        // across the band's diagonal. Each stays about 138 units from the
                        // character, the square root of 111² + 82², close to the single enemy's
                        // 141. Example at yaw 45 with the character at x 0, z 0: the enemies go to
                        // (-111, 82) and (-82, 111).
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 111);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 82);

                        SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 82);
                        SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 111);
                    }
                    else if(y >= 130 && y <= 140)
                    {
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x + 82);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 111);

                        SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x + 111);
                        SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 82);
                    }
                    else if(y >= 220 && y <= 230)
                    {
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x + 111);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 82);

                        SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x + 82);
                        SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 111);
                    }
                    else if(y >= 310 && y <= 320)
                    {
                        SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 82);
                        SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 111);

                        SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 111);
                        SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 82);
                    }
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 2)
                {
                    if(PlayerPrefs.GetInt("Declenche_Mine_CB") == 1)
                    {
                        GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().chance_ofcoginc = 0;

                        // The enemy's z is taken from the character before it is moved below, as
                        // in the single-enemy case. The +25 and -25 offsets give the two enemies a
                        // 50-unit gap centred on the character's old z.
                        GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z + 25);
                        // The yaws -10 and 10 sit either side of 0, the yaw the single enemy gets
                        // in this layout.
                        SetEulerY(GameObject.FindWithTag("Active Cog").transform, -10);

                        GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z - 25);
                        SetEulerY(GameObject.FindWithTag("Active Cog2").transform, 10);

                        SetRotationY(GameObject.Find("Toon_Prototype_1").transform, 180);
                        GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-450, 158, 1665.8f);
                    }
                    else
                    {
                        // The character's z is cut to an int and tested against two ranges. A z
                        // outside both leaves every object where it is.
                        int z = (int)GameObject.Find("Toon_Prototype_1").transform.position.z;

                        if(z >= 1900 && z <= 2300)
                        {
                            // The character snaps to z 2045, facing yaw 180. The enemies go to x
                            // -300, 140 units from the character's x of -440, at 20 above and 25
                            // below that z.
                            GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-440, 157.5f, 2045);
                            SetEulerY(GameObject.Find("Toon_Prototype_1").transform, 180);

                            GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-300, 168, 2065);
                            GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(-300, 168, 2020);

                            SetEulerY(GameObject.FindWithTag("Active Cog").transform, -10);
                            SetEulerY(GameObject.FindWithTag("Active Cog2").transform, 10);
                        }
                        else if(z >= 900 && z <= 1400)
                        {
                            // This is the same formation anchored at z 1285, with enemies at 1305
                            // (+20) and 1260 (-25).
                            GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-440, 157.5f, 1285);
                            SetEulerY(GameObject.Find("Toon_Prototype_1").transform, 180);

                            GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-300, 168, 1305);
                            GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(-300, 168, 1260);

                            SetEulerY(GameObject.FindWithTag("Active Cog").transform, -10);
                            SetEulerY(GameObject.FindWithTag("Active Cog2").transform, 10);
                        }
                    }
                }

                // This test sits outside the Is_In_Bldg chain, so it runs on every frame with two
                // enemies, in any layout. An object tagged "Active Cog2" must then exist, because
                // FindWithTag returns null when none does and reading name on null throws. Unity
                // adds the "(Clone)" suffix to instantiated copies.
                if(GameObject.FindWithTag("Active Cog2").name == "Flunky(Clone)")
                {
                    // The walk clip is stopped and the idle clip played on every frame. Enemies
                    // with other names get no animation change here.
                    GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Stop("Flunky_Walk");
                    GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Play("Idle_Flunky_001");
                }
                else if(GameObject.FindWithTag("Active Cog2").name == "Volebas(Clone)")
                {
                    GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
                    GameObject.FindWithTag("Active Cog2").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
                }
            }

            if(cog_count == 3)
            {
                // In layout 0 the three enemies sit at z offsets -50, 0 and +50 and 150 back on x,
                // with yaws 170, 180 and 190.
                if(PlayerPrefs.GetInt("Is_In_Bldg") == 0 && GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set == 1)
                {
                    GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, 170, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 50);

                    GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 180, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z);

                    GameObject.FindWithTag("Active Cog3").transform.eulerAngles = new Vector3(0, 190, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog3").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog3").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 50);

                    // With three enemies, only the third gets the walk-to-idle switch, and only
                    // inside layout 0.
                    if(GameObject.FindWithTag("Active Cog3").name == "Flunky(Clone)")
                    {
                        GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Stop("Flunky_Walk");
                        GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Play("Idle_Flunky_001");
                    }
                    else if(GameObject.FindWithTag("Active Cog3").name == "Volebas(Clone)")
                    {
                        GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
                        GameObject.FindWithTag("Active Cog3").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
                    }
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 2)
                {
                    if(PlayerPrefs.GetInt("Declenche_Mine_CB") == 1)
                    {
                        GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().chance_ofcoginc = 0;

                        // The character's z is read here, before it is moved below. The three
                        // enemies sit at +50, 0 and -50 from that z.
                        GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z + 50);
                        SetEulerY(GameObject.FindWithTag("Active Cog").transform, -10);

                        GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z);
                        SetEulerY(GameObject.FindWithTag("Active Cog2").transform, 0);

                        GameObject.FindWithTag("Active Cog3").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z - 50);
                        SetEulerY(GameObject.FindWithTag("Active Cog3").transform, 10);

                        SetRotationY(GameObject.Find("Toon_Prototype_1").transform, 180);
                        GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-450, 158, 1665.8f);
                    }
                }
            }

            if(cog_count == 4)
            {
                if(PlayerPrefs.GetInt("Is_In_Bldg") == 0 && GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set == 1)
                {
                    // In layout 0 the four enemies sit at z offsets -75, -25, +25 and +75, 50
                    // apart, with yaws 160, 170, 190 and 200, so none takes 180.
                    GameObject.FindWithTag("Active Cog").transform.eulerAngles = new Vector3(0, 160, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 75);

                    GameObject.FindWithTag("Active Cog2").transform.eulerAngles = new Vector3(0, 170, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog2").transform, GameObject.Find("Toon_Prototype_1").transform.position.z - 25);

                    GameObject.FindWithTag("Active Cog3").transform.eulerAngles = new Vector3(0, 190, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog3").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog3").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 25);

                    GameObject.FindWithTag("Active Cog4").transform.eulerAngles = new Vector3(0, 200, 0);
                    SetPositionX(GameObject.FindWithTag("Active Cog4").transform, GameObject.Find("Toon_Prototype_1").transform.position.x - 150);
                    SetPositionZ(GameObject.FindWithTag("Active Cog4").transform, GameObject.Find("Toon_Prototype_1").transform.position.z + 75);

                    // With four enemies, only the fourth gets the walk-to-idle switch here.
                    if(GameObject.FindWithTag("Active Cog4").name == "Flunky(Clone)")
                    {
                        GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Stop("Flunky_Walk");
                        GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Play("Idle_Flunky_001");
                    }
                    else if(GameObject.FindWithTag("Active Cog4").name == "Volebas(Clone)")
                    {
                        GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Stop("Bottom_Feeder_Walk");
                        GameObject.FindWithTag("Active Cog4").GetComponent<Animation>().Play("Idle_Bottom_Feeder");
                    }
                }
                else if(PlayerPrefs.GetInt("Is_In_Bldg") == 2)
                {
                    if(PlayerPrefs.GetInt("Declenche_Mine_CB") == 1)
                    {
                        GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().chance_ofcoginc = 0;

                        // The character's z is read before it is moved below. The four enemies sit
                        // 50 apart, at +75, +25, -25 and -75, and their yaws fan from -15 to 15.
                        GameObject.FindWithTag("Active Cog").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z + 75);
                        SetEulerY(GameObject.FindWithTag("Active Cog").transform, -15);

                        GameObject.FindWithTag("Active Cog2").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z + 25);
                        SetEulerY(GameObject.FindWithTag("Active Cog2").transform, -5);

                        GameObject.FindWithTag("Active Cog3").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z - 25);
                        SetEulerY(GameObject.FindWithTag("Active Cog3").transform, 5);

                        GameObject.FindWithTag("Active Cog4").transform.position = new Vector3(-310, 168, GameObject.Find("Toon_Prototype_1").transform.position.z - 75);
                        SetEulerY(GameObject.FindWithTag("Active Cog4").transform, 15);

                        SetRotationY(GameObject.Find("Toon_Prototype_1").transform, 180);
                        GameObject.Find("Toon_Prototype_1").transform.position = new Vector3(-450, 158, 1665.8f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Transform.position returns a copy of the Vector3 struct, so one axis cannot be assigned in
    /// place. The helper edits the copy and writes it back, which keeps y and z as they were.
    /// </summary>
    private static void SetPositionX(Transform target, float x)
    {
        Vector3 position = target.position;
        position.x = x;
        target.position = position;
    }

    /// <summary>
    /// This uses the same copy, edit and assign steps for z, keeping x and y.
    /// </summary>
    private static void SetPositionZ(Transform target, float z)
    {
        Vector3 position = target.position;
        position.z = z;
        target.position = position;
    }

    /// <summary>
    /// This copies eulerAngles, replaces the yaw in degrees and assigns the result, keeping the x
    /// and z angles. Reading eulerAngles back later gives 0 to 360, so a yaw set to -10 reads back
    /// as 350.
    /// </summary>
    private static void SetEulerY(Transform target, float y)
    {
        Vector3 angles = target.eulerAngles;
        angles.y = y;
        target.eulerAngles = angles;
    }

    /// <summary>
    /// This copies the rotation quaternion, replaces its y component with the given value and
    /// assigns it back, keeping x, z and w. The value is used as a quaternion component, not as an
    /// angle in degrees.
    /// </summary>
    private static void SetRotationY(Transform target, float y)
    {
        Quaternion rotation = target.rotation;
        rotation.y = y;
        target.rotation = rotation;
    }
}
