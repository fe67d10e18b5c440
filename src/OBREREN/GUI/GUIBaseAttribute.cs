using UnityEngine;

using System;

namespace OBREREN.GUI
{
	/// <summary>
	/// Base class for the GUIAsset and GUIComponent attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=false)]
	public class GUIBaseAttribute : Attribute
	{
		/// <summary>
		/// The friendly name.
		/// </summary>
		public string friendlyName;
		
		/// <summary>
		/// The description of this component.
		/// </summary>
		public string description;
		
		/// <summary>
		/// The type of this component.
		/// </summary>
		public Type type;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OBREREN.GUI.GUIBaseAttribute"/> class. This is a base
		/// class and should not be used.
		/// </summary>
		/// <param name="friendlyName">Friendly name.</param>
		/// <param name="description">The description of this GUIAsset.</param>
		public GUIBaseAttribute(string friendlyName, string description = "")
		{
			// The friendly name is what the create and add menus show instead of the class name.
			this.friendlyName = friendlyName;
			// Defaults to an empty string rather than null when no description is given.
			this.description = description;
		}

	}
}
