/*
 * A Button subclass that adds nothing, so it behaves as a plain Button.
 */
using UnityEngine.UI;

public class UIButtonExtension : Button
{
}
