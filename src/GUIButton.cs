using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A standard button.
/// </summary>
[GUIComponent("Button", "Controls/Common", "A standard button.")]
public class GUIButton : GUIControl {
	
	/// <summary>
	/// Determines whether the button is currently pressed.
	/// </summary>
	public bool pressed;
	
	/// <summary>
	/// The label of the button.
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
	/// The base class's 128 by 21 position is kept.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		pressed = false;
		content = new GUIContent("Button");
		style = "";
		useStyle = false;
	}

	protected override void OnComponentGUI ()
	{
		position = AnchorRect (position);
		if(useStyle)
		{
			// The style name is converted to a GUIStyle through Unity's implicit string
			// conversion, which looks the name up in the current skin.
			GUIStyle s = style;
			if(s != null)
			{
				// pressed is true only on the frame the click is released.
				pressed = GUI.Button (position, content, s);
				return;
			}
		}
		pressed = GUI.Button (position, content);
	}
}
