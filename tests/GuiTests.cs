/*
 * These tests exercise the GUI asset and its components. Each test builds parts into the asset
 * field, which xUnit creates anew per test, then drives OnGUI with events placed in Event.current.
 * They compare the lines GUI.drawn records, or the values the controls keep. Make calls OnCreate
 * and places controls by y. Send runs one OnGUI pass per event, and Click is a MouseDown followed
 * by a MouseUp at the same point. Further tests cover anchoring, the asset's list operations and
 * copies, and the attributes that give the editor menu entries.
 */
using System;
using System.Collections.Generic;
using OBREREN.GUI;
using UnityEngine;
using Xunit;

public class GuiTests : UnityTest
{
	readonly GUIAsset asset = ScriptableObject.CreateInstance<GUIAsset>();

	/// <summary>
	/// The y value applies only to parts that are GUIControls; others ignore it.
	/// </summary>
	T Make<T>(float y = 0) where T : GUIComponent
	{
		T component = ScriptableObject.CreateInstance<T>();
		component.OnCreate();
		if(component is GUIControl control) control.position.y = y;
		asset.Add(component);
		return component;
	}

	void Send(EventType type, float x = 0, float y = 0, char character = '\0')
	{
		Event.current = new Event { type = type, mousePosition = new Vector2(x, y), character = character };
		asset.OnGUI();
	}

	void Click(float x, float y)
	{
		Send(EventType.MouseDown, x, y);
		Send(EventType.MouseUp, x, y);
	}

