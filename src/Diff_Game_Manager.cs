using System;
using UnityEngine;
/// <summary>
/// Has no behaviour.
/// </summary>
[Serializable]
public class Diff_Game_Manager : MonoBehaviour
{
}
