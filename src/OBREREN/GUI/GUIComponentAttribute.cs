using UnityEngine;

using System;

namespace OBREREN.GUI
{
	/// <summary>
	/// Marks a component in GUIAssets to be found by the Add Component menu.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=false)]
	public class GUIComponentAttribute : GUIBaseAttribute
	{
		/// <summary>
		/// The group of the component.
		/// </summary>
		public string group;
		
		/// <summary>
		/// Determines whether the component is editor only. This is not
		/// currently used at runtime and is only for editor plugins.
		/// </summary>
		public bool IsEditorOnly = false;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OBREREN.GUI.GUIComponentAttribute"/> class.
		/// </summary>
		/// <param name="friendlyName">Friendly name.</param>
		/// <param name="group">Group.</param>
		/// <param name="description">The description of this component.</param>
		public GUIComponentAttribute(string friendlyName, string group, string description = "")
			: base(friendlyName, description)
		{
			// The group decides which submenu of the Add Component menu lists this component, for
			// example "Controls/Common".
			this.group = group;
		}
	}
	
}
