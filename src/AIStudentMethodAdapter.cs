/*
 * Registers, for an ILRuntime script domain, the delegate shapes and delegate conversions that
 * interpreted code needs in order to hook callbacks from Unity's VideoPlayer and UnityEvents, the
 * BestHTTP WebSocket, the Agora and Ali RTC engines, a media library picker and the AVPro
 * MediaPlayer. The single override first runs the inherited registrations and then calls the
 * domain's DelegateManager in two ways. RegisterMethodDelegate and RegisterFunctionDelegate
 * declare Action and Func signatures that interpreted methods can be bound to.
 * RegisterDelegateConvertor supplies a factory that turns such an Action into one specific host
 * delegate type. Each factory returns a new host delegate whose body casts the captured Action
 * back to its exact signature and forwards every argument unchanged and in order. Several host
 * delegate types share one Action shape, and many shapes are registered more than once.
 */
using ali_unity_rtc;
using RenderHeads.Media.AVProVideo;
using UnityEngine.Events;
using UnityEngine.Video;
using UnityEngine;
using agora_gaming_rtc;
using BestHTTP.WebSocket;
using Client.NativePlugin;
using ILRuntime.Runtime.Enviorment;
using System.IO.Compression;
using System.Collections.Generic;


/// <summary>
/// Extends DefaultMethodAdapter, and all of its added behaviour sits in the one override below.
/// Supporting another host callback type therefore means adding a matching pair of registrations
/// there: an Action shape and a convertor whose cast uses that same shape.
/// </summary>
public class AIStudentMethodAdapter : DefaultMethodAdapter
{
    /// <summary>
    /// Takes the AppDomain whose DelegateManager receives the registrations. It returns nothing and
    /// keeps no state of its own, so its whole effect is the set of entries left on that manager
    /// once it has run.
    /// </summary>
    public override void DelegaterRegister(ILRuntime.Runtime.Enviorment.AppDomain appDomain)
    {
        // Runs the inherited registrations before any of the ones added here, so the inherited set
        // is already in place and the entries below only add to it.
        base.DelegaterRegister(appDomain);
        // Action<string[]> and the following Action<string, float> get no convertor in this
        // method. They only let interpreted methods of those shapes be passed where host code
        // takes those Action types directly.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String[]>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Single>();
        // The (VideoPlayer, long) shape backs the frame-ready convertor that follows. The two must
        // agree in parameter types and order, because the wrapper casts to exactly this Action.
        appDomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Video.VideoPlayer, System.Int64>();
        // When interpreted code supplies an Action<VideoPlayer, long> where a
        // FrameReadyEventHandler is expected, this factory builds the handler. For a frame index
        // of 42, the wrapper calls the Action with the same player and 42. If act is not that
        // Action type, the cast inside the wrapper throws InvalidCastException, and it does so
        // only when a frame event is invoked, not at registration.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>((act) =>
        {
            // A new handler instance is made for each conversion, and each one captures its own
            // act.
            return new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler((videoplayer, frameIdx) =>
            {
                ((System.Action<UnityEngine.Video.VideoPlayer, long>)act)(videoplayer, frameIdx);
            });
        });
        // This single-argument VideoPlayer shape is used by the plain EventHandler convertor
        // below, which covers the VideoPlayer events that pass only the player.
        appDomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Video.VideoPlayer>();
        // Wraps Action<VideoPlayer> as VideoPlayer.EventHandler. The player argument is forwarded
        // as given, because the wrapper does no check of its own.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Video.VideoPlayer.EventHandler>((act) =>
        {
            return new UnityEngine.Video.VideoPlayer.EventHandler((videoplayer) =>
            {
                ((System.Action<UnityEngine.Video.VideoPlayer>)act)(videoplayer);
            });
        });
        // The (VideoPlayer, string) shape is used by the error convertor. Its string is the
        // message argument of ErrorEventHandler.
        appDomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Video.VideoPlayer, System.String>();
        // Wraps the Action for VideoPlayer.ErrorEventHandler, so interpreted code receives the
        // player and the message in the same order the handler gets them.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Video.VideoPlayer.ErrorEventHandler>((act) =>
        {
            return new UnityEngine.Video.VideoPlayer.ErrorEventHandler((videoplayer, message) =>
            {
                ((System.Action<UnityEngine.Video.VideoPlayer, System.String>)act)(videoplayer, message);
            });
        });
        // The (VideoPlayer, double) shape is paired with TimeEventHandler. Going by the parameter
        // name, its second argument is a time in seconds.
        appDomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Video.VideoPlayer, System.Double>();
        // Converts to TimeEventHandler. The double value passes through with no rounding or unit
        // change.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Video.VideoPlayer.TimeEventHandler>((act) =>
        {
            return new UnityEngine.Video.VideoPlayer.TimeEventHandler((videoplayer, seconds) =>
            {
                ((System.Action<UnityEngine.Video.VideoPlayer, System.Double>)act)(videoplayer, seconds);
            });
        });
        // Action<Dictionary<string, string>> gets no convertor here. It only lets interpreted
        // methods be bound where host code takes that Action type.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.Dictionary<System.String, System.String>>();
        // Action<RtcStats> is the shape that both the rtc-stats convertors and the leave-channel
        // convertor cast to.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.RtcStats>();
        // This is the first of two convertors for OnRtcStatsHandler in this method. Its wrapper
        // forwards the stats value to the Action and does nothing else.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRtcStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRtcStatsHandler((stats) =>
            {
                ((System.Action<agora_gaming_rtc.RtcStats>)act)(stats);
            });
        });
        // The method shape for this convertor, Action<Texture2D>, is registered further down next
        // to the AVPro frame extractor. The cast in the wrapper only runs when the UnityAction is
        // invoked.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<UnityEngine.Texture2D>>((act) =>
        {
            return new UnityEngine.Events.UnityAction<UnityEngine.Texture2D>((arg0) =>
            {
                ((System.Action<UnityEngine.Texture2D>)act)(arg0);
            });
        });
        // Converts UnityAction<int, int> by forwarding both integers in order. arg0 and arg1 keep
        // their positions, so (3, 7) reaches the Action as (3, 7).
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<System.Int32, System.Int32>>((act) =>
        {
            return new UnityEngine.Events.UnityAction<System.Int32, System.Int32>((arg0, arg1) =>
            {
                ((System.Action<System.Int32, System.Int32>)act)(arg0, arg1);
            });
        });
        // The BestHTTP WebSocket registrations start here. Each event type gets its Action shape
        // and then a convertor, starting with the open event, which passes only the socket.
        appDomain.DelegateManager.RegisterMethodDelegate<BestHTTP.WebSocket.WebSocket>();
        // Wraps Action<WebSocket> as OnWebSocketOpenDelegate. The socket instance that raised the
        // event is its only argument.
        appDomain.DelegateManager.RegisterDelegateConvertor<BestHTTP.WebSocket.OnWebSocketOpenDelegate>((act) =>
        {
            return new BestHTTP.WebSocket.OnWebSocketOpenDelegate((websocket) =>
            {
                ((System.Action<BestHTTP.WebSocket.WebSocket>)act)(websocket);
            });
        });
        // The (WebSocket, string) shape is used by the text-message convertor and, once more, by
        // the error-description convertor further down.
        appDomain.DelegateManager.RegisterMethodDelegate<BestHTTP.WebSocket.WebSocket, System.String>();
        // Forwards each text message to interpreted code as the socket plus the message string. A
        // message "ping" reaches the Action as (socket, "ping").
        appDomain.DelegateManager.RegisterDelegateConvertor<BestHTTP.WebSocket.OnWebSocketMessageDelegate>((act) =>
        {
            return new BestHTTP.WebSocket.OnWebSocketMessageDelegate((websocket, message) =>
            {
                ((System.Action<BestHTTP.WebSocket.WebSocket, System.String>)act)(websocket, message);
            });
        });
        // The (WebSocket, byte[]) shape is for binary messages. Arrays are reference types, so the
        // interpreted side receives the same array object the library passed to the wrapper.
        appDomain.DelegateManager.RegisterMethodDelegate<BestHTTP.WebSocket.WebSocket, System.Byte[]>();
        // Converts to OnWebSocketBinaryDelegate. The wrapper makes no copy and does no length
        // check before forwarding.
        appDomain.DelegateManager.RegisterDelegateConvertor<BestHTTP.WebSocket.OnWebSocketBinaryDelegate>((act) =>
        {
            return new BestHTTP.WebSocket.OnWebSocketBinaryDelegate((websocket, bytes) =>
            {
                ((System.Action<BestHTTP.WebSocket.WebSocket, System.Byte[]>)act)(websocket, bytes);
            });
        });
        // The (WebSocket, ushort, string) shape is for the close event: a 16-bit close code
        // followed by a message.
        appDomain.DelegateManager.RegisterMethodDelegate<BestHTTP.WebSocket.WebSocket, System.UInt16, System.String>();
        // Wraps the close callback so that the ushort code, for example 1000, and the message
        // reach interpreted code unchanged and in the same order.
        appDomain.DelegateManager.RegisterDelegateConvertor<BestHTTP.WebSocket.OnWebSocketClosedDelegate>((act) =>
        {
            return new BestHTTP.WebSocket.OnWebSocketClosedDelegate((websocket, code, message) =>
            {
                ((System.Action<BestHTTP.WebSocket.WebSocket, System.UInt16, System.String>)act)(websocket, code, message);
            });
        });
        // The (WebSocket, Exception) shape is for the error event. The exception object itself is
        // passed through; it is not turned into text.
        appDomain.DelegateManager.RegisterMethodDelegate<BestHTTP.WebSocket.WebSocket, System.Exception>();
        // Converts to OnWebSocketErrorDelegate. Like every wrapper in this method it has no try or
        // catch, so an exception thrown by the interpreted handler propagates out of the wrapper
        // to whatever invoked the delegate.
        appDomain.DelegateManager.RegisterDelegateConvertor<BestHTTP.WebSocket.OnWebSocketErrorDelegate>((act) =>
        {
            return new BestHTTP.WebSocket.OnWebSocketErrorDelegate((websocket, ex) =>
            {
                ((System.Action<BestHTTP.WebSocket.WebSocket, System.Exception>)act)(websocket, ex);
            });
        });
        // The error-description callback has the same string shape as the message callback above.
        // Only the convertor type tells them apart.
        appDomain.DelegateManager.RegisterMethodDelegate<BestHTTP.WebSocket.WebSocket, System.String>();
        // Wraps Action<WebSocket, string> for OnWebSocketErrorDescriptionDelegate, passing the
        // reason string as the second argument.
        appDomain.DelegateManager.RegisterDelegateConvertor<BestHTTP.WebSocket.OnWebSocketErrorDescriptionDelegate>((act) =>
        {
            return new BestHTTP.WebSocket.OnWebSocketErrorDescriptionDelegate((websocket, reason) =>
            {
                ((System.Action<BestHTTP.WebSocket.WebSocket, System.String>)act)(websocket, reason);
            });
        });
        // One Action<string, uint, int> serves every Agora callback of channel name, uid and
        // elapsed, including the rejoin handler below.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.UInt32, System.Int32>();
        // Agora join-success convertor. Channel name, uid and elapsed are forwarded in that order,
        // so ("room", 1001, 350) arrives exactly as given.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnJoinChannelSuccessHandler>((act) =>
        {
            return new agora_gaming_rtc.OnJoinChannelSuccessHandler((channelName, uid, elapsed) =>
            {
                ((System.Action<System.String, System.UInt32, System.Int32>)act)(channelName, uid, elapsed);
            });
        });
        // Action<RtcStats> is registered again here for the leave-channel handler, which carries
        // the same stats type as the rtc-stats event.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.RtcStats>();
        // Converts OnLeaveChannelHandler by handing the RtcStats value it receives to the Action.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLeaveChannelHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLeaveChannelHandler((stats) =>
            {
                ((System.Action<agora_gaming_rtc.RtcStats>)act)(stats);
            });
        });
        // Because rejoin casts to the same Action as join, one interpreted method of that shape
        // can be converted to either handler type.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnReJoinChannelSuccessHandler>((act) =>
        {
            return new agora_gaming_rtc.OnReJoinChannelSuccessHandler((channelName, uid, elapsed) =>
            {
                ((System.Action<System.String, System.UInt32, System.Int32>)act)(channelName, uid, elapsed);
            });
        });
        // Parameterless Agora events such as this connection-lost handler are converted by casting
        // act to System.Action and calling it with no arguments. No Action shape is registered for
        // them in this method.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnConnectionLostHandler>((act) =>
        {
            return new agora_gaming_rtc.OnConnectionLostHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The connection-interrupted handler is also forwarded as a plain System.Action call with
        // no arguments.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnConnectionInterruptedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnConnectionInterruptedHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The token-request handler is another call of act with no arguments.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRequestTokenHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRequestTokenHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The (uint, int) shape is shared by this user-joined handler and, further down, by the
        // first-remote-audio-frame and first-remote-audio-decoded handlers.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32>();
        // Forwards a joining user's uid and the elapsed value. For uid 1001 and elapsed 350, the
        // Action is called as (1001, 350).
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserJoinedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserJoinedHandler((uid, elapsed) =>
            {
                ((System.Action<System.UInt32, System.Int32>)act)(uid, elapsed);
            });
        });
        // The (uint, USER_OFFLINE_REASON) shape delivers the reason as the Agora enum, not as an
        // int.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, agora_gaming_rtc.USER_OFFLINE_REASON>();
        // Converts the user-offline handler, so interpreted code receives the uid first and the
        // enum reason second.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserOfflineHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserOfflineHandler((uid, reason) =>
            {
                ((System.Action<System.UInt32, agora_gaming_rtc.USER_OFFLINE_REASON>)act)(uid, reason);
            });
        });
        // The (AudioVolumeInfo[], int, int) shape is for volume indication: a speakers array, a
        // speaker count and a total volume.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.AudioVolumeInfo[], System.Int32, System.Int32>();
        // Forwards the speakers array together with speakerNumber and totalVolume. The wrapper
        // does not compare the count with the array length.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnVolumeIndicationHandler>((act) =>
        {
            return new agora_gaming_rtc.OnVolumeIndicationHandler((speakers, speakerNumber, totalVolume) =>
            {
                ((System.Action<agora_gaming_rtc.AudioVolumeInfo[], System.Int32, System.Int32>)act)(speakers, speakerNumber, totalVolume);
            });
        });
        // The (uint, bool) shape is cast to by the audio-mute, video-mute, enable-video,
        // enable-local-video and remote-subscribe-fallback wrappers.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Boolean>();
        // Converts the audio-mute handler. The uid comes first, and muted is passed on as the
        // engine gave it.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserMutedAudioHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserMutedAudioHandler((uid, muted) =>
            {
                ((System.Action<System.UInt32, System.Boolean>)act)(uid, muted);
            });
        });
        // The (int, string) shape is for SDK warnings and, below, errors: a numeric code followed
        // by a message.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.String>();
        // The warning wrapper forwards the code as a plain int and leaves its meaning to the
        // receiving method.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnSDKWarningHandler>((act) =>
        {
            return new agora_gaming_rtc.OnSDKWarningHandler((warn, msg) =>
            {
                ((System.Action<System.Int32, System.String>)act)(warn, msg);
            });
        });
        // The error handler reuses the (int, string) shape of the warning handler.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnSDKErrorHandler>((act) =>
        {
            // Builds the error wrapper, forwarding err and msg without reordering.
            return new agora_gaming_rtc.OnSDKErrorHandler((err, msg) =>
            {
                ((System.Action<System.Int32, System.String>)act)(err, msg);
            });
        });
        // This second convertor for OnRtcStatsHandler builds the same wrapper as the first one.
        // Whichever of the two is used, the forwarding is identical.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRtcStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRtcStatsHandler((stats) =>
            {
                ((System.Action<agora_gaming_rtc.RtcStats>)act)(stats);
            });
        });
        // The audio-mixing-finished handler is a parameterless call of act.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioMixingFinishedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioMixingFinishedHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The AUDIO_ROUTE shape is for the route-change handler. The route arrives as the enum
        // value.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.AUDIO_ROUTE>();
        // Forwards the new audio route to interpreted code unchanged.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioRouteChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioRouteChangedHandler((route) =>
            {
                ((System.Action<agora_gaming_rtc.AUDIO_ROUTE>)act)(route);
            });
        });
        // The (uint, int, int, int) shape carries uid, width, height and elapsed. It is used by
        // the first-remote-video-decoded, video-size-changed and first-remote-video-frame
        // handlers.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32, System.Int32, System.Int32>();
        // Wraps the first-decoded handler. For a 640 by 360 stream from uid 1001 after 200, the
        // Action receives (1001, 640, 360, 200).
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnFirstRemoteVideoDecodedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnFirstRemoteVideoDecodedHandler((uid, width, height, elapsed) =>
            {
                ((System.Action<System.UInt32, System.Int32, System.Int32, System.Int32>)act)(uid, width, height, elapsed);
            });
        });
        // Video-size-changed shares the decoded handler's shape and argument order, so width and
        // height keep their positions.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnVideoSizeChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnVideoSizeChangedHandler((uid, width, height, elapsed) =>
            {
                ((System.Action<System.UInt32, System.Int32, System.Int32, System.Int32>)act)(uid, width, height, elapsed);
            });
        });
        // The (CLIENT_ROLE_TYPE, CLIENT_ROLE_TYPE) shape puts the old role first and the new role
        // second.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.CLIENT_ROLE_TYPE, agora_gaming_rtc.CLIENT_ROLE_TYPE>();
        // Converts the role-change handler without reordering. Swapping the arguments here would
        // silently invert which role is reported as new, since both have the same type.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnClientRoleChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnClientRoleChangedHandler((oldRole, newRole) =>
            {
                ((System.Action<agora_gaming_rtc.CLIENT_ROLE_TYPE, agora_gaming_rtc.CLIENT_ROLE_TYPE>)act)(oldRole, newRole);
            });
        });
        // Func<byte[], int, int> returns an int, unlike the Action shapes around it. No convertor
        // for it is registered in this method.
        appDomain.DelegateManager.RegisterFunctionDelegate<System.Byte[], System.Int32, System.Int32>();
        // Action<string, int, int> is registered here without a convertor. The Agora audio and
        // video device-state wrappers and several Ali wrappers further down cast to this same
        // shape.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Int32, System.Int32>();
        // The video mute handler reuses the Action<uint, bool> shape registered for audio mute
        // above.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserMuteVideoHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserMuteVideoHandler((uid, muted) =>
            {
                ((System.Action<System.UInt32, System.Boolean>)act)(uid, muted);
            });
        });
        // The Action<bool> shape is registered here for microphone-enabled, and again further down
        // for the audio-only fallback and the gallery-save completion.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Boolean>();
        // Forwards isEnabled to interpreted code as given.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnMicrophoneEnabledHandler>((act) =>
        {
            return new agora_gaming_rtc.OnMicrophoneEnabledHandler((isEnabled) =>
            {
                ((System.Action<System.Boolean>)act)(isEnabled);
            });
        });
        // The (int, string, string) shape is for the API-executed handler: an error code, the API
        // name and its result text.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.String, System.String>();
        // Converts the API-executed handler, keeping the order err, api, result. The two strings
        // share a type, so only this order tells them apart.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnApiExecutedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnApiExecutedHandler((err, api, result) =>
            {
                ((System.Action<System.Int32, System.String, System.String>)act)(err, api, result);
            });
        });
        // The Action<int> shape is registered repeatedly below, once for each single-int callback.
        // The Ali join, publish, bye, warning and error wrappers also cast to it.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32>();
        // The last-mile quality handler forwards one int quality value as it is.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLastmileQualityHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLastmileQualityHandler((quality) =>
            {
                ((System.Action<System.Int32>)act)(quality);
            });
        });
        // Action<int> is registered again, this time for the elapsed value of the
        // first-local-audio-frame handler.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32>();
        // The wrapper forwards only elapsed, because this local event carries no uid.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnFirstLocalAudioFrameHandler>((act) =>
        {
            return new agora_gaming_rtc.OnFirstLocalAudioFrameHandler((elapsed) =>
            {
                ((System.Action<System.Int32>)act)(elapsed);
            });
        });
        // Action<uint, int> is registered again, for the first remote audio frame, where the uid
        // parameter is named userId.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32>();
        // Forwards userId and then elapsed.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnFirstRemoteAudioFrameHandler>((act) =>
        {
            return new agora_gaming_rtc.OnFirstRemoteAudioFrameHandler((userId, elapsed) =>
            {
                ((System.Action<System.UInt32, System.Int32>)act)(userId, elapsed);
            });
        });
        // The (uint, int, ushort, ushort) shape is for audio quality: the user, the quality, then
        // delay and lost as 16-bit values.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32, System.UInt16, System.UInt16>();
        // Converts the audio-quality handler. delay and lost stay ushort, so on the interpreted
        // side they lie between 0 and 65535 and are never negative.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioQualityHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioQualityHandler((userId, quality, delay, lost) =>
            {
                ((System.Action<System.UInt32, System.Int32, System.UInt16, System.UInt16>)act)(userId, quality, delay, lost);
            });
        });
        // Registers the join shape Action<string, uint, int> again, this time for stream-injected
        // status: url, userId and status.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.UInt32, System.Int32>();
        // Forwards the injected stream's url, the user id and an int status.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnStreamInjectedStatusHandler>((act) =>
        {
            return new agora_gaming_rtc.OnStreamInjectedStatusHandler((url, userId, status) =>
            {
                ((System.Action<System.String, System.UInt32, System.Int32>)act)(url, userId, status);
            });
        });
        // The Action<string> shape is shared with the token-will-expire handler and with the Ali
        // online and offline wrappers.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String>();
        // The stream-unpublished handler passes only the url.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnStreamUnpublishedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnStreamUnpublishedHandler((url) =>
            {
                ((System.Action<System.String>)act)(url);
            });
        });
        // The (string, int) shape is for stream-published: a url and an error code.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Int32>();
        // Forwards url and error. The wrapper treats no error value specially, including zero.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnStreamPublishedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnStreamPublishedHandler((url, error) =>
            {
                ((System.Action<System.String, System.Int32>)act)(url, error);
            });
        });
        // The (uint, int, string, int) shape is for stream messages: the sender uid, a stream id,
        // the data as a string and a length.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32, System.String, System.Int32>();
        // Forwards data and length together without checking that the length matches the string.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnStreamMessageHandler>((act) =>
        {
            return new agora_gaming_rtc.OnStreamMessageHandler((userId, streamId, data, length) =>
            {
                ((System.Action<System.UInt32, System.Int32, System.String, System.Int32>)act)(userId, streamId, data, length);
            });
        });
        // The connection-banned handler is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnConnectionBannedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnConnectionBannedHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The (CONNECTION_STATE_TYPE, CONNECTION_CHANGED_REASON_TYPE) shape puts the new state
        // first and the reason second.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.CONNECTION_STATE_TYPE, agora_gaming_rtc.CONNECTION_CHANGED_REASON_TYPE>();
        // Converts the connection-state handler, keeping the state before the reason.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnConnectionStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnConnectionStateChangedHandler((state, reason) =>
            {
                ((System.Action<agora_gaming_rtc.CONNECTION_STATE_TYPE, agora_gaming_rtc.CONNECTION_CHANGED_REASON_TYPE>)act)(state, reason);
            });
        });
        // Action<string> is registered again, here for the token-will-expire handler.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String>();
        // Forwards the token string from the engine to interpreted code.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnTokenPrivilegeWillExpireHandler>((act) =>
        {
            return new agora_gaming_rtc.OnTokenPrivilegeWillExpireHandler((token) =>
            {
                ((System.Action<System.String>)act)(token);
            });
        });
        // Action<uint> is for the active-speaker handler, which carries only a uid.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32>();
        // Forwards the uid of the active speaker.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnActiveSpeakerHandler>((act) =>
        {
            return new agora_gaming_rtc.OnActiveSpeakerHandler((uid) =>
            {
                ((System.Action<System.UInt32>)act)(uid);
            });
        });
        // The video-stopped handler is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnVideoStoppedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnVideoStoppedHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The (int, int, int) shape is for the first local video frame: width, height and elapsed,
        // with no uid.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, System.Int32>();
        // Converts that handler, keeping width, height and elapsed in order.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnFirstLocalVideoFrameHandler>((act) =>
        {
            return new agora_gaming_rtc.OnFirstLocalVideoFrameHandler((width, height, elapsed) =>
            {
                ((System.Action<System.Int32, System.Int32, System.Int32>)act)(width, height, elapsed);
            });
        });
        // The (uint, int, int, int) shape is registered again, this time for
        // first-remote-video-frame.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32, System.Int32, System.Int32>();
        // Forwards arguments the same way as the decoded and size-changed wrappers: uid, width,
        // height, elapsed.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnFirstRemoteVideoFrameHandler>((act) =>
        {
            return new agora_gaming_rtc.OnFirstRemoteVideoFrameHandler((uid, width, height, elapsed) =>
            {
                ((System.Action<System.UInt32, System.Int32, System.Int32, System.Int32>)act)(uid, width, height, elapsed);
            });
        });
        // The (uint, bool) shape is registered again, for enable-video.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Boolean>();
        // Forwards the uid and the enabled flag.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserEnableVideoHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserEnableVideoHandler((uid, enabled) =>
            {
                ((System.Action<System.UInt32, System.Boolean>)act)(uid, enabled);
            });
        });
        // The (uint, bool) shape is registered once more, for enable-local-video.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Boolean>();
        // Forwards the uid and the enabled flag for the local-video event.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserEnableLocalVideoHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserEnableLocalVideoHandler((uid, enabled) =>
            {
                ((System.Action<System.UInt32, System.Boolean>)act)(uid, enabled);
            });
        });
        // The (uint, REMOTE_VIDEO_STATE, REMOTE_VIDEO_STATE_REASON, int) shape carries uid, state,
        // reason and elapsed.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, agora_gaming_rtc.REMOTE_VIDEO_STATE, agora_gaming_rtc.REMOTE_VIDEO_STATE_REASON, System.Int32>();
        // Converts remote video state changes. The remote audio wrapper further down has the same
        // layout with audio enums.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteVideoStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteVideoStateChangedHandler((uid, state, reason, elapsed) =>
            {
                ((System.Action<System.UInt32, agora_gaming_rtc.REMOTE_VIDEO_STATE, agora_gaming_rtc.REMOTE_VIDEO_STATE_REASON, System.Int32>)act)(uid, state, reason, elapsed);
            });
        });
        // Action<bool> is registered again, for local publish fallback.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Boolean>();
        // Forwards isFallbackOrRecover, a single flag that covers both directions of the change.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLocalPublishFallbackToAudioOnlyHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLocalPublishFallbackToAudioOnlyHandler((isFallbackOrRecover) =>
            {
                ((System.Action<System.Boolean>)act)(isFallbackOrRecover);
            });
        });
        // The (uint, bool) shape is registered again, for remote subscribe fallback.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Boolean>();
        // Forwards the remote uid and the same fallback-or-recover flag.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteSubscribeFallbackToAudioOnlyHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteSubscribeFallbackToAudioOnlyHandler((uid, isFallbackOrRecover) =>
            {
                ((System.Action<System.UInt32, System.Boolean>)act)(uid, isFallbackOrRecover);
            });
        });
        // The (uint, int, int) shape is for network quality: a uid, then tx quality and rx
        // quality.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32, System.Int32>();
        // Keeps txQuality before rxQuality, so a call with (1001, 1, 2) reaches the Action with tx
        // 1 and rx 2.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnNetworkQualityHandler>((act) =>
        {
            return new agora_gaming_rtc.OnNetworkQualityHandler((uid, txQuality, rxQuality) =>
            {
                ((System.Action<System.UInt32, System.Int32, System.Int32>)act)(uid, txQuality, rxQuality);
            });
        });
        // Each of the next three stats events gets its own single-argument shape typed to its
        // stats struct, starting with LocalVideoStats.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.LocalVideoStats>();
        // Forwards the local video stats value.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLocalVideoStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLocalVideoStatsHandler((localVideoStats) =>
            {
                ((System.Action<agora_gaming_rtc.LocalVideoStats>)act)(localVideoStats);
            });
        });
        // RemoteVideoStats shape for the per-remote video stats event.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.RemoteVideoStats>();
        // Forwards the remote video stats value.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteVideoStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteVideoStatsHandler((remoteVideoStats) =>
            {
                ((System.Action<agora_gaming_rtc.RemoteVideoStats>)act)(remoteVideoStats);
            });
        });
        // RemoteAudioStats shape for the per-remote audio stats event.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.RemoteAudioStats>();
        // Forwards the remote audio stats value.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteAudioStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteAudioStatsHandler((remoteAudioStats) =>
            {
                ((System.Action<agora_gaming_rtc.RemoteAudioStats>)act)(remoteAudioStats);
            });
        });
        // The (string, int, int) shape is registered again, for audio device state: a device id,
        // then the type and the state as ints.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Int32, System.Int32>();
        // Forwards deviceId, deviceType and deviceState in order. The video device wrapper further
        // down uses the same shape.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioDeviceStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioDeviceStateChangedHandler((deviceId, deviceType, deviceState) =>
            {
                ((System.Action<System.String, System.Int32, System.Int32>)act)(deviceId, deviceType, deviceState);
            });
        });
        // The camera-ready handler is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnCameraReadyHandler>((act) =>
        {
            return new agora_gaming_rtc.OnCameraReadyHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The (int, int, int, int) shape is for camera area events: x, y, width, height.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, System.Int32, System.Int32>();
        // Converts focus-area changes, keeping the order x, y, width, height.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnCameraFocusAreaChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnCameraFocusAreaChangedHandler((x, y, width, height) =>
            {
                ((System.Action<System.Int32, System.Int32, System.Int32, System.Int32>)act)(x, y, width, height);
            });
        });
        // The same int quadruple is registered again for exposure-area changes.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, System.Int32, System.Int32>();
        // Forwards the exposure rectangle the same way as the focus area.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnCameraExposureAreaChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnCameraExposureAreaChangedHandler((x, y, width, height) =>
            {
                ((System.Action<System.Int32, System.Int32, System.Int32, System.Int32>)act)(x, y, width, height);
            });
        });
        // Remote-audio-mixing-begin is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteAudioMixingBeginHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteAudioMixingBeginHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // Remote-audio-mixing-end is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteAudioMixingEndHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteAudioMixingEndHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // Action<int> is registered again, for audio-effect-finished.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32>();
        // Forwards the soundId of the effect that finished.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioEffectFinishedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioEffectFinishedHandler((soundId) =>
            {
                ((System.Action<System.Int32>)act)(soundId);
            });
        });
        // The (string, int, int) shape is registered again, for video device state.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Int32, System.Int32>();
        // Forwards the video device id, type and state in the same order as the audio device
        // wrapper.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnVideoDeviceStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnVideoDeviceStateChangedHandler((deviceId, deviceType, deviceState) =>
            {
                ((System.Action<System.String, System.Int32, System.Int32>)act)(deviceId, deviceType, deviceState);
            });
        });
        // The (uint, ushort, ushort, ushort) shape is for transport stats: uid, delay, lost and
        // rxKBitRate.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.UInt16, System.UInt16, System.UInt16>();
        // Converts remote video transport stats. All three counters stay 16-bit unsigned, so each
        // ranges from 0 to 65535.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteVideoTransportStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteVideoTransportStatsHandler((uid, delay, lost, rxKBitRate) =>
            {
                ((System.Action<System.UInt32, System.UInt16, System.UInt16, System.UInt16>)act)(uid, delay, lost, rxKBitRate);
            });
        });
        // The same shape is registered again, for audio transport stats.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.UInt16, System.UInt16, System.UInt16>();
        // Forwards audio transport stats in the same order as the video wrapper.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteAudioTransportStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteAudioTransportStatsHandler((uid, delay, lost, rxKBitRate) =>
            {
                ((System.Action<System.UInt32, System.UInt16, System.UInt16, System.UInt16>)act)(uid, delay, lost, rxKBitRate);
            });
        });
        // Transcoding-updated is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnTranscodingUpdatedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnTranscodingUpdatedHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The (MEDIA_DEVICE_TYPE, int, bool) shape carries a device type, a volume and a muted
        // flag.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.MEDIA_DEVICE_TYPE, System.Int32, System.Boolean>();
        // Forwards the device type, the volume and the muted flag.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioDeviceVolumeChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioDeviceVolumeChangedHandler((deviceType, volume, muted) =>
            {
                ((System.Action<agora_gaming_rtc.MEDIA_DEVICE_TYPE, System.Int32, System.Boolean>)act)(deviceType, volume, muted);
            });
        });
        // Media-engine-start-call-success is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnMediaEngineStartCallSuccessHandler>((act) =>
        {
            return new agora_gaming_rtc.OnMediaEngineStartCallSuccessHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // Media-engine-load-success is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnMediaEngineLoadSuccessHandler>((act) =>
        {
            return new agora_gaming_rtc.OnMediaEngineLoadSuccessHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The (AUDIO_MIXING_STATE_TYPE, AUDIO_MIXING_ERROR_TYPE) shape puts the state first and
        // the error second.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.AUDIO_MIXING_STATE_TYPE, agora_gaming_rtc.AUDIO_MIXING_ERROR_TYPE>();
        // Forwards state and errorCode unchanged.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnAudioMixingStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnAudioMixingStateChangedHandler((state, errorCode) =>
            {
                ((System.Action<agora_gaming_rtc.AUDIO_MIXING_STATE_TYPE, agora_gaming_rtc.AUDIO_MIXING_ERROR_TYPE>)act)(state, errorCode);
            });
        });
        // The (uint, int) shape is registered again, for first-remote-audio-decoded.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.Int32>();
        // Forwards the uid and elapsed.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnFirstRemoteAudioDecodedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnFirstRemoteAudioDecodedHandler((uid, elapsed) =>
            {
                ((System.Action<System.UInt32, System.Int32>)act)(uid, elapsed);
            });
        });
        // The (LOCAL_VIDEO_STREAM_STATE, LOCAL_VIDEO_STREAM_ERROR) shape puts the state before the
        // error.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.LOCAL_VIDEO_STREAM_STATE, agora_gaming_rtc.LOCAL_VIDEO_STREAM_ERROR>();
        // Converts local video state changes, forwarding both enums.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLocalVideoStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLocalVideoStateChangedHandler((localVideoState, error) =>
            {
                ((System.Action<agora_gaming_rtc.LOCAL_VIDEO_STREAM_STATE, agora_gaming_rtc.LOCAL_VIDEO_STREAM_ERROR>)act)(localVideoState, error);
            });
        });
        // The (string, RTMP_STREAM_PUBLISH_STATE, RTMP_STREAM_PUBLISH_ERROR) shape carries a url,
        // a state and an error.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, agora_gaming_rtc.RTMP_STREAM_PUBLISH_STATE, agora_gaming_rtc.RTMP_STREAM_PUBLISH_ERROR>();
        // Forwards url, state and errCode in order.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRtmpStreamingStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRtmpStreamingStateChangedHandler((url, state, errCode) =>
            {
                ((System.Action<System.String, agora_gaming_rtc.RTMP_STREAM_PUBLISH_STATE, agora_gaming_rtc.RTMP_STREAM_PUBLISH_ERROR>)act)(url, state, errCode);
            });
        });
        // The NETWORK_TYPE shape is for the network-type-changed handler.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.NETWORK_TYPE>();
        // Forwards the new network type enum.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnNetworkTypeChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnNetworkTypeChangedHandler((type) =>
            {
                ((System.Action<agora_gaming_rtc.NETWORK_TYPE>)act)(type);
            });
        });
        // The LastmileProbeResult shape carries the probe result as a single value.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.LastmileProbeResult>();
        // Forwards the probe result to interpreted code.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLastmileProbeResultHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLastmileProbeResultHandler((result) =>
            {
                ((System.Action<agora_gaming_rtc.LastmileProbeResult>)act)(result);
            });
        });
        // The (uint, string) shape carries the local uid and the user account string.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.String>();
        // Forwards the id and userAccount from local registration.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLocalUserRegisteredHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLocalUserRegisteredHandler((id, userAccount) =>
            {
                ((System.Action<System.UInt32, System.String>)act)(id, userAccount);
            });
        });
        // The (uint, UserInfo) shape is for user info updates.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, agora_gaming_rtc.UserInfo>();
        // Forwards the uid and its UserInfo.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnUserInfoUpdatedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnUserInfoUpdatedHandler((uid, userInfo) =>
            {
                ((System.Action<System.UInt32, agora_gaming_rtc.UserInfo>)act)(uid, userInfo);
            });
        });
        // The (LOCAL_AUDIO_STREAM_STATE, LOCAL_AUDIO_STREAM_ERROR) shape is the audio counterpart
        // of the local video state shape.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.LOCAL_AUDIO_STREAM_STATE, agora_gaming_rtc.LOCAL_AUDIO_STREAM_ERROR>();
        // Forwards the local audio state and error.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLocalAudioStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLocalAudioStateChangedHandler((state, error) =>
            {
                ((System.Action<agora_gaming_rtc.LOCAL_AUDIO_STREAM_STATE, agora_gaming_rtc.LOCAL_AUDIO_STREAM_ERROR>)act)(state, error);
            });
        });
        // The (uint, REMOTE_AUDIO_STATE, REMOTE_AUDIO_STATE_REASON, int) shape mirrors the remote
        // video state layout.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, agora_gaming_rtc.REMOTE_AUDIO_STATE, agora_gaming_rtc.REMOTE_AUDIO_STATE_REASON, System.Int32>();
        // Forwards uid, state, reason and elapsed.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnRemoteAudioStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnRemoteAudioStateChangedHandler((uid, state, reason, elapsed) =>
            {
                ((System.Action<System.UInt32, agora_gaming_rtc.REMOTE_AUDIO_STATE, agora_gaming_rtc.REMOTE_AUDIO_STATE_REASON, System.Int32>)act)(uid, state, reason, elapsed);
            });
        });
        // The LocalAudioStats shape is for the local audio stats event.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.LocalAudioStats>();
        // Forwards the local audio stats value.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnLocalAudioStatsHandler>((act) =>
        {
            return new agora_gaming_rtc.OnLocalAudioStatsHandler((localAudioStats) =>
            {
                ((System.Action<agora_gaming_rtc.LocalAudioStats>)act)(localAudioStats);
            });
        });
        // The (CHANNEL_MEDIA_RELAY_STATE, CHANNEL_MEDIA_RELAY_ERROR) shape is for relay state
        // changes.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.CHANNEL_MEDIA_RELAY_STATE, agora_gaming_rtc.CHANNEL_MEDIA_RELAY_ERROR>();
        // Forwards the relay state and its code.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnChannelMediaRelayStateChangedHandler>((act) =>
        {
            return new agora_gaming_rtc.OnChannelMediaRelayStateChangedHandler((state, code) =>
            {
                ((System.Action<agora_gaming_rtc.CHANNEL_MEDIA_RELAY_STATE, agora_gaming_rtc.CHANNEL_MEDIA_RELAY_ERROR>)act)(state, code);
            });
        });
        // The CHANNEL_MEDIA_RELAY_EVENT shape is for relay events.
        appDomain.DelegateManager.RegisterMethodDelegate<agora_gaming_rtc.CHANNEL_MEDIA_RELAY_EVENT>();
        // Forwards the relay event enum.
        appDomain.DelegateManager.RegisterDelegateConvertor<agora_gaming_rtc.OnChannelMediaRelayEventHandler>((act) =>
        {
            return new agora_gaming_rtc.OnChannelMediaRelayEventHandler((events) =>
            {
                ((System.Action<agora_gaming_rtc.CHANNEL_MEDIA_RELAY_EVENT>)act)(events);
            });
        });
        // Action<uint, string, Transform> gets no convertor here. It only lets interpreted methods
        // of that shape be bound where host code takes that Action type.
        appDomain.DelegateManager.RegisterMethodDelegate<System.UInt32, System.String, UnityEngine.Transform>();
        // The (ePickImageFinishReason, Texture2D) shape is for picking a single image.
        appDomain.DelegateManager.RegisterMethodDelegate<ePickImageFinishReason, UnityEngine.Texture2D>();
        // Converts MediaLibrary.PickImageCompletion. The reason comes first and the picked texture
        // second, and the wrapper passes both on whatever the reason is.
        appDomain.DelegateManager.RegisterDelegateConvertor<MediaLibrary.PickImageCompletion>((act) =>
        {
            return new MediaLibrary.PickImageCompletion((_reason, _image) =>
            {
                ((System.Action<ePickImageFinishReason, UnityEngine.Texture2D>)act)(_reason, _image);
            });
        });
        // The (ePickImageFinishReason, string[]) shape is for picking several images, delivered as
        // an array of paths.
        appDomain.DelegateManager.RegisterMethodDelegate<ePickImageFinishReason, System.String[]>();
        // Forwards the reason and the paths array.
        appDomain.DelegateManager.RegisterDelegateConvertor<MediaLibrary.PickImagesCompletion>((act) =>
        {
            return new MediaLibrary.PickImagesCompletion((_reason, _path) =>
            {
                ((System.Action<ePickImageFinishReason, System.String[]>)act)(_reason, _path);
            });
        });
        // Action<bool> is registered again, for the gallery-save completion.
        appDomain.DelegateManager.RegisterMethodDelegate<System.Boolean>();
        // Forwards the success flag of the save.
        appDomain.DelegateManager.RegisterDelegateConvertor<MediaLibrary.SaveImageToGalleryCompletion>((act) =>
        {
            return new MediaLibrary.SaveImageToGalleryCompletion((_success) =>
            {
                ((System.Action<System.Boolean>)act)(_success);
            });
        });
        // The three-argument AVPro shape is player, event type, error code.
        appDomain.DelegateManager.RegisterMethodDelegate<RenderHeads.Media.AVProVideo.MediaPlayer, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType, RenderHeads.Media.AVProVideo.ErrorCode>();
        // Converts UnityAction<MediaPlayer, EventType, ErrorCode>, the listener type for a
        // three-argument UnityEvent, so interpreted code can be added as a listener of that type.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<RenderHeads.Media.AVProVideo.MediaPlayer, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType, RenderHeads.Media.AVProVideo.ErrorCode>>((act) =>
        {
            return new UnityEngine.Events.UnityAction<RenderHeads.Media.AVProVideo.MediaPlayer, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType, RenderHeads.Media.AVProVideo.ErrorCode>((arg0, arg1, arg2) =>
            {
                ((System.Action<RenderHeads.Media.AVProVideo.MediaPlayer, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType, RenderHeads.Media.AVProVideo.ErrorCode>)act)(arg0, arg1, arg2);
            });
        });
        // This Action<Texture2D> shape is also the one the UnityAction<Texture2D> convertor near
        // the top casts to.
        appDomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Texture2D>();
        // Converts the ProcessExtractedFrame callback, forwarding the extracted frame texture.
        appDomain.DelegateManager.RegisterDelegateConvertor<RenderHeads.Media.AVProVideo.MediaPlayer.ProcessExtractedFrame>((act) =>
        {
            return new RenderHeads.Media.AVProVideo.MediaPlayer.ProcessExtractedFrame((extractedFrame) =>
            {
                ((System.Action<UnityEngine.Texture2D>)act)(extractedFrame);
            });
        });
        // Registers Func<byte[], int, int> again, the same shape as above.
        appDomain.DelegateManager.RegisterFunctionDelegate<System.Byte[], System.Int32, System.Int32>();
        // The Ali RTC convertors start here. The join notify passes only an int error code and
        // casts to Action<int>.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnJoinChannelNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnJoinChannelNotifyHandler((errorCode) =>
            {
                ((System.Action<System.Int32>)act)(errorCode);
            });
        });
        // The publish notify passes a single int error code in the same way.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnPublishNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnPublishNotifyHandler((errorCode) =>
            {
                ((System.Action<System.Int32>)act)(errorCode);
            });
        });
        // Action<string, int, int> is registered again before the Ali wrappers that cast to it.
        appDomain.DelegateManager.RegisterMethodDelegate<System.String, System.Int32, System.Int32>();
        // Converts the Ali subscribe notify, passing the user id string first.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnSubscribeNotifyHandler>((act) =>
        {
            // The subscribe callback passes video before audio, while the track-available and
            // subscribe-changed callbacks below pass audio before video. All three use
            // the same Action<string, int, int>, so argument order is not checked by type.
            return new ali_unity_rtc.IAliRtcEngine.OnSubscribeNotifyHandler((userId, videoTrack, audioTrack) =>
            {
                ((System.Action<System.String, System.Int32, System.Int32>)act)(userId, videoTrack, audioTrack);
            });
        });
        // The online notify passes only the remote user id string and casts to Action<string>.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnRemoteUserOnLineNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnRemoteUserOnLineNotifyHandler((userId) =>
            {
                ((System.Action<System.String>)act)(userId);
            });
        });
        // The offline notify mirrors the online one and uses the same Action<string>.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnRemoteUserOffLineNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnRemoteUserOffLineNotifyHandler((userId) =>
            {
                ((System.Action<System.String>)act)(userId);
            });
        });
        // Track-available forwards userId, audioTrack and videoTrack.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnRemoteTrackAvailableNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnRemoteTrackAvailableNotifyHandler((userId, audioTrack, videoTrack) =>
            {
                ((System.Action<System.String, System.Int32, System.Int32>)act)(userId, audioTrack, videoTrack);
            });
        });
        // Subscribe-changed forwards the same triple in the same order as track-available.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnSubscribeChangedNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnSubscribeChangedNotifyHandler((userId, audioTrack, videoTrack) =>
            {
                ((System.Action<System.String, System.Int32, System.Int32>)act)(userId, audioTrack, videoTrack);
            });
        });
        // Ali network quality passes a string user id followed by up and down quality, whereas the
        // Agora network quality wrapper uses a uint uid.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnNetworkQualityChangedNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnNetworkQualityChangedNotifyHandler((userId, upQuality, downQuality) =>
            {
                ((System.Action<System.String, System.Int32, System.Int32>)act)(userId, upQuality, downQuality);
            });
        });
        // The Ali connection-lost notify is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnConnectionLostNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnConnectionLostNotifyHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // Try-to-reconnect is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnTryToReconnectNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnTryToReconnectNotifyHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // Connection-recovery is a parameterless call.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnConnectionRecoveryNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnConnectionRecoveryNotifyHandler(() =>
            {
                ((System.Action)act)();
            });
        });
        // The bye notify forwards a single int code through Action<int>.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnByeNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnByeNotifyHandler((code) =>
            {
                ((System.Action<System.Int32>)act)(code);
            });
        });
        // The warning notify forwards a single int code.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnOccurWarningNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnOccurWarningNotifyHandler((code) =>
            {
                ((System.Action<System.Int32>)act)(code);
            });
        });
        // The error notify forwards a single int error value, the last registration of the method.
        appDomain.DelegateManager.RegisterDelegateConvertor<ali_unity_rtc.IAliRtcEngine.OnOccurErrorNotifyHandler>((act) =>
        {
            return new ali_unity_rtc.IAliRtcEngine.OnOccurErrorNotifyHandler((error) =>
            {
                ((System.Action<System.Int32>)act)(error);
            });
        });
    }
}
