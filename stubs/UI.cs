// Stand-in for Unity's UI, TextMeshPro, scene loading and serialization types that the scripts
// import. Nothing is drawn: the start program prints what they hold.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return Engine.LoadSceneAsync(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.Serialization
{
    /// <summary>
    /// No script uses it; it is here so the namespace CarShop and HouseShop import exists.
    /// </summary>
    public class FormerlySerializedAsAttribute : System.Attribute
    {
    }
}
