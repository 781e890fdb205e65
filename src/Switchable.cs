/*
 * Base for objects that a Switcher turns on or off through Switch.
 */
using UnityEngine;

public abstract class Switchable : MonoBehaviour
{
	public abstract void Switch(bool on);
}
