/*
 * Sets one colour channel of this object's renderer material, or of its light if there is no
 * renderer, from a slider value. A pointer click replaces that colour with a random opaque one.
 * SetRed, SetGreen and SetBlue each fix a channel index and pass the value to OnValueChanged.
 * OnValueChanged reads the current colour, changes that one component and writes the colour back
 * to the same target.
 */
using UnityEngine;
using UnityEngine.EventSystems;

// Use this as an example for how you might respond to changes in a UI slider.
// The general idea is that the invoking object simply calls OnValueChanged
// when its state is altered, using its internal state to know what to send.
// Any object can then use that value as needed by acting on it in compliance
// with the expected type of the passed parameter.


public class ChangeColor : MonoBehaviour, IPointerClickHandler {

	void OnEnable()
	{
	}

	public void SetRed( float value ) { OnValueChanged(value, 0); }
	public void SetGreen( float value ) { OnValueChanged(value, 1); }
	public void SetBlue( float value ) { OnValueChanged(value, 2); }

	/// <summary>
	/// Channel indexes the Color as 0 red, 1 green, 2 blue and 3 alpha, and any other index makes
	/// the indexer throw. For example, SetGreen(0.5) on a material coloured (1, 0, 0, 1) gives (1,
	/// 0.5, 0, 1).
	/// </summary>
	public void OnValueChanged(float value, int channel)
	{
		// White is only a fallback: with neither a Renderer nor a Light, the edited colour is
		// computed and then discarded.
		Color newColor = Color.white;

		// A Renderer takes precedence over a Light, and the write-back below checks in the same
		// order, so the colour returns to where it was read.
		if (GetComponent<Renderer>() != null)
		{
			newColor = GetComponent<Renderer>().material.color;
		}
		else if (GetComponent<Light>() != null)
		{
			newColor = GetComponent<Light>().color;
		}

		// set the new value for the indicated channel.
		newColor[channel] = value;

		if (GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.color = newColor;
		}
		else if (GetComponent<Light>() != null)
		{
			GetComponent<Light>().color = newColor;
		}
	}
	
	// OnPointerClick so anyone using the click delegates will call this function on their OnPointerClickHandler().

	public void OnPointerClick(PointerEventData data)
	{
		// This uses the same Renderer-then-Light order as OnValueChanged, and alpha is always set
		// to 1, so the result is fully opaque.
		if (GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.color   = new Color( Random.value, Random.value, Random.value, 1 );
		}
		else if (GetComponent<Light>() != null)
		{
			GetComponent<Light>().color   = new Color( Random.value, Random.value, Random.value, 1 );
		}
	}

// in order to make the generic mouse handling systems happy, we must implement IPointerClickHandler
// so that anything which invokes the OnPointerClickHandler() will find us.
// The EventSystems UI stuff responds to button clicks and makes it easy to use the pointer system
// as well.
}
