/*
 * Loops the character's "stop_testa" clip at a tenth of normal speed and sleeps each frame.
 */
using System.Threading;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class test_anim : MonoBehaviour
{
	public  GameObject personaggio;

	public test_anim()
	{
	}

	public virtual void Start()
	{
		personaggio.animation.CrossFade("stop_testa", 0.3f);
		personaggio.animation.wrapMode = WrapMode.Loop;
		personaggio.animation["stop_testa"].speed = 0.1f;
	}

	public virtual void Update()
	{
		// Blocks Unity's main thread, so each frame lasts at least 25 ms, about 40 fps at most.
		Thread.Sleep(25);
	}

	public virtual void Main()
	{
	}
}
