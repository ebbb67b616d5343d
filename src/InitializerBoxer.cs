using UnityEngine;
using Jalrinor.Excel.Json;

/// <summary>
/// Dresses a boxer model from its boxer's looks: the skin texture comes from the Body look.
/// </summary>
public class InitializerBoxer : MonoBehaviour
{
	public BoxerInfo boxerInfo;
	
	public void Init (BoxerInfo boxerInfo)
	{
		this.boxerInfo = boxerInfo;
		Init();
	}
	
	public void Init ()
	{
		Boxer boxer = boxerInfo.boxer;
		renderer.material.mainTexture = Resources.Load("Textures/Skin/" + boxer.Body) as Texture;
	}
}
