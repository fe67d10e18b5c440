using UnityEngine;


/// <summary>
/// Base class for all GUI components.
/// </summary>
public class GUIComponent : ScriptableObject {
	
	/// <summary>
	/// The GUIAsset this belongs to.
	/// </summary>
	public GUIAsset gui;
	
	/// <summary>
	/// Determines whether this <see cref="GUIComponent"/> is enabled.
	/// </summary>
	public bool enabled;
	
	/// <summary>
	/// Determines whether this <see cref="GUIComponent"/> is visible.
	/// </summary>
	public bool visible;
	
	/// <summary>
	/// The comment for this component.
	/// </summary>
	public string comment = "";

	/// <summary>
	/// Raises the create event. This is called on creation of the component. You should use this to setup default values.
	/// </summary>
	public virtual void OnCreate ()
	{
		// Components start enabled and visible only if OnCreate runs; a plain new instance keeps
		// both false.
		enabled = true;
		visible = true;
	}

	/// <summary>
	/// Raised when the script is disabled.
	/// </summary>
	public virtual void OnDisable ()
	{
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	public virtual void OnDestroy ()
	{	
	}

	/// <summary>
	/// Call this during OnGUI of the GUI to execute the GUIComponent.
	/// </summary>
	public void OnGUI ()
	{
		// A hidden component does not draw, and the GUI.enabled state is left as it was.
		if(!visible) return;
		// Disabling can only narrow GUI.enabled and never re-enables it inside a disabled asset.
		// The value stays set for the components that follow.
		if(GUI.enabled) GUI.enabled = enabled;
		OnComponentGUI ();
	}

	/// <summary>
	/// Raised every OnGUI while visible.
	/// </summary>
	protected virtual void OnComponentGUI ()
	{
		
	}
	
	/// <summary>
	/// Returns an exact copy of this component.
	/// </summary>
	/// <returns>The copy.</returns>
	public virtual GUIComponent Copy()
	{
		// Instantiate gives the clone a "(Clone)" name, so the name is copied back to keep Find
		// working.
		GUIComponent g = Object.Instantiate(this) as GUIComponent;
		g.name = this.name;
		// Cleared so the caller must attach the copy to its new asset.
		g.gui = null;
		return g;
	}
}
