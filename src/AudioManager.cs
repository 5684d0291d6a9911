/*
 * Plays a clip on a new temporary GameObject, either parented to an emitter so it moves with it or
 * fixed at a world point. The object is destroyed after clip.length seconds. The shorter overloads
 * pass a volume and pitch of 1.
 */
using System;
using UnityEngine;

	public class AudioManager : MonoBehaviour {
		public AudioManager () {
		}
		
		public AudioSource Play (AudioClip clip, Transform emitter) {
			return Play (clip, emitter, 1f, 1f);
		}
		
		public AudioSource Play (AudioClip clip, Transform emitter, float volume) {
			return Play (clip, emitter, volume, 1f);
		}
		
		public AudioSource Play (AudioClip clip, Transform emitter, float volume, float pitch) {
			//Create an empty game object
			GameObject go = new GameObject ("Audio: " + clip.name);
			go.transform.position = emitter.position;
			// Parenting keeps the sound at the emitter as it moves; if the emitter is destroyed
			// first, the sound goes with it.
			go.transform.parent = emitter;
			
			//Create the source
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.pitch = pitch;
			source.Play ();
			// The returned source is valid only until this delayed destroy runs.
			UnityEngine.Object.Destroy (go, clip.length);
			return source;
		}
		
		public AudioSource Play (AudioClip clip, Vector3 point) {
			return Play (clip, point, 1f, 1f);
		}
		
		public AudioSource Play (AudioClip clip, Vector3 point, float volume) {
			return Play (clip, point, volume, 1f);
		}
		
		public AudioSource Play (AudioClip clip, Vector3 point, float volume, float pitch) {
			GameObject go = new GameObject ("Audio: " + clip.name);
			go.transform.position = point;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.pitch = pitch;
			source.Play ();
			UnityEngine.Object.Destroy (go, clip.length);
			return source;
		}
	}
