/*
 * Each frame, sets this object's yaw to the toon's yaw minus 90, keeping X and Z. Also holds Cog
 * stats as public fields.
 */
using UnityEngine;

public class text_3d_Cog_TTC : MonoBehaviour
{
	public string cog_name;
	public string cog_family;
	public int cog_type;
	public int cog_level;
	public float hp;
	public int dmg_attack1;
	public int dmg_attack2;
	public int dmg_attack3;
	public int cog_serial_number;

	void Start ()
	{

	}

	void Update ()
	{
		// A toon yaw of 180 gives 90.
		float A = GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y - 90;

		Vector3 angle = transform.eulerAngles;
		angle.y = A;
		transform.eulerAngles = angle;
	}
}
