using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A non-interactive box.
/// </summary>
[GUIComponent("Box", "Controls/Common", "A non-interactive box.")]
public class GUIBox : GUIControl {
	
	/// <summary>
	/// The label of the box.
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
	/// The box uses a smaller default size than the 128 by 21 set in the base class.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		content = new GUIContent("Box");
		position = new Rect(0, 0, 64, 21);
		style = "";
		useStyle = false;
	}

	protected override void OnComponentGUI ()
	{
		// Anchoring is applied every frame and stored, so the control tracks its asset's size.
		position = AnchorRect (position);
		if(useStyle)
		{
			// The style is looked up by name in the current skin each frame.
			GUIStyle s = GUI.skin.GetStyle(style);
			if(s != null)
			{
				GUI.Box (position, content, s);
				return;
			}
		}
		// If useStyle is off or no style is found, the skin's default box style is used.
		GUI.Box (position, content);
	}
}
