using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A non-interactive label.
/// </summary>
[GUIComponent("Label", "Controls/Common", "A non-interactive label.")]
public class GUILabel : GUIControl {
	
	/// <summary>
	/// The label of this label.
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
	/// Labels use a smaller default size than the base control.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		content = new GUIContent("Label");
		position = new Rect(0, 0, 64, 21);
		style = "";
		useStyle = false;
	}

	protected override void OnComponentGUI ()
	{
		// The anchored rect is stored every frame.
		position = AnchorRect (position);
		if(useStyle)
		{
			// If no style with this name is in the skin, the default label style is used.
			GUIStyle s = GUI.skin.GetStyle(style);
			if(s != null)
			{
				GUI.Label (position, content, s);
				return;
			}
		}
		GUI.Label (position, content);
	}
}
