using UnityEngine;

using System.Collections.Generic;

using OBREREN.GUI;

namespace OBREREN.GUI
{
	/// <summary>
	/// An anchoring mode.
	/// </summary>
	public enum GUIAnchor
	{
		/// <summary>
		/// The edge modes pin only the named side; the corner modes pin two sides.
		/// </summary>
		TopLeft, TopRight, TopEdge, LeftEdge, RightEdge, BottomLeft, BottomRight, BottomEdge,
		/// <summary>
		/// Vertical, Horizontal and Fill stretch the rect between opposite edges, and None leaves
		/// it untouched.
		/// </summary>
		Vertical, Horizontal, Fill, None
	}

	/// <summary>
	/// Shared by the asset, which anchors to the screen, and by controls, which anchor to their
	/// asset's rect.
	/// </summary>
	public interface IAnchorable
	{
		Rect Position { get; set; }
		void SetAnchor (GUIAnchor anchor);
		Rect AnchorRect (Rect rect);
	}
}

/// <summary>
/// A GUIAsset is a ScriptableObject that contains and draws GUIComponents via its OnGUI method.
/// </summary>
[GUIAsset("Standard GUI","Common","A standard GUI. Usually used in MonoBehaviours and EditorWindows.")]
public class GUIAsset : ScriptableObject, IList<GUIComponent>, IAnchorable
{
	/// <summary>
	/// The position of the GUI.
	/// </summary>
	public Rect position = new Rect(0, 0, 320, 320);
	
	/// <summary>
	/// The anchor mode.
	/// </summary>
	public GUIAnchor anchor = GUIAnchor.None;
	
	/// <summary>
	/// The anchor padding.
	/// </summary>
	public RectOffset anchorSpace = new RectOffset(0,0,0,0);
	
	/// <summary>
	/// Determines whether this GUI is enabled.
	/// </summary>
	public bool enabled = true;
	
	/// <summary>
	/// Determines whether this GUI is visible.
	/// </summary>
	public bool visible = true;
	
	/// <summary>
	/// Kept private but serialized, so the component list is saved with the asset while edits go
	/// through the IList members that set each item's gui.
	/// </summary>
	[SerializeField]
	List<GUIComponent> components = new List<GUIComponent>();
	
	void OnEnable() {}
	
	void OnDisable() {}
	
	/// <summary>
	/// Call this during OnGUI to draw the GUI.
	/// </summary>
	public virtual void OnGUI()
	{
		// A hidden asset skips anchoring as well as drawing, so its position is not updated while
		// it is hidden.
		if(!visible) return;
		// The anchored rect is written back, so the stored position follows screen resizes frame
		// by frame.
		position = AnchorRect(position);

		// Components only narrow GUI.enabled further, so a disabled asset disables every child.
		GUI.enabled = enabled;
		// Inside the group, child positions are relative to this asset's top-left corner.
		GUI.BeginGroup(position);
			foreach(GUIComponent c in components)
			{
				c.OnGUI();
			}
		GUI.EndGroup();
		// Restored so that controls drawn after this asset are not left disabled.
		GUI.enabled = true;
	}

	#region IList implementation

	/// <summary>
	/// Determines the index of the specified item.
	/// </summary>
	/// <param name="item">The item.</param>
	public int IndexOf(GUIComponent item)
	{
		return components.IndexOf(item);
	}

	/// <summary>
	/// Inserts the item at the specified index.
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="item">The item.</param>
	public void Insert(int index, GUIComponent item)
	{
		// The owner is set before inserting, because anchored controls read gui.position when they
		// draw.
		item.gui = this;
		components.Insert(index, item);
	}

	/// <summary>
	/// Removes at the specified index.
	/// </summary>
	/// <param name="index">Index.</param>
	public void RemoveAt(int index)
	{
		if(index < 0 || index >= components.Count) throw new System.IndexOutOfRangeException("Cannot remove component at index "+index+" because it is Out of Bounds!");
		components[index] = null;
		components.RemoveAt(index);
	}

	/// <summary>
	/// Gets the <see cref="GUIComponent"/> at the specified index.
	/// </summary>
	/// <param name="index">The index.</param>
	public GUIComponent this[int index] {
		get {
			return components[index];
		}
		set {
			value.gui = this;
			components[index] = value;
		}
	}

	/// <summary>
	/// Adds the given item.
	/// </summary>
	/// <param name="item">The item to be added.</param>
	public void Add(GUIComponent item)
	{
		// The owner is set before adding, because anchored controls read gui.position when they
		// draw.
		item.gui = this;
		components.Add(item);
	}

	/// <summary>
	/// Clears all items in the collection.
	/// </summary>
	public void Clear()
	{
		components.Clear();
	}

	/// <summary>
	/// Determines whether the collection contains the specified item.
	/// </summary>
	/// <returns><c>true</c>, if the collection contains the item, <c>false</c> otherwise.</returns>
	/// <param name="item">The item.</param>
	public bool Contains(GUIComponent item)
	{
		return components.Contains(item);
	}

