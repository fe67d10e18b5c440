using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A standard toggle.
/// </summary>
[GUIComponent("Toggle", "Controls/Common", "A standard toggle.")]
public class GUIToggle : GUIControl {
	
	/// <summary>
	/// Determines whether the toggle is on.
	/// </summary>
	public bool on;
	
	/// <summary>
	/// The label of the toggle.
	/// </summary>
	public GUIContent content;
	
	/// <summary>
	/// The style.
	/// </summary>
	public string style;
	
	/// <summary>
	/// Determines whether to use style.
	/// </summary>
	public bool useStyle;

	/// <summary>
	/// The toggle starts switched on.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		on = true;
		content = new GUIContent("Toggle");
		style = "";
		useStyle = false;
	}

	protected override void OnComponentGUI ()
	{
		// The anchored rect is stored every frame.
		position = AnchorRect (position);
		if(useStyle)
		{
			// If no style with this name is in the skin, the default toggle style is used.
			GUIStyle s = GUI.skin.GetStyle(style);
			if(s != null)
			{
				on = GUI.Toggle(position, on, content, s);
				return;
			}
		}
		on = GUI.Toggle(position, on, content);
	}
}
