// Stand-in for Unity 4.6's UI package (UnityEngine.UI): the Text component the journal and the end credits use.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}
