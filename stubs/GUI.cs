// Stand-in for Unity's immediate-mode GUI (UnityEngine): GUI, its content, styles, skin and
// events, GUIText and GUITexture. Unity's renderer is not rebuilt: each draw call only adds one
// line to GUI.drawn, which the host reads and clears.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public enum EventType { MouseDown, MouseUp, KeyDown, Repaint }

	/// <summary>The host sets Event.current before each OnGUI.</summary>
	public class Event
	{
		public static Event current = new Event { type = EventType.Repaint };
		public EventType type;
		public Vector2 mousePosition;
		public char character;
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyle
	{
		public string name;

		/// <summary>Looks the name up in the current skin.</summary>
		public static implicit operator GUIStyle(string str) { return GUI.skin.GetStyle(str); }
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle[] customStyles = new GUIStyle[0];

		/// <summary>The style of that name, or null where the skin has none.</summary>
		public GUIStyle GetStyle(string styleName) { return customStyles.FirstOrDefault(s => s.name == styleName); }
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static bool enabled = true;
		public static GUISkin skin = ScriptableObject.CreateInstance<GUISkin>();
		/// <summary>Stand-in only: one line for each draw call.</summary>
		public static readonly List<string> drawn = new List<string>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;
		static object keyboardFocus;

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() { offset = groups.Pop(); }

		static Rect OnScreen(Rect position)
		{
			return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
		}

		/// <summary>Records the draw call at the control's rect on the screen.</summary>
		static void Draw(string control, Rect r, string text, string style)
		{
			drawn.Add(control + " " + r + " \"" + text + "\" " + style + " " + color + (enabled ? "" : " disabled"));
		}

		static bool Clicked(Rect r, EventType type)
		{
			return enabled && Event.current.type == type && r.Contains(Event.current.mousePosition);
		}

		public static void Box(Rect position, GUIContent content, GUIStyle style = null)
		{
			Draw("Box", OnScreen(position), content.text, style == null ? "box" : style.name);
		}

		public static void Label(Rect position, GUIContent content, GUIStyle style = null)
		{
			Draw("Label", OnScreen(position), content.text, style == null ? "label" : style.name);
		}

		public static bool Button(Rect position, GUIContent content, GUIStyle style = null)
		{
			Draw("Button", OnScreen(position), content.text, style == null ? "button" : style.name);
			return Clicked(OnScreen(position), EventType.MouseUp);
		}

		public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style = null)
		{
			Draw("Toggle", OnScreen(position), content.text, style == null ? "toggle" : style.name);
			return Clicked(OnScreen(position), EventType.MouseUp) != value;
		}

		public static int Toolbar(Rect position, int selected, GUIContent[] contents, GUIStyle style = null)
		{
			Rect r = OnScreen(position);
			if(Clicked(r, EventType.MouseUp)) selected = (int)((Event.current.mousePosition.x - r.x) / (r.width / contents.Length));
			Draw("Toolbar", r, string.Join("|", contents.Select(c => c.text)), style == null ? "button" : style.name);
			return selected;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect r = OnScreen(position);
			if(Clicked(r, EventType.MouseDown)) value = leftValue + (rightValue - leftValue) * (Event.current.mousePosition.x - r.x) / r.width;
			Draw("HorizontalSlider", r, value.ToString(), "horizontalslider");
			return value;
		}

		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			Rect r = OnScreen(position);
			if(Clicked(r, EventType.MouseDown)) value = topValue + (bottomValue - topValue) * (Event.current.mousePosition.y - r.y) / r.height;
			Draw("VerticalSlider", r, value.ToString(), "verticalslider");
			return value;
		}

		/// <summary>A click inside gives the field the keyboard; typed characters then add to the
		/// text, up to maxLength when one is given.</summary>
		public static string TextField(Rect position, string text, int maxLength = -1)
		{
			Rect r = OnScreen(position);
			Event e = Event.current;
			if(enabled && e.type == EventType.MouseDown)
			{
				if(r.Contains(e.mousePosition)) keyboardFocus = r;
				else if(Equals(keyboardFocus, r)) keyboardFocus = null;
			}
			if(enabled && e.type == EventType.KeyDown && Equals(keyboardFocus, r) && (maxLength < 0 || text.Length < maxLength))
				text += e.character;
			Draw("TextField", r, text, "textfield");
			return text;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			Draw("DrawTexture", OnScreen(position), image.name, scaleMode.ToString());
		}
	}
}
