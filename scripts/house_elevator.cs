/*
 * Runs a house elevator while this object touches a collider tagged House_Elevator. Each frame,
 * the height of Cube_003 gives a floor. Coroutines raise a per-floor flag two seconds after
 * arrival. Cube_003 and the toon rise or sink together by 0.5 units per frame. Also refreshes the
 * defeated-Cog counter text every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class house_elevator : MonoBehaviour
{
    /// <summary>
    /// Set to 1 while contact with a House_Elevator collider lasts and to 0 when it ends; Update
    /// moves nothing unless it is 1.
    /// </summary>
    public int elevator_go;
    /// <summary>
    /// Derived from Cube_003's height: -1 below 4, 0 from 4 up to 220, 1 from 220 up to 420, 2 at
    /// 420 and above.
    /// </summary>
    public int elevator_floor;
    /// <summary>
    /// These flags become 1 only after the two-second wait; until a floor's flag is 1, the cube
    /// holds still at that floor.
    /// </summary>
    public int elevator_bott;
    public int elevator_midd;
    public int elevator_topp;
    // Use this for initialization
    void Start ()
    {
        elevator_floor = 0;
    }

    void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag == "House_Elevator")
            elevator_go = 1;
    }

    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "House_Elevator")
            elevator_go = 0;
    }

    public IEnumerator elevator_bottom()
    {
        yield return new WaitForSeconds(2);
        elevator_bott = 1;      
    }

    public IEnumerator elevator_mid()
    {
        yield return new WaitForSeconds(2);
        elevator_midd = 1;
    }

    /// <summary>
    /// Besides marking the top, clears the bottom flag, so the descent pauses again once the height
    /// drops into floor 0.
    /// </summary>
    public IEnumerator elevator_top()
    {
        yield return new WaitForSeconds(2);
        elevator_topp = 1;
        elevator_bott = 0;
    }

    // Update is called once per frame
    void Update ()
    {
        // Runs even when the elevator is idle.
        GameObject.Find("NB_Cog").GetComponent<TextMesh>().text = (PlayerPrefs.GetInt("Nombre de Cogs battus")).ToString();

        if (elevator_go == 1)
        {
            // For y = 300: at least 4 and 220 but below 420, so floor 1.
            if (GameObject.Find("Cube_003").transform.position.y >= 4)
            {
                if (GameObject.Find("Cube_003").transform.position.y >= 220)
                {
                    if (GameObject.Find("Cube_003").transform.position.y >= 420)
                    {
                        if (GameObject.Find("Cube_003").transform.position.y >= 420)
                        {
                            elevator_floor = 2;
                        }
                    }
                    else
                    {
                        elevator_floor = 1;
                    }
                }
                else
                {
                    elevator_floor = 0;
                }
            }
            else
            {
                elevator_floor = -1;
            }
            


            // Only the first matching branch runs. While a floor's flag is still 0, this branch
            // wins on every frame of the wait and starts one more coroutine each time.
            if (elevator_floor == 0 && elevator_bott != 1)
            {
                StartCoroutine(elevator_bottom());
            }

            else if (elevator_floor == 1 && elevator_midd != 1)
            {
                StartCoroutine(elevator_mid());
            }

            else if (elevator_floor == 2 && elevator_topp != 1)
            {
                StartCoroutine(elevator_top());
            }

            else if (elevator_floor == -1 && elevator_topp == 1)
            {
                // Below the bottom after a top visit: clears all flags so the next frames move up
                // again. This coroutine sets the bottom flag two seconds later.
                StartCoroutine(elevator_bottom());
                elevator_bott = 0;
                elevator_midd = 0;
                elevator_topp = 0;
            }

            else if (elevator_topp == 1)
            {
                // Once the top flag is set, the cube and toon sink 0.5 units per frame, so speed
                // follows the frame rate.
                Vector3 cube_position = GameObject.Find("Cube_003").transform.position;
                cube_position.y = GameObject.Find("Cube_003").transform.position.y - 0.5f;
                GameObject.Find("Cube_003").transform.position = cube_position;
                Vector3 toon_position = GameObject.Find("Toon_Prototype_1").transform.position;
                toon_position.y = GameObject.Find("Toon_Prototype_1").transform.position.y - 0.5f;
                GameObject.Find("Toon_Prototype_1").transform.position = toon_position;
            }

            else
            {
                // Otherwise both rise by 0.5 units per frame, carrying the toon with the cube.
                Vector3 cube_position = GameObject.Find("Cube_003").transform.position;
                cube_position.y = GameObject.Find("Cube_003").transform.position.y + 0.5f;
                GameObject.Find("Cube_003").transform.position = cube_position;
                Vector3 toon_position = GameObject.Find("Toon_Prototype_1").transform.position;
                toon_position.y = GameObject.Find("Toon_Prototype_1").transform.position.y + 0.5f;
                GameObject.Find("Toon_Prototype_1").transform.position = toon_position;
            }
        }
    }
}
