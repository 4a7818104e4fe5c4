/*
 * Shows a slider value as a whole percentage in the Text on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

// Use this as an example of how you might convert slider values to
// be relevant for their application.

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour {

	public void UpdateLabel(float value)
	{
		Text valueLabel = GetComponent<Text>();
		// A value of 0.456 becomes 45.6 and rounds to 46, so the label reads 46%.
		if (valueLabel != null)
			valueLabel.text = Mathf.RoundToInt(value * 100).ToString() + "%";
	}
}
