/*
 * In the editor, renames each child to its index in Format; "D2" gives "00", "01" and so on.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SequentialChildNamer : MonoBehaviour
{
	public string Format = "D2";

	public void Update()
	{
		if (Application.isPlaying)
		{
			return;
		}

		for (int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).name = i.ToString(Format);
		}
	}
}
