/*
 * Spawns one Glace copy at this pose on start, then spawns another after a countdown each time the
 * heal_spawn preference is 1.
 */
using UnityEngine;


public class TTC_Glace : MonoBehaviour
{
    int position;
    public GameObject Glace ;
    int spawn;
    float minuteur = 2;
    // Use this for initialization
    void Start ()
    {
        Instantiate(Glace, transform.position, transform.rotation);
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(PlayerPrefs.GetInt("heal_spawn") == 1)
        {
            minuteur -= Time.deltaTime;
            if(minuteur < 0)
            {
                Instantiate(Glace, transform.position, transform.rotation);

                // The int Random.Range gives a wait of 2, 3 or 4 seconds; clearing heal_spawn
                // pauses spawning until it is set again.
                minuteur = Random.Range(2, 5);
                PlayerPrefs.SetInt("heal_spawn", 0);
            }
        }
	}
}
