// Stand-ins for two Unity namespaces that src/ names in a `using` and takes nothing from: each
// holds one empty type so that the namespace exists.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem { }
}
