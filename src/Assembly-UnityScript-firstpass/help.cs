/*
 * Runs a paged help screen drawn as two quad meshes: a looping background and a help sheet whose
 * objects are spread across horizontal pages. Each object's per-frame corners, color, UVs and page
 * number come from text assets. Main must allocate the arrays before Start runs. Start reads each
 * asset twice, first to size one shared vertex buffer and then to fill it, and then builds the
 * meshes and starts their animations. Every Update reads mouse or touch input, tests clicks
 * against button rectangles saved by the previous mesh pass, eases the scroll toward the chosen
 * page, and rewrites each mesh for its current frame.
 */
using System;
using System.IO;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class help : UnityEngine.MonoBehaviour
{
	private	int max_objects;
	/// <summary>
	/// Stride of one object record in vertex, in floats; read_anim fills offsets 0 to 16 of each
	/// 18.
	/// </summary>
	private	int max_vertex;
	private	int[] max_frames_import;
	/// <summary>
	/// Start offset in vertex of each loaded animation, recorded by read_data_pre_anim.
	/// </summary>
	private	int[] partenza_array_anim;
	/// <summary>
	/// Running total of floats needed by all animations sized so far; Start sizes vertex from it.
	/// </summary>
	private	int dimensione_array_anim;
	private	UnityEngine.GameObject[] object_animate;
	private	int[] numero_objects;
	private	float[] frames_anim;
	/// <summary>
	/// Flat buffer of every animation; read_anim gives its layout.
	/// </summary>
	private	float[] vertex;
	private	float[] pos_object_x;
	private	float[] pos_object_y;
	private	float c_red;
	private	float c_green;
	private	float c_blu;
	private	float alpha;
	private	string level_s;
	private	UnityEngine.TextAsset asset;
	private	int[] anim_mode;
	private	int[] anim_numero;
	private	int[] anim_mode_start;
	private	int[] anim_mode_finish;
	private	int[] anim_layers_start;
	private	int[] anim_layers_finish;
	private	float[] anim_mode_velocity;
	private	UnityEngine.iPhoneTouch touch;
	private	int tocchi;
	private	UnityEngine.iPhoneTouchPhase[] touchPhase;
	private	int[] tapCount;
	/// <summary>
	/// Screen positions indexed by touch order; -1000 marks an empty slot so it fails the x &gt; 0
	/// click test.
	/// </summary>
	private	float[] touch_x;
	private	float[] touch_y;
	private	float[] touch_xo;
	private	float[] touch_yo;
	private	float divisore;
	private	float v_float;
	private	float v_float2;
	private	float posx;
	private	float posy;
	private	float posz;
	private	StreamReader sr;
	private	int numero;
	private	int max_vert;
	private	int frames;
	private	int tipo_export;
	private	int max_layers;
	private	int n;
	private	int k;
	private	int ff;
	private	int v_int;
	private	float rif_u0;
	private	float rif_u1;
	private	float rif_v0;
	private	float rif_v1;
	private	float xx2;
	private	float yy2;
	private	int xm;
	private	int ym;
	private	int inizio;
	private	float molt_scala;
	private	UnityEngine.AudioClip[] effetti;
	private	int premuto_pulsante_tempo;
	private	int premuto_pulsante;
	private	int partenza_anim;
	private	int difficolta;
	private	int pagina;
	/// <summary>
	/// Flags, per help-sheet object index, that mark the object as a clickable button; rebuilt on
	/// every click pass.
	/// </summary>
	private	int[] pulsante_attivo;
	private	float risoluzione_x;
	private	float risoluzione_y;
	private	float xx;
	private	float yy;
	private	int aum_anim;
	private	float rapporto_risoluzione;
	private	float spostamento_sx;
	private	int ios_attivo;
	private	int android_attivo;
	private	int che_personaggio;
	private	int audio_disattivo;
	private	float musica_volume;
	private	float effetti_volume;
	private	float dettagli_attivi;
	private	int che_tipo_palla;
	private	int allenamento;
	private	int che_pagina;
	private	int[] pulsante_click;
	/// <summary>
	/// Button rectangles in screen pixels: entry n*2 holds one corner and n*2+1 the opposite corner
	/// of object n.
	/// </summary>
	private	float[] pos_x_click;
	private	float[] pos_y_click;
	/// <summary>
	/// Countdown after a press; clicks are ignored while it is 0 or above.
	/// </summary>
	private	int premuto_pressione;
	private	int premuto_old;
	private	float pos_pagina;
	/// <summary>
	/// Current horizontal scroll of the help sheet, eased toward the selected page.
	/// </summary>
	private	float che_pagina_x;
	private	float posz2;
	public help()
	{
	}
	public virtual void  Start()
	{
		// Both size passes must finish before vertex is allocated, because each one appends its
		// block to dimensione_array_anim.
		this.carica_iphone();
		this.read_data_pre_anim(0, "menu/sfondo0");
		this.read_data_pre_anim(1, "menu/help0");
		this.vertex = new float[this.dimensione_array_anim];
		this.read_anim(0, "menu/sfondo0");
		this.read_anim(1, "menu/help0");
		// Starts left of page 0's target (0), so the sheet slides into place over the first
		// frames.
		this.che_pagina_x = -20;
		this.object_animate[1] = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("quad3", typeof(UnityEngine.GameObject))));
		this.object_animate[1].renderer.sharedMaterial = ((UnityEngine.Material)UnityEngine.Resources.Load("menu/Materials/help0", typeof(UnityEngine.Material)));
		this.create_static_object(1);
		// Help sheet: mode 0 holds on the last frame, range 0 to 180 at one frame per update;
		// anim_numero starts at 0, so the call always applies.
		this.play_anim(1, 0, 100, 0, 7, 0, 180, 1);
		this.object_animate[0] = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("quad3", typeof(UnityEngine.GameObject))));
		this.object_animate[0].renderer.sharedMaterial = ((UnityEngine.Material)UnityEngine.Resources.Load("menu/Materials/sfondo0", typeof(UnityEngine.Material)));
		this.create_static_object(0);
		// Background: mode 1 loops frames 0 to 950, clamped to the imported frame count.
		this.play_anim(0, 1, 100, 0, 7, 0, 950, 1);
		this.effetti[0] = ((UnityEngine.AudioClip)UnityEngine.Resources.Load("audio/kick1", typeof(UnityEngine.AudioClip)));
		this.premuto_pulsante = -1;
	}
	/// <summary>
	/// Follows the device only while it is held in a landscape orientation; other orientations
	/// leave the screen unchanged.
	/// </summary>
	public virtual void  orientamento()
	{
		if (UnityEngine.iPhoneInput.orientation == UnityEngine.iPhoneOrientation.LandscapeLeft)
		{
			UnityEngine.iPhoneSettings.screenOrientation = UnityEngine.iPhoneScreenOrientation.LandscapeLeft;
		}
		if (UnityEngine.iPhoneInput.orientation == UnityEngine.iPhoneOrientation.LandscapeRight)
		{
			UnityEngine.iPhoneSettings.screenOrientation = UnityEngine.iPhoneScreenOrientation.LandscapeRight;
		}
	}
	public virtual void  Update()
	{
		this.orientamento();
		this.v_float = 0;
		if (this.audio_disattivo == 0)
		{
			this.v_float = (7.3f + this.musica_volume) / 14.6f;
		}
		this.molt_scala = 0.115000f;
		this.pos_pagina = 90;
		// Each page is 90 mesh units wide, so the target scroll is che_pagina * 90 * 0.115; for
		// page 1 that is 10.35.
		this.xx = this.che_pagina * this.pos_pagina * this.molt_scala - this.che_pagina_x;
		// Moves 12% of the remaining distance per frame, so from 0 toward 10.35 the first step is
		// about 1.24 and later steps keep shrinking.
		this.che_pagina_x = this.che_pagina_x + this.xx * 0.12f;
		// With neither platform flag set, sleeping 27 ms throttles the loop; devices are capped at
		// 30 frames per second instead.
		if (this.ios_attivo == 0 && this.android_attivo == 0)
		{
			System.Threading.Thread.Sleep(27);
		}
		else
		{
			UnityEngine.Application.targetFrameRate = 30;
		}
		// Platform flags are refreshed here, before input is read, so the desktop and touch
		// branches below see this frame's values.
		this.controllo_risoluzione();
		this.premuto_pulsante_tempo--;
		this.xm = (int)(UnityEngine.Input.mousePosition.x);
		this.ym = (int)(UnityEngine.Input.mousePosition.y);
		for (this.n = 0;(this.n <= 3);this.n++)
		{
			this.touch_xo[this.n] = this.touch_x[this.n];
			this.touch_yo[this.n] = this.touch_y[this.n];
		}
		// Clears every slot so a touch that ended last frame cannot still trigger a button.
		for (this.n = 0;(this.n <= 3);this.n++)
		{
			this.touch_x[this.n] = -1000;
			this.touch_y[this.n] = -1000;
		}
		this.tocchi = -1;
		// Phase and tap count are indexed by fingerId folded into 0..3, while positions are
		// indexed by touch order.
		for (int i = 0;(i < UnityEngine.iPhoneInput.touchCount);i++)
		{
			this.touch = UnityEngine.iPhoneInput.GetTouch(i);
			this.tocchi = i;
			int f = this.touch.fingerId;
			if (f >= 4)
			{
				f = f % 4;
			}
			this.touchPhase[f] = this.touch.phase;
			this.tapCount[f] = this.touch.tapCount;
			this.touch_x[i] = this.touch.position.x;
			this.touch_y[i] = this.touch.position.y;
		}
		// On desktop the mouse position takes touch slot 0, which verifica_click uses for
		// highlighting.
		if (this.ios_attivo == 0 && this.android_attivo == 0)
		{
			for (this.n = 0;(this.n <= 0);this.n++)
			{
				this.touch_x[this.n] = this.xm;
				this.touch_y[this.n] = this.ym;
			}
		}
		// World hit point of a mouse press, kept only for the OnGUI label; -200 means no hit this
		// frame.
		this.xx2 = -200;
		this.yy2 = -200;
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(new UnityEngine.Vector3(this.touch_x[0], this.touch_y[0], 0));
			UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
			if (UnityEngine.Physics.Raycast(ray, out hit, 100))
			{
				this.xx2 = hit.point.x;
				this.yy2 = hit.point.y;
			}
		}
		// Clicks are tested before play_object, so they use rectangles saved during the previous
		// frame.
		this.gestione_click_pulsanti();
		this.play_object(1);
		this.object_animate[1].transform.localScale = new UnityEngine.Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
		float molt_scala2 = 0.213000f;
		this.play_object(0);
		// The background is scaled larger and placed at z = 3.
		this.object_animate[0].transform.localScale = new UnityEngine.Vector3(molt_scala2, molt_scala2, molt_scala2);
		this.object_animate[0].transform.position = new UnityEngine.Vector3(0, 0, 3);
	}
	public virtual void  gestione_click_pulsanti()
	{
		// Flags are cleared and set again each call; indexes 151 and 152 lie past the cleared
		// range but are set to 1 below anyway.
		for (this.n = 0;(this.n <= 140);this.n++)
		{
			this.pulsante_click[this.n] = 0;
		}
		this.premuto_pressione--;
		// These numbers are object indices within the help0 asset, and each one marks that object
		// as a button.
		this.pulsante_click[3] = 1;
		this.pulsante_click[4] = 1;
		this.pulsante_click[9] = 1;
		this.pulsante_click[10] = 1;
		this.pulsante_click[21] = 1;
		this.pulsante_click[26] = 1;
		this.pulsante_click[27] = 1;
		this.pulsante_click[28] = 1;
		this.pulsante_click[39] = 1;
		this.pulsante_click[40] = 1;
		this.pulsante_click[41] = 1;
		this.pulsante_click[52] = 1;
		this.pulsante_click[53] = 1;
		this.pulsante_click[54] = 1;
		this.pulsante_click[65] = 1;
		this.pulsante_click[66] = 1;
		this.pulsante_click[67] = 1;
		this.pulsante_click[78] = 1;
		this.pulsante_click[79] = 1;
		this.pulsante_click[80] = 1;
		this.pulsante_click[91] = 1;
		this.pulsante_click[92] = 1;
		this.pulsante_click[93] = 1;
		this.pulsante_click[107] = 1;
		this.pulsante_click[108] = 1;
		this.pulsante_click[109] = 1;
		this.pulsante_click[124] = 1;
		this.pulsante_click[125] = 1;
		this.pulsante_click[126] = 1;
		this.pulsante_click[151] = 1;
		this.pulsante_click[152] = 1;
		// Only touch slots 0 and 1 are tested.
		for (int i = 0;(i <= 1);i++)
		{
			// A press counts only with x inside the screen width and the debounce countdown
			// expired.
			if (!(this.touch_x[i] <= 0) && !(this.premuto_pressione >= 0) && !(this.touch_x[i] >= this.risoluzione_x))
			{
				for (this.n = 0;(this.n <= 200);this.n++)
				{
					if (this.pulsante_click[this.n] == 1)
					{
						// The rectangle's center and full width and height; a point is inside when
						// it lies within half the width and half the height of the center.
						this.xx = (this.pos_x_click[this.n * 2 + 0] + this.pos_x_click[this.n * 2 + 1]) * 0.5f;
						this.yy = (this.pos_y_click[this.n * 2 + 0] + this.pos_y_click[this.n * 2 + 1]) * 0.5f;
						this.v_float = UnityEngine.Mathf.Abs((this.pos_x_click[this.n * 2 + 0] - this.pos_x_click[this.n * 2 + 1]));
						this.v_float2 = UnityEngine.Mathf.Abs((this.pos_y_click[this.n * 2 + 0] - this.pos_y_click[this.n * 2 + 1]));
						if (!(UnityEngine.Mathf.Abs((this.touch_x[i] - this.xx)) >= 0.500000 * this.v_float) && !(UnityEngine.Mathf.Abs((this.touch_y[i] - this.yy)) >= 0.500000 * this.v_float2))
						{
							// On a device any touch in the rectangle counts; with ios_attivo at 0,
							// holding the left mouse button also counts.
							if ((this.ios_attivo == 1 || this.android_attivo == 1) && this.touch_x[i] > 0 || this.ios_attivo == 0 && UnityEngine.Input.GetMouseButton(0))
							{
								// The kick sound plays only when the pressed button differs from
								// the last one, so holding a button does not repeat it.
								if (this.premuto_old != this.n && this.audio_disattivo == 0)
								{
									this.audio.PlayOneShot(this.effetti[0]);
								}
								this.premuto_old = this.n;
								// Blocks further presses for the next 30 calls.
								this.premuto_pressione = 30;
								// Each of these buttons loads the menu scene.
								if (this.n == 3 || this.n == 21 || this.n == 28 || this.n == 41 || this.n == 54 || this.n == 67 || this.n == 80 || this.n == 93 || this.n == 109 || this.n == 126 || this.n == 152)
								{
									UnityEngine.Application.LoadLevel("menu");
								}
								// Forward and back buttons for each page; for example, button 4 on
								// page 0 goes to page 1, and button 10 goes back to page 0.
								if (this.n == 4)
								{
									this.che_pagina = 1;
								}
								if (this.n == 9)
								{
									this.che_pagina = 2;
								}
								if (this.n == 10)
								{
									this.che_pagina = 0;
								}
								if (this.n == 26)
								{
									this.che_pagina = 3;
								}
								if (this.n == 27)
								{
									this.che_pagina = 1;
								}
								if (this.n == 39)
								{
									this.che_pagina = 4;
								}
								if (this.n == 40)
								{
									this.che_pagina = 2;
								}
								if (this.n == 52)
								{
									this.che_pagina = 5;
								}
								if (this.n == 53)
								{
									this.che_pagina = 3;
								}
								if (this.n == 65)
								{
									this.che_pagina = 6;
								}
								if (this.n == 66)
								{
									this.che_pagina = 4;
								}
								if (this.n == 78)
								{
									this.che_pagina = 7;
								}
								if (this.n == 79)
								{
									this.che_pagina = 5;
								}
								if (this.n == 91)
								{
									this.che_pagina = 8;
								}
								if (this.n == 92)
								{
									this.che_pagina = 6;
								}
								if (this.n == 107)
								{
									this.che_pagina = 9;
								}
								if (this.n == 108)
								{
									this.che_pagina = 7;
								}
								if (this.n == 124)
								{
									this.che_pagina = 10;
								}
								if (this.n == 125)
								{
									this.che_pagina = 8;
								}
								if (this.n == 151)
								{
									this.che_pagina = 9;
								}
							}
						}
					}
				}
			}
		}
	}
	public virtual void  controllo_risoluzione()
	{
		this.risoluzione_x = UnityEngine.Screen.width;
		this.risoluzione_y = UnityEngine.Screen.height;
		this.xx = this.risoluzione_x;
		// Aspect ratio as width over height; 1024 x 768 gives 1.333 and lands in the 1.32 to 1.34
		// band.
		this.yy = this.xx / this.risoluzione_y;
		if (!(this.yy <= 1.240000) && !(this.yy >= 1.260000))
		{
			this.rapporto_risoluzione = 5.4f;
			this.spostamento_sx = -3;
		}
		if (!(this.yy <= 1.320000) && !(this.yy >= 1.340000))
		{
			this.rapporto_risoluzione = 4.3f;
			this.spostamento_sx = 0;
		}
		if (!(this.yy <= 1.490000) && !(this.yy >= 1.510000))
		{
			this.rapporto_risoluzione = 3.2f;
			this.spostamento_sx = 6.8f;
		}
		if (!(this.yy <= 1.590000) && !(this.yy >= 1.610000))
		{
			this.rapporto_risoluzione = 16.1f;
			this.spostamento_sx = 10;
		}
		if (!(this.yy <= 1.650000) && !(this.yy >= 1.670000))
		{
			this.rapporto_risoluzione = 5.3f;
			this.spostamento_sx = 13;
		}
		if (!(this.yy <= 1.700000) && !(this.yy >= 1.710000))
		{
			this.rapporto_risoluzione = 128.75f;
			this.spostamento_sx = 14.5f;
		}
		if (!(this.yy <= 1.750000) && !(this.yy >= 1.790000))
		{
			this.rapporto_risoluzione = 16.9f;
			this.spostamento_sx = 17;
		}
		// A screen taller than it is wide sets the Android flag.
		if (!(this.risoluzione_x >= this.risoluzione_y))
		{
			this.android_attivo = 1;
		}
		// These four exact portrait resolutions set the iOS flag and clear the Android flag set
		// just above; neither flag is ever reset to 0 here.
		if (this.risoluzione_x == 768 && this.risoluzione_y == 1024 || (this.risoluzione_x == 320 && this.risoluzione_y == 480 || (this.risoluzione_x == 1536 && this.risoluzione_y == 2048 || this.risoluzione_x == 640 && this.risoluzione_y == 1136)))
		{
			this.ios_attivo = 1;
			this.android_attivo = 0;
		}
	}
	public virtual void  OnGUI()
	{
		UnityEngine.GUI.color = new UnityEngine.Color(1, 0, 0);
		// Shows the raycast point and the current page in red only when ios_attivo is 0 and the
		// scratch value v_int equals this number.
		if (this.ios_attivo == 0 && this.v_int == 45654)
		{
			UnityEngine.GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.xx2, " "), this.yy2), " che_pagina "), this.che_pagina),
				new UnityEngine.GUILayoutOption[]{});
		}
	}
	/// <summary>
	/// Applies a new animation only when number differs from anim_numero. It sets the mode (1
	/// loops, anything else holds at the end), the layer range, the speed, and start and finish
	/// clamped to the last imported frame, then rewinds the frame counter to start.
	/// </summary>
	public virtual void  play_anim(int num, int tipo, int number, int start_layers, int finish_layers, int start, int finish, float anim_speed)
	{
		if (this.anim_numero[num] != number)
		{
			this.anim_numero[num] = -5;
			this.anim_mode[num] = tipo;
			this.anim_mode_start[num] = start;
			this.anim_mode_finish[num] = finish;
			this.anim_mode_velocity[num] = anim_speed;
			this.anim_layers_start[num] = start_layers;
			this.anim_layers_finish[num] = finish_layers;
			if (this.anim_mode_start[num] >= this.max_frames_import[num])
			{
				this.anim_mode_start[num] = this.max_frames_import[num];
			}
			if (this.anim_mode_finish[num] >= this.max_frames_import[num])
			{
				this.anim_mode_finish[num] = this.max_frames_import[num];
			}
			this.frames_anim[num] = start;
		}
	}
	/// <summary>
	/// Reads only the header: three skipped lines, then the last frame index and the last object
	/// index. It records this animation's offset, then grows the total by one block per frame plus
	/// one extra frame. For example, with 2 objects and 10 frames the total grows by 3 * 18 * 11 +
	/// 3 * 18 = 648.
	/// </summary>
	public virtual void  read_data_pre_anim(int num, string path2)
	{
		this.asset = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path2, typeof(UnityEngine.TextAsset)));
		this.divisore = 100000;
		this.sr = new StreamReader(new MemoryStream(this.asset.bytes));
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.max_frames_import[num] = UnityBuiltins.parseInt(this.level_s);
		this.level_s = this.sr.ReadLine();
		this.numero_objects[num] = UnityBuiltins.parseInt(this.level_s);
		this.partenza_array_anim[num] = this.dimensione_array_anim;
		this.dimensione_array_anim = this.dimensione_array_anim + (this.numero_objects[num] + 1) * this.max_vertex * (this.max_frames_import[num] + 1) + (this.numero_objects[num] + 1) * this.max_vertex;
		this.sr.Close();
	}
	public virtual void  read_anim(int num, string path2)
	{
		this.asset = ((UnityEngine.TextAsset)UnityEngine.Resources.Load(path2, typeof(UnityEngine.TextAsset)));
		this.divisore = 100000;
		this.sr = new StreamReader(new MemoryStream(this.asset.bytes));
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.max_frames_import[num] = UnityBuiltins.parseInt(this.level_s);
		this.level_s = this.sr.ReadLine();
		this.numero_objects[num] = UnityBuiltins.parseInt(this.level_s);
		// A sixth header line is skipped before the frame data.
		this.level_s = this.sr.ReadLine();
		this.divisore = 100000;
		this.ff = 0;
		// Frames and objects both run inclusively from 0, matching the +1 terms used to size the
		// buffer.
		while (this.ff <= this.max_frames_import[num])
		{
			for (this.n = 0;(this.n <= this.numero_objects[num]);this.n++)
			{
				// Record address: offset + 18 * object + 18 * (objects + 1) * frame; object 1 of
				// frame 2 with 3 objects sits at 18 + 108 = 126 past the offset.
				this.v_int = this.max_vertex * this.n + this.max_vertex * (this.numero_objects[num] + 1) * this.ff + this.partenza_array_anim[num];
				this.level_s = this.sr.ReadLine();
				// Values 0 to 3 are the four corner x positions, scaled down by 100000.
				this.vertex[this.v_int + 0] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 1] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 2] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 3] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				// Values 4 to 7 are the corner y positions, negated by the negative divisor.
				this.vertex[this.v_int + 4] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 5] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 6] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 7] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				// Value 8 is alpha and values 9 to 11 are red, green and blue.
				this.vertex[this.v_int + 8] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 9] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 10] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 11] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				// Values 12 to 15 are u0, u1, v0 and v1.
				this.vertex[this.v_int + 12] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 13] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 14] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 15] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				// Value 16 is the object's page number, kept unscaled; play_object multiplies it
				// by the page width.
				this.vertex[this.v_int + 16] = UnityBuiltins.parseFloat(this.level_s);
				// Each record is followed by one more line, so an object takes 18 lines.
				this.level_s = this.sr.ReadLine();
			}
			this.ff++;
		}
		this.level_s = this.sr.ReadLine();
		this.sr.Close();
	}
	/// <summary>
	/// Builds the mesh once, from the frame in frames, with one quad per object. This sets the
	/// vertex count that play_object later reuses.
	/// </summary>
	public virtual void  create_static_object(int num)
	{
		UnityEngine.MeshFilter meshFilter = ((UnityEngine.MeshFilter)this.object_animate[num].GetComponent(typeof(UnityEngine.MeshFilter)));
		UnityEngine.Mesh mesh = meshFilter.mesh;
		this.max_vert = (this.numero_objects[num] + 1) * 4;
		mesh.Clear();
		UnityEngine.Vector3[] vertices = new UnityEngine.Vector3[this.max_vert];
		UnityEngine.Vector2[] uv = new UnityEngine.Vector2[this.max_vert];
		int[] triangles = new int[this.max_vert * 3];
		this.numero = 0;
		for (int i = 0;(i <= this.numero_objects[num]);i++)
		{
			// Uses the same record address as read_anim, but for the frame held in frames (0 when
			// Start calls this).
			this.v_int = i * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
			vertices[0 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 0],
				this.posy + this.vertex[this.v_int + 4], 0
			);
			vertices[1 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 1],
				this.posy + this.vertex[this.v_int + 5], 0
			);
			vertices[2 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 2],
				this.posy + this.vertex[this.v_int + 6], 0
			);
			vertices[3 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 3],
				this.posy + this.vertex[this.v_int + 7], 0
			);
			this.rif_u0 = this.vertex[this.v_int + 12];
			this.rif_u1 = this.vertex[this.v_int + 13];
			this.rif_v0 = this.vertex[this.v_int + 14];
			this.rif_v1 = this.vertex[this.v_int + 15];
			uv[0 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u0, this.rif_v0);
			uv[1 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u1, this.rif_v0);
			uv[2 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u0, this.rif_v1);
			uv[3 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u1, this.rif_v1);
			// Two triangles per quad, corners 0-1-2 and 1-3-2, sharing the 1-2 edge.
			triangles[0 + this.numero * 6] = 0 + this.numero * 4;
			triangles[1 + this.numero * 6] = 1 + this.numero * 4;
			triangles[2 + this.numero * 6] = 2 + this.numero * 4;
			triangles[3 + this.numero * 6] = 1 + this.numero * 4;
			triangles[4 + this.numero * 6] = 3 + this.numero * 4;
			triangles[5 + this.numero * 6] = 2 + this.numero * 4;
			this.numero = this.numero + 1;
		}
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
	}
	/// <summary>
	/// Advances the animation and rewrites the vertices, UVs and colors of the existing mesh in
	/// place; the triangles set by create_static_object are kept.
	/// </summary>
	public virtual void  play_object(int num)
	{
		UnityEngine.MeshFilter meshFilter = ((UnityEngine.MeshFilter)this.object_animate[num].GetComponent(typeof(UnityEngine.MeshFilter)));
		UnityEngine.Mesh mesh = meshFilter.mesh;
		UnityEngine.Vector3[] vertices = mesh.vertices;
		UnityEngine.Vector3[] new_vertices = new UnityEngine.Vector3[vertices.Length];
		UnityEngine.Vector2[] new_uv = new UnityEngine.Vector2[vertices.Length];
		UnityEngine.Color[] new_colors = new UnityEngine.Color[vertices.Length];
		this.frames_anim[num] = this.frames_anim[num] + this.anim_mode_velocity[num];
		// When the frame passes finish, a loop restarts at start; otherwise it holds at finish, so
		// with speed 1 and finish 180, frame 181 becomes 180.
		if (this.frames_anim[num] > this.anim_mode_finish[num])
		{
			if (this.anim_mode[num] == 1)
			{
				this.frames_anim[num] = this.anim_mode_start[num];
			}
			else
			{
				this.frames_anim[num] = this.anim_mode_finish[num];
			}
		}
		this.frames = (int)(this.frames_anim[num]);
		this.numero = 0;
		// Screen pixels per mesh unit, scaled by screen height; a 768-pixel screen gives 7.5.
		this.v_float = this.risoluzione_y / 1024 * 10;
		for (int i = 0;(i <= this.numero_objects[num]);i++)
		{
			this.v_int = i * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
			this.posx = 0;
			if (num == 1)
			{
				// Sheet objects are offset by their page times 90, minus the scroll in mesh units;
				// on page 1 the scroll settles at 10.35 / 0.115 = 90, bringing page-1 objects to x
				// = 0.
				this.posx = -this.che_pagina_x * 1 / this.molt_scala;
				float pagina_oggetto = this.vertex[this.v_int + 16];
				this.posx = this.posx + pagina_oggetto * this.pos_pagina;
			}
			this.alpha = this.vertex[this.v_int + 8];
			this.c_red = this.vertex[this.v_int + 9];
			this.c_green = this.vertex[this.v_int + 10];
			this.c_blu = this.vertex[this.v_int + 11];
			// Must run after posx and the colors are set, because it saves the button rectangle
			// from posx and may override posz, posz2 and the green and blue values used below.
			this.verifica_click(i, num);
			// posz and posz2 move opposite corners in opposite directions, so a highlighted quad
			// changes size around its center.
			new_vertices[0 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 0] + this.posz,
				this.posy + this.vertex[this.v_int + 4] + this.posz2, 0
			);
			new_vertices[1 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 1] - this.posz,
				this.posy + this.vertex[this.v_int + 5] + this.posz2, 0
			);
			new_vertices[2 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 2] + this.posz,
				this.posy + this.vertex[this.v_int + 6] - this.posz2, 0
			);
			new_vertices[3 + this.numero * 4] = new UnityEngine.Vector3(this.posx + this.vertex[this.v_int + 3] - this.posz,
				this.posy + this.vertex[this.v_int + 7] - this.posz2, 0
			);
			this.rif_u0 = this.vertex[this.v_int + 12];
			this.rif_u1 = this.vertex[this.v_int + 13];
			this.rif_v0 = this.vertex[this.v_int + 14];
			this.rif_v1 = this.vertex[this.v_int + 15];
			new_uv[0 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u0, this.rif_v0);
			new_uv[1 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u1, this.rif_v0);
			new_uv[2 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u0, this.rif_v1);
			new_uv[3 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u1, this.rif_v1);
			new_colors[0 + this.numero * 4] = new UnityEngine.Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			new_colors[1 + this.numero * 4] = new UnityEngine.Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			new_colors[2 + this.numero * 4] = new UnityEngine.Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			new_colors[3 + this.numero * 4] = new UnityEngine.Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			new_uv[0 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u0, this.rif_v0);
			new_uv[1 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u1, this.rif_v0);
			new_uv[2 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u0, this.rif_v1);
			new_uv[3 + this.numero * 4] = new UnityEngine.Vector2(this.rif_u1, this.rif_v1);
			this.numero = this.numero + 1;
		}
		mesh.vertices = new_vertices;
		mesh.uv = new_uv;
		mesh.colors = new_colors;
	}
	/// <summary>
	/// The parameter n hides the field of the same name. This method depends on v_int, posx, posy
	/// and v_float set by play_object.
	/// </summary>
	public virtual void  verifica_click(int n, int num)
	{
		this.posz = 0;
		this.posz2 = 0;
		if (this.pulsante_click[n] == 1 && num == 1)
		{
			// Maps mesh units to pixels around the screen center; with a width of 1024, a scale of
			// 7.5 and a corner at -10, x is 512 - 75 = 437.
			this.pos_x_click[n * 2 + 0] = this.risoluzione_x * 0.5f + (this.posx + this.vertex[this.v_int + 0]) * this.v_float;
			this.pos_y_click[n * 2 + 0] = this.risoluzione_y * 0.5f + (this.posy + this.vertex[this.v_int + 4]) * this.v_float;
			this.pos_x_click[n * 2 + 1] = this.risoluzione_x * 0.5f + (this.posx + this.vertex[this.v_int + 1]) * this.v_float;
			// The rectangle's y range comes from corners 0 and 2, while its x range comes from
			// corners 0 and 1.
			this.pos_y_click[n * 2 + 1] = this.risoluzione_y * 0.5f + (this.posy + this.vertex[this.v_int + 6]) * this.v_float;
			this.xx = (this.pos_x_click[n * 2 + 0] + this.pos_x_click[n * 2 + 1]) * 0.5f;
			this.yy = (this.pos_y_click[n * 2 + 0] + this.pos_y_click[n * 2 + 1]) * 0.5f;
			// Highlighting tests touch slot 0 only, against the rectangle just saved.
			if (!(UnityEngine.Mathf.Abs((this.touch_x[0] - this.xx)) >= 0.500000 * UnityEngine.Mathf.Abs((this.pos_x_click[n * 2 + 0] - this.pos_x_click[n * 2 + 1]))) && !(UnityEngine.Mathf.Abs((this.touch_y[0] - this.yy)) >= 0.500000 * UnityEngine.Mathf.Abs((this.pos_y_click[n * 2 + 0] - this.pos_y_click[n * 2 + 1]))))
			{
				this.posz = -0.5f;
				this.posz2 = 0.5f;
				// Lowering green and blue to 0.5 tints the hovered button toward red.
				this.c_green = 0.5f;
				this.c_blu = 0.5f;
			}
		}
	}
	/// <summary>
	/// Loads the saved settings; any key that was never saved reads as 0.
	/// </summary>
	public virtual void  carica_iphone()
	{
		this.che_personaggio = UnityEngine.PlayerPrefs.GetInt("che_personaggio");
		this.audio_disattivo = UnityEngine.PlayerPrefs.GetInt("volume_disattivo");
		this.musica_volume = UnityEngine.PlayerPrefs.GetFloat("musica_volume");
		this.effetti_volume = UnityEngine.PlayerPrefs.GetFloat("effetti_volume");
		this.dettagli_attivi = UnityEngine.PlayerPrefs.GetFloat("dettagli_attivi");
		this.che_tipo_palla = UnityEngine.PlayerPrefs.GetInt("che_tipo_palla");
		this.allenamento = UnityEngine.PlayerPrefs.GetInt("allenamento");
	}
	public virtual void  salva_iphone()
	{
		UnityEngine.PlayerPrefs.SetInt("che_personaggio", this.che_personaggio);
		UnityEngine.PlayerPrefs.SetInt("volume_disattivo", this.audio_disattivo);
		UnityEngine.PlayerPrefs.SetFloat("musica_volume", this.musica_volume);
		UnityEngine.PlayerPrefs.SetFloat("effetti_volume", this.effetti_volume);
		UnityEngine.PlayerPrefs.SetFloat("dettagli_attivi", this.dettagli_attivi);
		UnityEngine.PlayerPrefs.SetInt("che_tipo_palla", this.che_tipo_palla);
		UnityEngine.PlayerPrefs.SetInt("allenamento", this.allenamento);
	}
	/// <summary>
	/// Sets the limits of 20 animations and an 18-float record, and allocates every array the other
	/// methods index; this must happen before Start.
	/// </summary>
	public virtual void  Main()
	{
		this.max_objects = 20;
		this.max_vertex = 18;
		this.max_frames_import = new int[this.max_objects];
		this.partenza_array_anim = new int[this.max_objects];
		this.object_animate = new UnityEngine.GameObject[this.max_objects];
		this.numero_objects = new int[this.max_objects];
		this.frames_anim = new float[this.max_objects];
		this.pos_object_x = new float[this.max_objects];
		this.pos_object_y = new float[this.max_objects];
		this.anim_mode = new int[this.max_objects];
		this.anim_numero = new int[this.max_objects];
		this.anim_mode_start = new int[this.max_objects];
		this.anim_mode_finish = new int[this.max_objects];
		this.anim_layers_start = new int[this.max_objects];
		this.anim_layers_finish = new int[this.max_objects];
		this.anim_mode_velocity = new float[this.max_objects];
		this.touchPhase = new UnityEngine.iPhoneTouchPhase[5];
		this.tapCount = new int[5];
		this.touch_x = new float[15];
		this.touch_y = new float[15];
		this.touch_xo = new float[15];
		this.touch_yo = new float[15];
		this.effetti = new UnityEngine.AudioClip[20];
		this.pulsante_attivo = new int[152];
		// Sized 400 so that the rectangle entries n*2 and n*2+1 stay in bounds for every button
		// index up to 152.
		this.pulsante_click = new int[400];
		this.pos_x_click = new float[400];
		this.pos_y_click = new float[400];
	}
}
