// Stand-in for the AliRTC SDK: the handler shapes the method adapter names and the auth info the
// generated binding copies. It connects to nothing.

namespace ali_unity_rtc
{
    public interface IAliRtcEngine
    {
        public delegate void OnJoinChannelNotifyHandler(int errorCode);
        public delegate void OnPublishNotifyHandler(int errorCode);
        public delegate void OnSubscribeNotifyHandler(string userId, int videoTrack, int audioTrack);
        public delegate void OnRemoteUserOnLineNotifyHandler(string userId);
        public delegate void OnRemoteUserOffLineNotifyHandler(string userId);
        public delegate void OnRemoteTrackAvailableNotifyHandler(string userId, int audioTrack, int videoTrack);
        public delegate void OnSubscribeChangedNotifyHandler(string userId, int audioTrack, int videoTrack);
        public delegate void OnNetworkQualityChangedNotifyHandler(string userId, int upQuality, int downQuality);
        public delegate void OnConnectionLostNotifyHandler();
        public delegate void OnTryToReconnectNotifyHandler();
        public delegate void OnConnectionRecoveryNotifyHandler();
        public delegate void OnByeNotifyHandler(int code);
        public delegate void OnOccurWarningNotifyHandler(int code);
        public delegate void OnOccurErrorNotifyHandler(int error);
    }

    /// <summary>
    /// AliRTCAuthInfo has no fields here, while the SDK's holds the credentials used to join a
    /// channel.
    /// </summary>
    public struct AliRTCAuthInfo
    {
    }
}
