/*
 * Exposes one shared Device whose QuitApp calls Application.Quit. Also declares the callback
 * shapes for picking one image, picking several image paths and saving to the gallery.
 */
using UnityEngine;

namespace Client
{
    public static class NativePlugins
    {
        /// <summary>
        /// Created once when the class is first used, and shared by every caller.
        /// </summary>
        public static readonly NativePlugin.Device device = new NativePlugin.Device();
    }
}

namespace Client.NativePlugin
{
    public class Device
    {
        public void QuitApp()
        {
            Application.Quit();
        }
    }

    public enum ePickImageFinishReason
    {
    }

    public class MediaLibrary
    {
        public delegate void PickImageCompletion(ePickImageFinishReason reason, Texture2D image);
        public delegate void PickImagesCompletion(ePickImageFinishReason reason, string[] paths);
        public delegate void SaveImageToGalleryCompletion(bool success);
    }
}
