using UnityEngine;

using OBREREN.GUI;

/// <summary>
/// A slider.
/// </summary>
[GUIComponent("Slider", "Controls/Common", "A slider.")]
public class GUISlider : GUIControl {
	
	/// <summary>
	/// Determines whether this slider is vertical.
	/// </summary>
	public bool vertical;
	
	/// <summary>
	/// The minimum value of the slider.
	/// </summary>
	public float min;

	/// <summary>
	/// The maximum value of the slider.
	/// </summary>
	public float max;

	/// <summary>
	/// The value of the slider.
	/// </summary>
	public float value;

	/// <summary>
	/// Determines whether to use step.
	/// </summary>
	public bool useStep;
	
	/// <summary>
	/// The step.
	/// </summary>
	public float step;

	/// <summary>
	/// The defaults give a range of 0 to 1 in steps of 0.1.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
		vertical = false;
		min = 0f;
		max = 1f;
		value = 0f;
		step = 0.1f;
		useStep = true;
	}

	protected override void OnComponentGUI ()
	{
		position = AnchorRect (position);
		// The slider clamps the value to the range from min to max.
		if(vertical) value = GUI.VerticalSlider (position, value, min, max);
		else value = GUI.HorizontalSlider (position, value, min, max);
		// Snapping is applied after the slider, so the stored value is always a multiple of step.
		// For example, 0.37 with step 0.1 becomes 0.4. step must be nonzero, because dividing by 0
		// gives a value that is not a number.
		if(useStep) value = Mathf.Round(value / step) * step;
	}
}
