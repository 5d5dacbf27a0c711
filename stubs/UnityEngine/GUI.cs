// Stand-in for Unity's immediate-mode GUI, which renders nothing: each call records what it would
// draw in Engine.drawn, and the first button of a frame whose rect holds that frame's tap uses it.
namespace UnityEngine {
	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum TextAnchor { UpperCenter, MiddleLeft, MiddleCenter }

	public enum ScaleMode { StretchToFill }

	public class Font : Object {
	}

	public class GUISkin : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;

		public GUIStyle() {
		}

		public GUIStyle(string styleName) {
		}
	}

	public static class GUI {
		public static GUISkin skin;
		/// <summary>
		/// Stored only, unlike Unity, which tints later GUI drawing with it.
		/// </summary>
		public static Color color;
		public static int depth;

		public static bool Button(Rect position, string text, GUIStyle style) {
			Engine.drawn.Add(("Button", text, position));
			// A tap inside the rect fires it, where Unity's button needs a press and a release
			// over it.
			if (Engine.tap is { } t && t.x >= position.x && t.x < position.x + position.width && t.y >= position.y && t.y < position.y + position.height) {
				Engine.tap = null;
				return true;
			}
			return false;
		}

		public static void Box(Rect position, string text, GUIStyle style) {
			Engine.drawn.Add(("Box", text, position));
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.drawn.Add(("Label", text, position));
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill) {
			Engine.drawn.Add(("Texture", image.name, position));
		}
	}
}
