// Stand-in for AVPro Video: the player, event and error shapes the method adapter names. It plays
// nothing.

namespace RenderHeads.Media.AVProVideo
{
    public class MediaPlayer
    {
        public delegate void ProcessExtractedFrame(UnityEngine.Texture2D extractedFrame);
    }

    public class MediaPlayerEvent
    {
        public enum EventType
        {
        }
    }

    public enum ErrorCode
    {
    }
}
