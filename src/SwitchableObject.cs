/// <summary>
/// The plainest Switchable: switching it shows or hides its GameObject.
/// </summary>
public class SwitchableObject : Switchable
{
	public override void Switch(bool on)
	{
		gameObject.SetActive(on);
	}
}
