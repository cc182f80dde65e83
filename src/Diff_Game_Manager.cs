using System;
using UnityEngine;
/// <summary>
/// Has no behaviour; only the empty Main method exists.
/// </summary>
[Serializable]
public class Diff_Game_Manager : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
