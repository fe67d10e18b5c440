using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A single-line text field.
/// </summary>
[GUIComponent("Text Field", "Controls/Common", "A single-line text field.")]
public class GUITextField : GUIControl {
	
	/// <summary>
	/// The text.
	/// </summary>
	public string text;
	
	/// <summary>
	/// Determines whether use use max length.
	/// </summary>
	public bool useMaxLength;
	
	/// <summary>
	/// The max length of the text.
	/// </summary>
	public int maxLength;

	/// <summary>
	/// The maximum length only takes effect when useMaxLength is true.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		position = new Rect(0, 0, 128, 21);
		text = "";
		maxLength = 32;
		useMaxLength = false;
	}

	protected override void OnComponentGUI ()
	{
		// The anchored rect is stored every frame.
		position = AnchorRect (position);
		// The maximum length limits what can be typed, but existing text longer than it is not
		// cut.
		if(useMaxLength) text = GUI.TextField (position, text, maxLength);
		else text = GUI.TextField (position, text);
	}
}
