using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// Draws an image.
/// </summary>
[GUIComponent("Draw Texture", "Controls/Common", "Draws an image.")]
public class GUIDrawTexture : GUIControl {
	
	/// <summary>
	/// The image to draw.
	/// </summary>
	public Texture image;
	
	/// <summary>
	/// The scaleMode.
	/// </summary>
	public ScaleMode scaleMode;
	
	/// <summary>
	/// Determines whether to use alpha blend.
	/// </summary>
	public bool alphaBlend;

	/// <summary>
	/// A square default suits images better than the base control's size.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		// With no image nothing is drawn, but the position is still anchored.
		image = null;
		position = new Rect(0, 0, 96, 96);
		scaleMode = ScaleMode.StretchToFill;
		alphaBlend = true;
	}

	protected override void OnComponentGUI ()
	{
		// The anchored rect is stored every frame.
		position = AnchorRect (position);
		// The Unity object truth test also skips textures that have been destroyed.
		if(image) GUI.DrawTexture (position, image, scaleMode, alphaBlend);
	}
}
