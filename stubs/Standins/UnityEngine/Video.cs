// Stand-in for Unity's VideoPlayer: the four handler shapes the method adapter converts to. It
// plays nothing.

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
    }
}