	[Fact]
	public void AssetDrawsItsComponentsInOrderInsideItsGroup()
	{
		asset.position = new Rect(10, 20, 320, 320);
		GUI.skin.customStyles = new[] { new GUIStyle { name = "title" } };
		GUIBox box = Make<GUIBox>();
		box.useStyle = true;
		box.style = "title";
		Make<GUIChangeColor>().color = new Color(1, 0, 0, 1);
		GUILabel label = Make<GUILabel>(30);
		label.useStyle = true;
		label.style = "missing";
		Make<GUIButton>(60).visible = false;
		Make<GUIButton>(90).enabled = false;
		Make<GUILabel>(120);
		asset.OnGUI();
		// The asset's group shifts every rect by (10, 20), so the label at y 30 draws at 50.
		// GUIChangeColor tints every later part red. The unknown style "missing" draws as the
		// default "label". The invisible button draws nothing. The last label is also drawn
		// disabled.
		Assert.Equal(new[] {
			"Box (10, 20, 64, 21) \"Box\" title RGBA(1, 1, 1, 1)",
			"Label (10, 50, 64, 21) \"Label\" label RGBA(1, 0, 0, 1)",
			"Button (10, 110, 128, 21) \"Button\" button RGBA(1, 0, 0, 1) disabled",
			"Label (10, 140, 64, 21) \"Label\" label RGBA(1, 0, 0, 1) disabled" }, GUI.drawn);
		// The pass leaves GUI.enabled true again.
		Assert.True(GUI.enabled);
		GUI.drawn.Clear();
		asset.visible = false;
		asset.OnGUI();
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void ControlsTakeInput()
	{
		GUIButton button = Make<GUIButton>();
		GUIToggle toggle = Make<GUIToggle>(30);
		GUIToolbar toolbar = Make<GUIToolbar>(60);
		GUISlider slider = Make<GUISlider>(90);
		GUISlider vertical = Make<GUISlider>();
		vertical.position = new Rect(200, 0, 20, 100);
		vertical.vertical = true;
		vertical.max = 10;
		vertical.useStep = false;
		GUITextField field = Make<GUITextField>(120);
		field.useMaxLength = true;
		field.maxLength = 3;
		GUIButton disabled = Make<GUIButton>(150);
		disabled.enabled = false;

		Click(10, 5);
		Assert.True(button.pressed);
		// A pass without a click clears pressed, so pressed holds only for the pass that saw the
		// MouseUp.
		Send(EventType.Repaint);
		Assert.False(button.pressed);
		// The click's MouseUp flips the toggle's starting value, and false is expected afterwards.
		Click(10, 35);
		Assert.False(toggle.on);
		// x 100 falls in the third segment of the toolbar, index 2.
		Click(100, 65);
		Assert.Equal(2, toolbar.selected);
		Click(48, 95);
		Assert.Equal(0.4f, slider.value, 5);
		// 37 of 100 pixels down the vertical slider gives 3.7 with max 10. It is left unrounded
		// because useStep is off.
		Click(205, 37);
		Assert.Equal(3.7f, vertical.value, 5);
		// The field has no keyboard focus yet, so this 'x' is dropped.
		Send(EventType.KeyDown, character: 'x');
		Click(10, 125);
		// The click gave the field focus, and maxLength 3 stops at "abc".
		foreach(char c in "abcd") Send(EventType.KeyDown, character: c);
		Assert.Equal("abc", field.text);
		// A disabled button ignores clicks.
		Click(10, 155);
		Assert.False(disabled.pressed);
	}

	[Fact]
	public void AnchoringPlacesAndStretchesControls()
	{
		GUIButton control = Make<GUIButton>();
		// TopRight in a 320-wide asset with right padding 8 gives xMax 312, the width kept.
		control.anchor = GUIAnchor.TopRight;
		control.anchorSpace = new RectOffset(0, 8, 4, 0);
		Rect r = control.AnchorRect(control.position);
		Assert.Equal((312f, 128f, 4f), (r.xMax, r.width, r.y));
		// BottomLeft moves only y, so the 21-high control ends 6 above the asset's bottom.
		control.SetAnchor(GUIAnchor.BottomLeft);
		control.anchorSpace = new RectOffset(2, 0, 0, 6);
		r = control.AnchorRect(control.position);
		Assert.Equal((2f, 293f, 21f), (r.x, r.y, r.height));
		// Fill leaves the padding on every side of the 320 by 320 asset.
		control.SetAnchor(GUIAnchor.Fill);
		control.anchorSpace = new RectOffset(5, 6, 7, 8);
		r = control.AnchorRect(control.position);
		Assert.Equal((5f, 7f, 309f, 305f), (r.x, r.y, r.width, r.height));
		// Vertical on a 600-high screen with top 10 and bottom 20 gives y 10 and height 570.
		Screen.height = 600;
		asset.anchor = GUIAnchor.Vertical;
		asset.anchorSpace = new RectOffset(0, 0, 10, 20);
		r = asset.AnchorRect(asset.position);
		Assert.Equal((10f, 570f), (r.y, r.height));
		// BottomRight moves the 320 by 320 asset into the corner of the 640 by 600 screen.
		asset.anchor = GUIAnchor.BottomRight;
		r = asset.AnchorRect(asset.position);
		Assert.Equal((320f, 260f, 320f, 320f), (r.x, r.y, r.width, r.height));
	}

	[Fact]
	public void AssetAddsRemovesFindsAndCopiesComponents()
	{
		GUILabel label = Make<GUILabel>();
		label.name = "title";
		GUIBox box = ScriptableObject.CreateInstance<GUIBox>();
		box.OnCreate();
		box.name = "title";
		// Insert sets the part's gui to the asset.
		asset.Insert(0, box);
		Assert.Same(asset, box.gui);
		// The untyped Find returns the box, the first part named "title", since it was inserted at
		// 0.
		Assert.Same(box, asset.Find("title"));
		Assert.Same(label, asset.Find<GUILabel>("title"));
		Assert.Null(asset.Find<GUIControl>("title"));

		// The copy holds new parts with the same names, each pointing back at the copy, so editing
		// one leaves the original alone.
		GUIAsset copy = asset.Copy();
		Assert.NotSame(label, copy[1]);
		Assert.Equal("title", copy[1].name);
		Assert.Same(copy, copy[1].gui);
		((GUILabel)copy[1]).content.text = "changed";
		Assert.Equal("Label", label.content.text);

		// Remove clears gui, and assigning through the indexer sets it again.
		Assert.True(asset.Remove(label));
		Assert.Null(label.gui);
		asset[0] = label;
		Assert.Same(asset, label.gui);
	}

	[Fact]
	public void AssetCopiesIntoANewList()
	{
		Make<GUIBox>();
		Make<GUILabel>();
		// The List constructor enumerates the asset and keeps both parts with their gui set.
		var list = new List<GUIComponent>(asset);
		Assert.Equal(2, list.Count);
		Assert.All(list, c => Assert.Same(asset, c.gui));
	}

	[Fact]
	public void AttributesGiveTheMenuEntries()
	{
		var button = (GUIComponentAttribute)Attribute.GetCustomAttribute(typeof(GUIButton), typeof(GUIComponentAttribute));
		Assert.Equal(("Button", "Controls/Common", "A standard button."), (button.friendlyName, button.group, button.description));
		var standard = (GUIAssetAttribute)Attribute.GetCustomAttribute(typeof(GUIAsset), typeof(GUIAssetAttribute));
		Assert.Equal(("Standard GUI", "Common"), (standard.friendlyName, standard.group));
	}
}
