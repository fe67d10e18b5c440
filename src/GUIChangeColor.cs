using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// Changes the GUI color for the next controls in the GUIAsset.
/// </summary>
[GUIComponent("Change Color", "Components", "Changes the GUI color for the next controls in the GUIAsset.")]
public class GUIChangeColor : GUIComponent {

	/// <summary>
	/// The color to change to.
	/// </summary>
	public Color color;

	/// <summary>
	/// White leaves the texture and text colours unchanged.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		color = Color.white;
	}
	
	/// <summary>
	/// GUI.color is left set, so it tints every component drawn after this one until another change
	/// resets it.
	/// </summary>
	protected override void OnComponentGUI ()
	{
		GUI.color = color;
	}
}
