using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A row of buttons.
/// </summary>
[GUIComponent("Toolbar", "Controls/Common", "A row of buttons.")]
public class GUIToolbar : GUIControl {
	
	/// <summary>
	/// The index of the selected tool.
	/// </summary>
	public int selected;
	
	/// <summary>
	/// The contents of each tool.
	/// </summary>
	public GUIContent[] contents;
	
	/// <summary>
	/// The style.
	/// </summary>
	public string style;
	
	/// <summary>
	/// Determines whether to use style.
	/// </summary>
	public bool useStyle;

	/// <summary>
	/// selected indexes into contents, so it must stay below contents.Length.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		selected = 0;
		// The toolbar splits the position's width evenly among these entries.
		contents = new GUIContent[]
			{
				new GUIContent("Item 0"),
				new GUIContent("Item 1"),
				new GUIContent("Item 3"),
			};
		style = "";
		useStyle = false;
	}

	protected override void OnComponentGUI ()
	{
		// The anchored rect is stored every frame.
		position = AnchorRect (position);
		if(useStyle)
		{
			// If no style with this name is in the skin, the default toolbar button style is used.
			GUIStyle s = GUI.skin.GetStyle(style);
			if(s != null)
			{
				selected = GUI.Toolbar(position, selected, contents, s);
				return;
			}
		}
		selected = GUI.Toolbar(position, selected, contents);
	}
}
