using UnityEngine;
using Jalrinor.Excel.Json;

/// <summary>
/// Dresses a boxer model from its boxer's looks: the skin texture comes from the Body look, and the
/// names of all the looks are kept for the parts the model wears.
/// </summary>
public class InitializerBoxer : MonoBehaviour
{
	public BoxerInfo boxerInfo;
	public string[] looks;
	
	public void Init (BoxerInfo boxerInfo)
	{
		this.boxerInfo = boxerInfo;
		Init();
	}
	
	public void Init ()
	{
		Boxer boxer = boxerInfo.boxer;
		looks = new string[] {boxer.Trunks, boxer.Shoes, boxer.Gloves, boxer.Body, boxer.Face, boxer.Hair,
			boxer.HairColor, boxer.Moustache, boxer.Beard, boxer.TattoBack, boxer.TattoFront, boxer.TattoShoulder};
		renderer.material.mainTexture = Resources.Load("Textures/Skin/" + boxer.Body) as Texture;
	}
}
