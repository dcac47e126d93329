namespace agora_gaming_rtc
{
	// This callback interface relates to content types in video streams.
	// For example, during window sharing, you can set the interface to clearly
	// show the text or image details of the shared content, or set the interface
	// to ensure the smoothness of the motion images during game streaming, or
	// watching movies.
	public enum VideoContentHint
	{
		// (Default) No content hint is set.
		CONTENT_HINT_NONE,
		// Motion-intensive content.
		// In this mode, the SDK prefers video quality.
		CONTENT_HINT_MOTION,
		// Motion-frequent content, Or When sharing slide,PPT and desktop ,
		// currently the custom encoding resolution is less than or equal to 1280 * 720.
		// In this mode, the SDK prefers resolution and compress motion.
		CONTENT_HINT_DETAILS
	}

	//Output Video Definition
	public struct VideoDimensions
	{
		// Video width.
		public int width;
		// Video height.
		public int height;
	}

	/// <summary>
	/// Watermark placement options, with separate positions for landscape and portrait so each
	/// orientation can place the watermark on its own.
	/// </summary>
	public struct WatermarkOptions
	{
		/// <summary>
		/// Whether the watermark also shows in the local preview.
		/// </summary>
		public bool visibleInPreview;
		public Rectangle positionInLandscapeMode;
		public Rectangle positionInPortraitMode;
	}
}
