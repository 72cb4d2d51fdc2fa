// A plain stand-in for the Unity engine's UI text: it holds the string it shows.
namespace UnityEngine.UI {

	/// <summary>
	/// A label on the screen.
	/// </summary>
	public class Text : MonoBehaviour {
		public string text;
	}
}
