using System;

namespace UnityEngine.UI.ProceduralImage
{
	/// <summary>
	/// Gives a modifier the name it is shown under.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ModifierID : Attribute
	{
		private string name;

		public ModifierID(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
