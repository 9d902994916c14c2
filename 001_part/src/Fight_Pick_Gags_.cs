using UnityEngine;

public partial class Fight_Pick_Gags : MonoBehaviour
{
}
