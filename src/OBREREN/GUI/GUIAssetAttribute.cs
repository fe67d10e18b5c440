using UnityEngine;

using System;

namespace OBREREN.GUI
{
	/// <summary>
	/// Marks a class that inherits from GUIAsset so that it shows up in the GUIAsset->Create menu.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=false)]
	public class GUIAssetAttribute : GUIBaseAttribute
	{
		/// <summary>
		/// The group of this GUIAsset.
		/// </summary>
		public string group;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OBREREN.GUI.GUIAssetAttribute"/> class.
		/// </summary>
		/// <param name="friendlyName">The friendly name.</param>
		/// <param name="group">The group.</param>
		/// <param name="description">The description of the component.</param>
		public GUIAssetAttribute(string friendlyName, string group, string description = "")
			: base(friendlyName, description)
		{
			// Stored separately from the base fields so that assets and components each carry
			// their own menu group.
			this.group = group;
		}
	}
}
