/*
 * Checks what MethodManager.Init registers in the ILRuntime domain. It registers delegate
 * convertors that pass native arguments to script delegates in order, and redirections for
 * VideoSurface and LeanTweenVisual methods. It also registers field accessors on a boxed
 * RemoteAudioStats, plus default-instance and clone makers for three value types. Every test
 * builds its own domain through Domain.
 */
using System;
using System.Collections.Generic;
using agora_gaming_rtc;
using ali_unity_rtc;
using BestHTTP.WebSocket;
using Client.NativePlugin;
using DentedPixel.LTEditor;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using UnityEngine.Video;
using Xunit;

public class RegistrationTests
{
    private static ILRuntime.Runtime.Enviorment.AppDomain Domain()
    {
        // A new manager per call keeps the registrations of one test from reaching another.
        return new MethodManager(new AIStudentMethodAdapter(), Global.strMethodName).Init().AppDomain;
    }

    /// <summary>
    /// Converts the script delegate to native type T through the domain's DelegateManager, checks
    /// the result really is a T, then invokes it dynamically and hands back the arguments.
    /// </summary>
    private static object[] Call<T>(ILRuntime.Runtime.Enviorment.AppDomain domain, Delegate script, params object[] args)
    {
        var handler = domain.DelegateManager.ConvertToDelegate(typeof(T), script);
        Assert.IsType<T>(handler);
        handler.DynamicInvoke(args);
        return args;
    }

    [Fact]
    public void Convertors_HandTheNativeArgumentsToTheScriptInOrder()
    {
        var domain = Domain();
        var got = new List<object>();
        var socket = new WebSocket();
        var player = new VideoPlayer();
        var image = new Texture2D();

        // Each script appends its arguments to got, so the single final comparison proves both
        // delivery and order across all six handler types.
        Call<OnWebSocketClosedDelegate>(domain, new Action<WebSocket, ushort, string>((s, c, m) => got.AddRange(new object[] { s, c, m })), socket, (ushort)1000, "bye");
        Call<OnJoinChannelSuccessHandler>(domain, new Action<string, uint, int>((c, u, e) => got.AddRange(new object[] { c, u, e })), "room", 7u, 30);
        Call<IAliRtcEngine.OnSubscribeNotifyHandler>(domain, new Action<string, int, int>((u, v, a) => got.AddRange(new object[] { u, v, a })), "user", 1, 2);
        Call<MediaLibrary.PickImageCompletion>(domain, new Action<ePickImageFinishReason, Texture2D>((r, t) => got.AddRange(new object[] { r, t })), (ePickImageFinishReason)1, image);
        Call<VideoPlayer.ErrorEventHandler>(domain, new Action<VideoPlayer, string>((p, m) => got.AddRange(new object[] { p, m })), player, "broken");
        // Even a handler with no parameters needs a convertor to reach the script.
        Call<OnConnectionLostHandler>(domain, new Action(() => got.Add("lost")));

        Assert.Equal(new object[] { socket, (ushort)1000, "bye", "room", 7u, 30, "user", 1, 2, (ePickImageFinishReason)1, image, player, "broken", "lost" }, got);
    }

    [Fact]
    public void Redirections_ReadTheInstanceAndArgumentFromTheStack()
    {
        var domain = Domain();
        var intp = new ILIntepreter(domain);
        var surface = new GameObject().AddComponent<VideoSurface>();
        var visual = new GameObject().AddComponent<LeanTweenVisual>();

        // The redirection reads the instance and the integer off the interpreter stack. As the
        // asserts show, 1 enables the surface and 2 disables it.
        intp.Invoke(typeof(VideoSurface).GetMethod("SetEnable"), surface, 1);
        Assert.True(surface.Enabled);
        intp.Invoke(typeof(VideoSurface).GetMethod("SetEnable"), surface, 2);
        Assert.False(surface.Enabled);
        // Passing -1 yields a Uid of 4294967295, the same bits read as an unsigned value.
        intp.Invoke(typeof(VideoSurface).GetMethod("SetForUser"), surface, -1);
        Assert.Equal(4294967295u, surface.Uid);

        intp.Invoke(typeof(LeanTweenVisual).GetMethod("play"), visual);
        intp.Invoke(typeof(LeanTweenVisual).GetMethod("buildAllTweensAgainNow"), visual);
        Assert.True(visual.Playing);
        Assert.True(visual.Built);
    }

    [Fact]
    public void RemoteAudioStatsAccessors_ReadAndWriteTheSameBoxedStruct()
    {
        var domain = Domain();
        object stats = new RemoteAudioStats();
        var fields = typeof(RemoteAudioStats).GetFields();
        // Fixing the count at nine ensures the loop below tests an accessor for every field.
        Assert.Equal(9, fields.Length);

        for (int i = 0; i < fields.Length; i++)
        {
            // The boxed value must match the field type, so uint fields get a uint and the others
            // an int; for example, the field at i = 2 receives 3.
            object value = fields[i].FieldType == typeof(uint) ? (object)(uint)(i + 1) : i + 1;
            // The setter writes through the ref box, so reflection and the getter both see the new
            // value in the same object.
            domain.FieldSetterMap[fields[i]](ref stats, value);
            Assert.Equal(value, fields[i].GetValue(stats));
            Assert.Equal(value, domain.FieldGetterMap[fields[i]](ref stats));
        }
    }

    [Fact]
    public void ValueMakers_CloneSeparateCopies_AndDefaultToZero()
    {
        var domain = Domain();
        foreach (var type in new[] { typeof(RemoteVideoStats), typeof(RemoteAudioStats), typeof(AliRTCAuthInfo) })
        {
            object original = domain.CreateDefaultInstanceMap[type]();
            Assert.Equal(Activator.CreateInstance(type), original);
            var copy = domain.MemberwiseCloneMap[type](ref original);
            // NotSame proves the clone is a separate box, and Equal proves it holds the same field
            // values.
            Assert.NotSame(original, copy);
            Assert.Equal(original, copy);
        }

        object stats = new RemoteAudioStats { quality = 3 };
        var clone = domain.MemberwiseCloneMap[typeof(RemoteAudioStats)](ref stats);
        // Writing 5 into the clone leaves the original at 3, which shows the two boxes share no
        // storage.
        domain.FieldSetterMap[typeof(RemoteAudioStats).GetField("quality")](ref clone, 5);
        Assert.Equal(3, ((RemoteAudioStats)stats).quality);
        Assert.Equal(5, ((RemoteAudioStats)clone).quality);
    }
}
