/*
 * Switches this object's material to the Specular shader with a red specular colour at start.
 */
using System;
using UnityEngine;
[Serializable]
public class Diff_ChangeColor : MonoBehaviour
{
	public Color colorStart;
	public Color colorEnd;
	public Renderer rend;
	
	public virtual void Start()
	{
		Renderer rend = this.GetComponent<Renderer>();
		rend.material.shader = Shader.Find("Specular");
		rend.material.SetColor("_SpecColor", Color.red);
	}
	
	/// <summary>
	/// Inspector values replace these defaults when Unity deserializes the component.
	/// </summary>
	public Diff_ChangeColor()
	{
		this.colorStart = Color.red;
		this.colorEnd = Color.green;
	}
}
