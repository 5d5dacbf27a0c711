// Stand-in for Unity's audio: nothing is heard. A source plays its clip for the clip's length and
// prints each clip that starts and each change of volume.
using System;

namespace UnityEngine {
	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		float level = 1;
		float end;

		public float volume {
			get { return level; }
			set {
				level = value;
				Console.WriteLine(gameObject.name + " volume " + value);
			}
		}

		public bool isPlaying { get { return Time.time < end; } }

		public void Play() {
			end = Time.time + clip.length;
			Console.WriteLine(gameObject.name + " plays " + clip.name);
		}
	}
}
