/*
 * Plays a keyframed intro animation and then switches to the "menu" scene. Start reads the
 * "menu/intro0" text resource twice: once to size the shared vertex buffer, then to fill it. It
 * builds one mesh with a textured quad per object, and Update advances the frame each tick and
 * rewrites the quads' positions, UVs and colours. The lifecycle methods and helpers share state
 * through fields, including scratch values such as n, v_int, frames, posx and posy. The arrays
 * allocated in Main, and max_vertex, must exist before Start runs.
 */
using System;
using UnityEngine;
using System.Threading;
using System.IO;

[System.Serializable]
public class intro : MonoBehaviour
{
	/// <summary>
	/// Capacity of every per-animation array allocated in Main; an animation index num must stay
	/// below it.
	/// </summary>
	private int max_objects;
	/// <summary>
	/// Floats stored per object per frame (16, set in Main): x of four corners, y of four corners,
	/// alpha, red, green, blue, then u0, u1, v0, v1.
	/// </summary>
	private int max_vertex;
	private int[] max_frames_import;
	/// <summary>
	/// Offset in vertex where each animation's block begins, so several animations can share one
	/// buffer.
	/// </summary>
	private int[] partenza_array_anim;
	/// <summary>
	/// Running total of floats reserved in vertex; it grows with each read_data_pre_anim call and
	/// sizes vertex in Start.
	/// </summary>
	private int dimensione_array_anim;
	private GameObject[] object_animate;
	private int[] numero_objects;
	/// <summary>
	/// Current fractional frame of each animation; it is truncated to an int when indexing
	/// keyframes.
	/// </summary>
	private float[] frames_anim;
	private float[] vertex;
	private float[] pos_object_x;
	private float[] pos_object_y;
	private float c_red;
	private float c_green;
	private float c_blu;
	private float alpha;
	private string level_s;
	private TextAsset asset;
	/// <summary>
	/// 1 makes play_object loop back to the start frame; any other value holds on the finish frame.
	/// </summary>
	private int[] anim_mode;
	private int[] anim_numero;
	private int[] anim_mode_start;
	private int[] anim_mode_finish;
	private int[] anim_layers_start;
	private int[] anim_layers_finish;
	private float[] anim_mode_velocity;
	private iPhoneTouch touch;
	private int tocchi;
	private iPhoneTouchPhase[] touchPhase;
	private int[] tapCount;
	/// <summary>
	/// Per-touch screen positions for this tick; -1000 marks a slot with no touch, and
	/// touch_xo/touch_yo keep the previous tick's values.
	/// </summary>
	private float[] touch_x;
	private float[] touch_y;
	private float[] touch_xo;
	private float[] touch_yo;
	/// <summary>
	/// Fixed-point scale for the animation file: each stored integer is divided by it, so 250000
	/// becomes 2.5.
	/// </summary>
	private float divisore;
	private float v_float;
	private float v_float2;
	private float posx;
	private float posy;
	private float posz;
	private StreamReader sr;
	private int numero;
	private int max_vert;
	private int frames;
	private int tipo_export;
	private int max_layers;
	private int n;
	private int k;
	private int ff;
	private int v_int;
	private float rif_u0;
	private float rif_u1;
	private float rif_v0;
	private float rif_v1;
	private float xx2;
	private float yy2;
	private int xm;
	private int ym;
	private int inizio;
	private float molt_scala;
	private AudioClip[] effetti;
	private int premuto_pulsante_tempo;
	private int premuto_pulsante;
	private int partenza_anim;
	private int difficolta;
	private int pagina;
	private int[] pulsante_attivo;
	private float risoluzione_x;
	private float risoluzione_y;
	private float xx;
	private float yy;
	private int aum_anim;
	/// <summary>
	/// Set together with spostamento_sx by aspect-ratio band in controllo_risoluzione; both keep
	/// their old values when no band matches.
	/// </summary>
	private float rapporto_risoluzione;
	private float spostamento_sx;
	private int ios_attivo;
	private int android_attivo;
	private int audio_disattivo;
	private float musica_volume;
	private float effetti_volume;
	private float dettagli_attivi;
	private int che_pagina;
	private int[] pulsante_click;
	/// <summary>
	/// Screen-space click rectangle per object: index i*2 holds the first corner and i*2+1 the
	/// opposite one, filled in play_object.
	/// </summary>
	private float[] pos_x_click;
	private float[] pos_y_click;
	private int premuto_pressione;
	private int premuto_old;
	/// <summary>
	/// Order matters: sizing must come before vertex is allocated, and loading must come before the
	/// mesh is built from that data. play_anim then plays frames 0 to 180, which are clamped to the
	/// file's last frame, at one frame per tick without looping.
	/// </summary>
	public virtual void  Start ()
	{
		read_data_pre_anim (0, "menu/intro0");
		vertex = new float [dimensione_array_anim];
		read_anim (0, "menu/intro0");
		object_animate [0] = ((GameObject)(UnityEngine.Object.Instantiate (Resources.Load ("quad3", typeof(GameObject)))));
		object_animate [0].renderer.sharedMaterial = ((Material)(Resources.Load ("menu/Materials/intro0", typeof(Material))));
		create_static_object (0);
		play_anim (0, 0, 100, 0, 7, 0, 180, 1.0f);
		premuto_pulsante = -1;
	}
	
