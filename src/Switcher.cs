/*
 * Trigger that, when a collider with a Character enters, switches TurnOn items on and then TurnOff
 * items off, so an item in both lists ends up off.
 */
using UnityEngine;

public class Switcher : MonoBehaviour
{
	public Switchable[] TurnOn;

	public Switchable[] TurnOff;

	public void OnTriggerEnter2D(Collider2D other)
	{
		var character = other.GetComponent<Character>();
		if (character == null)
		{
			return;
		}

		foreach (var item in TurnOn)
		{
			item.Switch(true);
		}
		foreach (var item in TurnOff)
		{
			item.Switch(false);
		}
	}
}