	/// <summary>
	/// Copies to the given array.
	/// </summary>
	/// <param name="array">The array.</param>
	/// <param name="arrayIndex">The array index.</param>
	public void CopyTo(GUIComponent[] array, int arrayIndex)
	{
		components.CopyTo(array, arrayIndex);
		for(int i = arrayIndex; i < arrayIndex + components.Count; i++) array[i].gui = this;
	}

	/// <summary>
	/// Gets the size of the collection.
	/// </summary>
	public int Count {
		get {
			return components.Count;
		}
	}

	/// <summary>
	/// Determines whether the collection is read only.
	/// </summary>
	/// <value>Always returns false.</value>
	public bool IsReadOnly {
		get {
			return false;
		}
	}

	/// <summary>
	/// Removes the given item from the collection.
	/// </summary>
	/// <returns><c>true</c>, if the item was successfully removed, <c>false</c> otherwise.</returns>
	/// <param name="item">The item.</param>
	public bool Remove(GUIComponent item)
	{
		item.gui = null;
		return components.Remove(item);
	}

	/// <summary>
	/// Gets the enumerator for this collection.
	/// </summary>
	public IEnumerator<GUIComponent> GetEnumerator()
	{
		// List enumeration fails if components are added or removed while it is in progress,
		// including from inside a component's OnGUI.
		return components.GetEnumerator();
	}
	
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return components.GetEnumerator();
	}
	
	#endregion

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
			// Setting x keeps the width, so the right edge lands the padding away from the
			// screen edge; for example, width 800 and right padding 10 give xMax 790.
			rect.x = Screen.width - anchorSpace.right - rect.width;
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
			rect.x = Screen.width - anchorSpace.right - rect.width;
		} else
		if(anchor == GUIAnchor.BottomLeft)
		{
			// Setting y moves the rect up so its bottom sits the padding away from the screen
			// bottom.
			rect.y = Screen.height - anchorSpace.bottom - rect.height;
			rect.x = anchorSpace.left;
		} else
		if(anchor == GUIAnchor.BottomRight)
		{
			rect.y = Screen.height - anchorSpace.bottom - rect.height;
			rect.x = Screen.width - anchorSpace.right - rect.width;
		} else
		if(anchor == GUIAnchor.BottomEdge)
		{
			rect.y = Screen.height - anchorSpace.bottom - rect.height;
		} else
		if(anchor == GUIAnchor.Vertical)
		{
			// y is set before yMax so the height stretches between both paddings; for example,
			// height 600 with top 10 and bottom 20 gives y 10 and height 570.
			rect.y = anchorSpace.top;
			rect.yMax = Screen.height - anchorSpace.bottom;
		} else
		if(anchor == GUIAnchor.Horizontal)
		{
			rect.x = anchorSpace.left;
			rect.xMax = Screen.width - anchorSpace.right;
		} else
		if(anchor == GUIAnchor.Fill)
		{
			// x and y are set before xMax and yMax so the rect ends up filling the screen minus
			// the padding on every side.
			rect.x = anchorSpace.left;
			rect.y = anchorSpace.top;
			rect.xMax = Screen.width - anchorSpace.right;
			rect.yMax = Screen.height - anchorSpace.bottom;
		}

		return rect;
	}
	#endregion

	/// <summary>
	/// Finds the component with the given name.
	/// </summary>
	/// <returns>The component or null.</returns>
	/// <param name="name">The name of the component.</param>
	public virtual GUIComponent Find(string name)
	{
		for(int i = 0; i < components.Count; i++)
		{
			// Returns the first match in draw order when several components share a name.
			if(components[i].name == name) return components[i];
		}
		return null;
	}

	/// <summary>
	/// Finds the component with the given name.
	/// </summary>
	/// <returns>The component or null.</returns>
	/// <param name="name">The name of the component.</param>
	/// <typeparam name="T">The type of the component.</typeparam>
	public virtual T Find<T> (string name)
		where T : GUIComponent
	{
		System.Type type = typeof(T);
		for(int i = 0; i < components.Count; i++)
		{
			// The type must match exactly, so subclasses of T are not found.
			if(type == components[i].GetType() && components[i].name == name) return components[i] as T;
		}
		return null;
	}
	
	/// <summary>
	/// Returns a copy of this GUIAsset and its children.
	/// </summary>
	public virtual GUIAsset Copy()
	{
		// Instantiate copies the list of references, so the copy's entries still point at the
		// original components until they are replaced below.
		GUIAsset a = Object.Instantiate(this) as GUIAsset;
		for(int i = 0; i < a.Count; i++)
		{
			// Each child is duplicated so the copy can be edited without changing the original.
			a[i] = a[i].Copy();
			// Re-parented after Copy, because Copy clears gui.
			a[i].gui = a;
		}
		return a;
	}
	
	public virtual bool IsEditorOnly {
		get {
			return false;
		}
	}
}
