// A stand-in for the Unity engine, written for this game: animations as named states whose time
// grows each frame; every clip is the placeholder's, one second long.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public string name { get; internal set; }
		public float speed { get; set; } = 1f;
		public float time { get; internal set; }
		public float normalizedTime => time; // the clip lasts one second
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState current;
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var state)) states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		public void Play(string animation) => CrossFade(animation, 0f);

		public void CrossFade(string animation, float fadeLength)
		{
			current = this[animation];
			current.time = 0f;
		}

		public bool IsPlaying(string name) => current != null && current.name == name;

		internal void Advance(float deltaTime)
		{
			if (current != null) current.time += deltaTime * current.speed;
		}

		internal override Component CopyFor(GameObject go)
		{
			var copy = (Animation)base.CopyFor(go);
			copy.states = new Dictionary<string, AnimationState>();
			copy.current = null;
			return copy;
		}
	}
}
