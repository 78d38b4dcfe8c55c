// Stands in for the Unity engine's UI: the Text that the scripts write to.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