	/// <summary>
	/// Copies the device orientation to the screen only for the two portrait orientations; other
	/// orientations leave the screen setting unchanged.
	/// </summary>
	public virtual void  orientamento ()
	{
		if (iPhoneInput.orientation == iPhoneOrientation.Portrait) {
			iPhoneSettings.screenOrientation = iPhoneScreenOrientation.Portrait;
		}
		if (iPhoneInput.orientation == iPhoneOrientation.PortraitUpsideDown) {
			iPhoneSettings.screenOrientation = iPhoneScreenOrientation.PortraitUpsideDown;
		}
	}
	
	/// <summary>
	/// Each tick, this method throttles the frame rate and samples touches and the mouse. It then
	/// advances the intro by one frame and loads the menu once frame 96 is reached.
	/// </summary>
	public virtual void  Update ()
	{
		orientamento ();
		if ((ios_attivo == 0) && (android_attivo == 0)) {
			// On other platforms a fixed 27 ms sleep per tick stands in for the 30 fps target.
			System.Threading.Thread.Sleep (27);
		} else {
			Application.targetFrameRate = 30;
		}
		controllo_risoluzione ();
		premuto_pulsante_tempo--;
		xm = ((int)(Input.mousePosition.x));
		ym = ((int)(Input.mousePosition.y));
		n = 0;
		// Saves last tick's positions before the slots are reset to the -1000 sentinel.
		while (n <= 3) {
			touch_xo [n] = touch_x [n];
			touch_yo [n] = touch_y [n];
			++n;
		}
		n = 0;
		while (n <= 3) {
			touch_x [n] = -1000;
			touch_y [n] = -1000;
			++n;
		}
		tocchi = -1;
		int a;
		for (a = 0; a < iPhoneInput.touchCount; a++) {
			touch = iPhoneInput.GetTouch (a);
			tocchi = a;
			int b;
			b = touch.fingerId;
			// fingerId can exceed the 5-slot touchPhase and tapCount arrays, so it is wrapped:
			// fingerId 6 maps to slot 2. Positions use the loop index instead.
			if (b >= 4) {
				b %= 4;
			}
			touchPhase [b] = touch.phase;
			tapCount [b] = touch.tapCount;
			touch_x [a] = touch.position.x;
			touch_y [a] = touch.position.y;
		}
		if ((ios_attivo == 0) && (android_attivo == 0)) {
			n = 0;
			// The mouse fills only slot 0, standing in for a single touch.
			while (n <= 0) {
				touch_x [n] = xm;
				touch_y [n] = ym;
				++n;
			}
		}
		// -200 means no hit this tick; these values change only when a click's ray meets a
		// collider within 100 units.
		xx2 = -200;
		yy2 = -200;
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (new Vector3 (touch_x [0], touch_y [0], 0));
			RaycastHit hit = new RaycastHit ();
			if (Physics.Raycast (ray, out hit, 100f)) {
				xx2 = hit.point.x;
				yy2 = hit.point.y;
			}
		}
		molt_scala = 0.115f;
		play_object (0);
		object_animate [0].transform.localScale = new Vector3 (molt_scala, molt_scala, molt_scala);
		// With speed 1.0 the frame counter reaches 96 after 96 ticks, about 3.2 seconds at 30 fps.
		if (frames_anim [0] >= 96) {
			Application.LoadLevel ("menu");
		}
	}
	
	/// <summary>
	/// Picks layout constants from the width/height ratio. Each band's bounds are exclusive, so a
	/// ratio such as 1024/768 = 1.333 falls in (1.32, 1.34) and gives 4.3 and 0. A ratio of 960/640
	/// = 1.5 gives 3.2 and 6.8.
	/// </summary>
	public virtual void  controllo_risoluzione ()
	{
		risoluzione_x = Screen.width;
		risoluzione_y = Screen.height;
		xx = risoluzione_x;
		yy = xx / risoluzione_y;
		if (!(yy <= 1.24f || yy >= 1.26f)) {
			rapporto_risoluzione = 5.4f;
			spostamento_sx = -3;
		}
		if (!(yy <= 1.32f || yy >= 1.34f)) {
			rapporto_risoluzione = 4.3f;
			spostamento_sx = 0;
		}
		if (!(yy <= 1.49f || yy >= 1.51f)) {
			rapporto_risoluzione = 3.2f;
			spostamento_sx = 6.8f;
		}
		if (!(yy <= 1.59f || yy >= 1.61f)) {
			rapporto_risoluzione = 16.1f;
			spostamento_sx = 10;
		}
		if (!(yy <= 1.65f || yy >= 1.67f)) {
			rapporto_risoluzione = 5.3f;
			spostamento_sx = 13;
		}
		if (!(yy <= 1.7f || yy >= 1.71f)) {
			rapporto_risoluzione = 128.75f;
			spostamento_sx = 14.5f;
		}
		if (!(yy <= 1.75f || yy >= 1.79f)) {
			rapporto_risoluzione = 16.9f;
			spostamento_sx = 17;
		}
	}
	
	public virtual void  OnGUI ()
	{
		GUI.color = new Color (1, 0, 0);
		if (ios_attivo == 440) {
			GUILayout.Label (xx2 + " " + yy2 + " che_pagina " + che_pagina, new GUILayoutOption[]{});
		}
	}
	
	/// <summary>
	/// The settings are applied only when anim_numero differs from number. Because anim_numero is
	/// then set to -5, a later call with the same number applies them again. Start and finish are
	/// clamped to the last imported frame: with 96 frames, a finish of 180 becomes 96.
	/// </summary>
	public virtual void  play_anim (int num, int tipo, int number, int start_layers, int finish_layers, int start, int finish, float anim_speed)
	{
		if (anim_numero [num] != number) {
			anim_numero [num] = -5;
			anim_mode [num] = tipo;
			anim_mode_start [num] = start;
			anim_mode_finish [num] = finish;
			anim_mode_velocity [num] = anim_speed;
			anim_layers_start [num] = start_layers;
			anim_layers_finish [num] = finish_layers;
			if (anim_mode_start [num] >= max_frames_import [num]) {
				anim_mode_start [num] = max_frames_import [num];
			}
			if (anim_mode_finish [num] >= max_frames_import [num]) {
				anim_mode_finish [num] = max_frames_import [num];
			}
			// The frame is set from the unclamped start argument.
			frames_anim [num] = start;
		}
	}
	
	public virtual void  read_data_pre_anim (int num, string path2)
	{
		asset = ((TextAsset)(Resources.Load (path2, typeof(TextAsset))));
		divisore = 100000;
		sr = new StreamReader (new MemoryStream (asset.bytes));
		level_s = sr.ReadLine ();
		level_s = sr.ReadLine ();
		level_s = sr.ReadLine ();
		level_s = sr.ReadLine ();
		max_frames_import [num] = UnityScript.Lang.UnityBuiltins.parseInt (level_s);
		level_s = sr.ReadLine ();
		numero_objects [num] = UnityScript.Lang.UnityBuiltins.parseInt (level_s);
		partenza_array_anim [num] = dimensione_array_anim;
		dimensione_array_anim = dimensione_array_anim + (numero_objects [num] + 1) * max_vertex * (max_frames_import [num] + 1) + (numero_objects [num] + 1) * max_vertex;
		sr.Close ();
	}
	
	/// <summary>
	/// Fills this animation's block of vertex. It must run after read_data_pre_anim has set
	/// partenza_array_anim[num] and vertex has been allocated with enough room.
	/// </summary>
	public virtual void  read_anim (int num, string path2)
	{
		asset = ((TextAsset)(Resources.Load (path2, typeof(TextAsset))));
		divisore = 100000;
		sr = new StreamReader (new MemoryStream (asset.bytes));
		level_s = sr.ReadLine ();
		level_s = sr.ReadLine ();
		level_s = sr.ReadLine ();
		level_s = sr.ReadLine ();
		max_frames_import [num] = UnityScript.Lang.UnityBuiltins.parseInt (level_s);
		level_s = sr.ReadLine ();
		numero_objects [num] = UnityScript.Lang.UnityBuiltins.parseInt (level_s);
		// The sixth header line is skipped.
		level_s = sr.ReadLine ();
		divisore = 100000;
		ff = 0;
		while (ff <= max_frames_import [num]) {
			n = 0;
			while (n <= numero_objects [num]) {
				// Frame-major layout: object n of frame ff sits at offset + 16*n +
				// 16*(objects+1)*ff. For example, with 8 objects, object 2 of frame 3 starts at 32
				// + 384 = 416.
				v_int = max_vertex * n + max_vertex * (numero_objects [num] + 1) * ff + partenza_array_anim [num];
				level_s = sr.ReadLine ();
				vertex [v_int + 0] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 1] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 2] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 3] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				// The four y values are divided by a negative scale, which flips the file's y
				// axis.
				vertex [v_int + 4] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / -divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 5] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / -divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 6] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / -divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 7] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / -divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 8] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 9] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 10] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 11] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 12] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 13] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 14] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				level_s = sr.ReadLine ();
				vertex [v_int + 15] = UnityScript.Lang.UnityBuiltins.parseFloat (level_s) / divisore;
				// Each object record ends with two lines that are read and ignored.
				level_s = sr.ReadLine ();
				level_s = sr.ReadLine ();
				++n;
			}
			++ff;
		}
		level_s = sr.ReadLine ();
		sr.Close ();
	}
	
	/// <summary>
	/// Builds the mesh topology once: four vertices and two triangles per object, taken from frame
	/// number frames with posx and posy added. The vertex count set here must match the arrays
	/// play_object writes later, so numero_objects must not change between the two calls.
	/// </summary>
	public virtual void  create_static_object (int num)
	{
		MeshFilter meshFilter = ((MeshFilter)(object_animate [num].GetComponent (typeof(MeshFilter))));
		Mesh mesh = meshFilter.mesh;
		max_vert = (numero_objects [num] + 1) * 4;
		mesh.Clear ();
		Vector3[] vertici = new Vector3[max_vert];
		Vector2[] uv_val = new Vector2[max_vert];
		// Room is reserved for 12 indices per quad, but only 6 are written; the rest stay 0 and
		// form zero-area triangles on vertex 0.
		int[] triangoli = new int[max_vert * 3];
		numero = 0;
		int i = 0;
		while (i <= numero_objects [num]) {
			v_int = i * max_vertex + (numero_objects [num] + 1) * frames * max_vertex;
			vertici [0 + numero * 4] = new Vector3 (posx + vertex [v_int], posy + vertex [v_int + 4], 0);
			vertici [1 + numero * 4] = new Vector3 (posx + vertex [v_int + 1], posy + vertex [v_int + 5], 0);
			vertici [2 + numero * 4] = new Vector3 (posx + vertex [v_int + 2], posy + vertex [v_int + 6], 0);
			vertici [3 + numero * 4] = new Vector3 (posx + vertex [v_int + 3], posy + vertex [v_int + 7], 0);
			rif_u0 = vertex [v_int + 12];
			rif_u1 = vertex [v_int + 13];
			rif_v0 = vertex [v_int + 14];
			rif_v1 = vertex [v_int + 15];
			uv_val [0 + numero * 4] = new Vector2 (rif_u0, rif_v0);
			uv_val [1 + numero * 4] = new Vector2 (rif_u1, rif_v0);
			uv_val [2 + numero * 4] = new Vector2 (rif_u0, rif_v1);
			uv_val [3 + numero * 4] = new Vector2 (rif_u1, rif_v1);
			// The triangles are (0,1,2) and (1,3,2). Corner 0 gets (u0,v0), corner 1 gets (u1,v0),
			// corner 2 gets (u0,v1) and corner 3 gets (u1,v1), so corners 0 and 3 are diagonal.
			triangoli [0 + numero * 6] = 0 + numero * 4;
			triangoli [1 + numero * 6] = 1 + numero * 4;
			triangoli [2 + numero * 6] = 2 + numero * 4;
			triangoli [3 + numero * 6] = 1 + numero * 4;
			triangoli [4 + numero * 6] = 3 + numero * 4;
			triangoli [5 + numero * 6] = 2 + numero * 4;
			++numero;
			++i;
		}
		mesh.vertices = vertici;
		mesh.uv = uv_val;
		mesh.triangles = triangoli;
		mesh.RecalculateNormals ();
	}
	
	/// <summary>
	/// Advances the animation by its speed and rewrites vertices, UVs and colours for the frame
	/// reached. The triangles set by create_static_object are kept. When an object is flagged in
	/// pulsante_click, the method also records its on-screen rectangle.
	/// </summary>
	public virtual void  play_object (int num)
	{
		MeshFilter meshFilter = ((MeshFilter)(object_animate [num].GetComponent (typeof(MeshFilter))));
		Mesh mesh = meshFilter.mesh;
		Vector3[] vertici = mesh.vertices;
		Vector3[] vertici2 = new Vector3[vertici.Length];
		Vector2[] uv_val = new Vector2[vertici.Length];
		Color[] colori_val = new Color[vertici.Length];
		frames_anim [num] = frames_anim [num] + anim_mode_velocity [num];
		if (frames_anim [num] > anim_mode_finish [num]) {
			if (anim_mode [num] == 1) {
				frames_anim [num] = anim_mode_start [num];
			} else {
				frames_anim [num] = anim_mode_finish [num];
			}
		}
		frames = ((int)(frames_anim [num]));
		numero = 0;
		posz = 0;
		// Converts animation units to pixels relative to a 768-pixel-high reference: on a
		// 1536-pixel-high screen one unit is 20.04 pixels.
		v_float = risoluzione_y / 768 * 10.02f;
		int i = 0;
		while (i <= numero_objects [num]) {
			posx = 0;
			// For animation 2, objects 12 and 11 are shifted horizontally by the music and effects
			// volumes.
			if (num == 2) {
				if (i == 12) {
					posx += musica_volume;
				}
				if (i == 11) {
					posx += effetti_volume;
				}
			}
			v_int = i * max_vertex + (numero_objects [num] + 1) * frames * max_vertex + partenza_array_anim [num];
			vertici2 [0 + numero * 4] = new Vector3 (posx + vertex [v_int], posy + vertex [v_int + 4], 0);
			vertici2 [1 + numero * 4] = new Vector3 (posx + vertex [v_int + 1], posy + vertex [v_int + 5], 0);
			vertici2 [2 + numero * 4] = new Vector3 (posx + vertex [v_int + 2], posy + vertex [v_int + 6], 0);
			vertici2 [3 + numero * 4] = new Vector3 (posx + vertex [v_int + 3], posy + vertex [v_int + 7], 0);
			alpha = vertex [v_int + 8];
			c_red = vertex [v_int + 9];
			c_green = vertex [v_int + 10];
			c_blu = vertex [v_int + 11];
			// For animation 2, objects 13 and 3 keep their own position and colour, but take their
			// texture region from object 4's record when the matching flag is non-zero.
			if (num == 2) {
				if (i == 13) {
					if (audio_disattivo == 0) {
						v_int = 13 * max_vertex + (numero_objects [num] + 1) * frames * max_vertex + partenza_array_anim [num];
					} else {
						v_int = 4 * max_vertex + (numero_objects [num] + 1) * frames * max_vertex + partenza_array_anim [num];
					}
				}
				if (i == 3) {
					if (dettagli_attivi == 0) {
						v_int = 3 * max_vertex + (numero_objects [num] + 1) * frames * max_vertex + partenza_array_anim [num];
					} else {
						v_int = 4 * max_vertex + (numero_objects [num] + 1) * frames * max_vertex + partenza_array_anim [num];
					}
				}
			}
			rif_u0 = vertex [v_int + 12];
			rif_u1 = vertex [v_int + 13];
			rif_v0 = vertex [v_int + 14];
			rif_v1 = vertex [v_int + 15];
			uv_val [0 + numero * 4] = new Vector2 (rif_u0, rif_v0);
			uv_val [1 + numero * 4] = new Vector2 (rif_u1, rif_v0);
			uv_val [2 + numero * 4] = new Vector2 (rif_u0, rif_v1);
			uv_val [3 + numero * 4] = new Vector2 (rif_u1, rif_v1);
			colori_val [0 + numero * 4] = new Color (c_red, c_green, c_blu, alpha);
			colori_val [1 + numero * 4] = new Color (c_red, c_green, c_blu, alpha);
			colori_val [2 + numero * 4] = new Color (c_red, c_green, c_blu, alpha);
			colori_val [3 + numero * 4] = new Color (c_red, c_green, c_blu, alpha);
			uv_val [0 + numero * 4] = new Vector2 (rif_u0, rif_v0);
			uv_val [1 + numero * 4] = new Vector2 (rif_u1, rif_v0);
			uv_val [2 + numero * 4] = new Vector2 (rif_u0, rif_v1);
			uv_val [3 + numero * 4] = new Vector2 (rif_u1, rif_v1);
			++numero;
			// v_int is recomputed because the UV swap above may have pointed it at another object.
			v_int = i * max_vertex + (numero_objects [num] + 1) * frames * max_vertex + partenza_array_anim [num];
			if (pulsante_click [i] == 1) {
				// The rectangle uses corner 0's x and y and corner 1's x with corner 2's y,
				// measured from the screen centre.
				pos_x_click [i * 2] = risoluzione_x * 0.5f + ((posx + vertex [v_int])) * v_float;
				pos_y_click [i * 2] = risoluzione_y * 0.5f + ((posy + vertex [v_int + 4])) * v_float;
				pos_x_click [i * 2 + 1] = risoluzione_x * 0.5f + ((posx + vertex [v_int + 1])) * v_float;
				pos_y_click [i * 2 + 1] = risoluzione_y * 0.5f + ((posy + vertex [v_int + 6])) * v_float;
			}
			++i;
		}
		mesh.vertices = vertici2;
		mesh.uv = uv_val;
		mesh.colors = colori_val;
	}
	/// <summary>
	/// Sets the sizes and allocates the arrays that Start and Update index. max_vertex must be set
	/// here before read_data_pre_anim uses it. pos_x_click has 200 entries, so at most objects 0 to
	/// 99 can record click rectangles.
	/// </summary>
	public virtual void  Main ()
	{
		max_objects = 20;
		max_vertex = 16;
		max_frames_import = new int[max_objects];
		partenza_array_anim = new int[max_objects];
		object_animate = new GameObject[max_objects];
		numero_objects = new int[max_objects];
		frames_anim = new float[max_objects];
		pos_object_x = new float[max_objects];
		pos_object_y = new float[max_objects];
		anim_mode = new int[max_objects];
		anim_numero = new int[max_objects];
		anim_mode_start = new int[max_objects];
		anim_mode_finish = new int[max_objects];
		anim_layers_start = new int[max_objects];
		anim_layers_finish = new int[max_objects];
		anim_mode_velocity = new float[max_objects];
		touchPhase = new iPhoneTouchPhase[5];
		tapCount = new int[5];
		touch_x = new float[15];
		touch_y = new float[15];
		touch_xo = new float[15];
		touch_yo = new float[15];
		effetti = new AudioClip[20];
		pulsante_attivo = new int[152];
		pulsante_click = new int[300];
		pos_x_click = new float[200];
		pos_y_click = new float[200];
	}
}
