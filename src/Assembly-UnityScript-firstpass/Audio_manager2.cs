/*
 * Keeps one music source alive across scene loads, publishes this instance in inst, and sets the
 * source's volume once at start.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Audio_manager2 : UnityEngine.MonoBehaviour
{
	public	UnityEngine.AudioSource musica_source;
	[NonSerialized]
	public static Audio_manager2 inst;
	private	float v_float;
	private	int audio_disattivo;
	private	float musica_volume;
	public Audio_manager2()
	{
	}
	public virtual void  Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		this.musica_source = ((UnityEngine.AudioSource)GetComponent(typeof(UnityEngine.AudioSource)));
	}
	public virtual void  Start()
	{
		inst = this;
		this.v_float = 0;
		if (this.audio_disattivo == 0)
		{
			// Maps musica_volume from -7.3..7.3 onto 0..1; a value of 0 gives 7.3 / 14.6 = 0.5,
			// and -7.3 gives silence.
			this.v_float = (7.3f + this.musica_volume) / 14.6f;
		}
		this.musica_source.volume = this.v_float;
	}
	public virtual void  Main()
	{
	}
}
