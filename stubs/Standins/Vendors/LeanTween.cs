// Stand-in for LeanTween: init, and the editor-built tween component whose binding calls play and
// buildAllTweensAgainNow. It animates nothing; the component keeps what it was asked to do.

public static class LeanTween
{
    public static void init(int maxSimultaneousTweens)
    {
    }
}

namespace DentedPixel.LTEditor
{
    public class LeanTweenVisual : UnityEngine.MonoBehaviour
    {
        public bool Built { get; private set; }
        public bool Playing { get; private set; }

        public void buildAllTweensAgainNow()
        {
            Built = true;
        }

        public void play()
        {
            Playing = true;
        }
    }
}
