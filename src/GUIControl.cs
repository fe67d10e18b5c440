/*
 * Gives GUIComponent a rectangle, an anchor mode and padding. Each subclass passes position
 * through AnchorRect at the start of OnComponentGUI and stores the result, so anchoring is
 * reapplied on every GUI pass. Sizes are measured against the owning GUIAsset's position, whose
 * group the control is drawn inside.
 */
using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A GUIComponent that has anchoring.
/// </summary>
public class GUIControl : GUIComponent, IAnchorable {
	public Rect position;
	public RectOffset anchorSpace;
	/// <summary>
	/// With the default None, AnchorRect returns the rect unchanged.
	/// </summary>
	public GUIAnchor anchor = GUIAnchor.None;
	
	public override void OnCreate ()
	{
		base.OnCreate ();
		// Subclasses that call base.OnCreate first may replace this default size.
		position = new Rect(0, 0, 128, 21);
		anchorSpace = new RectOffset(0,0,0,0);
	}

#region IAnchorable implementation

/// <summary>
/// Gets the position of this control.
/// </summary>
	public Rect Position {
		get {
			return position;
		}
		set {
			position = value;
		}
	}

	/// <summary>
	/// Sets the current anchor mode.
	/// </summary>
	/// <param name="anchor">The anchor mode.</param>
	public virtual void SetAnchor (GUIAnchor anchor)
	{
		this.anchor = anchor;
	}

	/// <summary>
	/// Finds the new rect given the current anchor mode and padding.
	/// </summary>
	/// <returns>The rect.</returns>
	/// <param name="rect">The rect.</param>
	public virtual Rect AnchorRect (Rect rect)
	{
		// Except for None, TopLeft, TopEdge and LeftEdge, every mode reads gui.position.
		if(anchor == GUIAnchor.None)
		{
			return rect;
		}
	
		if(anchor == GUIAnchor.TopLeft)
		{
			rect.x = anchorSpace.left;
			rect.y = anchorSpace.top;
		} else
		if(anchor == GUIAnchor.TopRight)
		{
			// Width is kept, so a group width of 320, right padding of 10 and rect width of 64
			// give x = 246 and a right edge at 310.
			rect.x = gui.position.width - anchorSpace.right - rect.width;
			rect.y = anchorSpace.top;
		} else
		if(anchor == GUIAnchor.TopEdge)
		{
			rect.y = anchorSpace.top;
		} else
		if(anchor == GUIAnchor.LeftEdge)
		{
			rect.x = anchorSpace.left;
		} else
		if(anchor == GUIAnchor.RightEdge)
		{
			rect.x = gui.position.width - anchorSpace.right - rect.width;
		} else
		if(anchor == GUIAnchor.BottomLeft)
		{
			rect.y = gui.position.height - anchorSpace.bottom - rect.height;
			rect.x = anchorSpace.left;
		} else
		if(anchor == GUIAnchor.BottomRight)
		{
			rect.y = gui.position.height- anchorSpace.bottom - rect.height;
			rect.x = gui.position.width - anchorSpace.right - rect.width;
		} else
		if(anchor == GUIAnchor.BottomEdge)
		{
			rect.y = gui.position.height - anchorSpace.bottom - rect.height;
		} else
		if(anchor == GUIAnchor.Vertical)
		{
			rect.y = anchorSpace.top;
			// Setting yMax after y changes the height and keeps the top, so a height of 320 with
			// top and bottom padding of 5 gives y = 5 and height = 310.
			rect.yMax = gui.position.height - anchorSpace.bottom;
		} else
		if(anchor == GUIAnchor.Horizontal)
		{
			rect.x = anchorSpace.left;
			rect.xMax = gui.position.width - anchorSpace.right;
		} else
		if(anchor == GUIAnchor.Fill)
		{
			rect.x = anchorSpace.left;
			rect.y = anchorSpace.top;
			rect.xMax = gui.position.width - anchorSpace.right;
			rect.yMax = gui.position.height - anchorSpace.bottom;
		}
	
		return rect;
	}
	#endregion
}
