// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): loads a scene of the build list in
// the background; Engine.cs advances it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.LoadAsync(sceneBuildIndex);
    }
}
