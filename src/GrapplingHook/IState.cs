/*
 * Contract for grappling hook states, with separate FixedUpdate and Update callbacks.
 */
namespace GrapplingHook
{
	internal interface IState
	{
		void FixedUpdate();
		void Update();
	}
}
