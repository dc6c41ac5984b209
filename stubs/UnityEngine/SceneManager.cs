// Stand-in for UnityEngine.SceneManagement (imported by the game): scene loading goes through Application.LoadLevel.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
	}
}
