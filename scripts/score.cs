/*
 * Keeps the jellybean count in one static int that any code can reach.
 */
using UnityEngine;

public class score : MonoBehaviour
{
	public static int Jellybeans;
}
