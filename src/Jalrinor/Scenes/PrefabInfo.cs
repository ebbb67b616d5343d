namespace Jalrinor.Scenes
{
	/// <summary>
	/// A prefab to load: its resource path, the name its copy takes and the object it goes under.
	/// </summary>
	public class PrefabInfo
	{
		public enum MergeType
		{
			SINGLETRANSFORM
		}

		public string name;
		public string path;
		public string parentName;
		public MergeType mergeType;
	}
}
