/*
 * Each frame, turns this object to the yaw of the object named Toon_Prototype_1 minus 90 degrees,
 * keeping pitch and roll.
 */
using System;

[Serializable]
public class text_3d_general : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        float angle = UnityEngine.GameObject.Find("Toon_Prototype_1").transform.eulerAngles.y - 90;
        UnityEngine.Vector3 euler = transform.eulerAngles;
        euler.y = angle;
        transform.eulerAngles = euler;
    }
}
