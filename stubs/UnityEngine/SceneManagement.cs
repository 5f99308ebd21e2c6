// Stand-in for the Unity engine (not Unity itself): scene loading by build index.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Builds the scene of that build index at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.RequestScene(sceneBuildIndex);
        }
    }
}
