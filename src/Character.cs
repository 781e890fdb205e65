using UnityEngine;

/// <summary>
/// Marks the player's character, so that a Switcher tells it from other colliders.
/// </summary>
public class Character : MonoBehaviour
{
}
