/*
 * Runs a paged menu scene: two text assets are parsed into one shared float table of per-frame
 * quad records, each drawn as a mesh of textured quads on a prefab, and taps on those quads act as
 * buttons. Main must allocate the arrays first; Start then sizes the table with read_data_pre_anim
 * for both assets before read_anim fills it and create_static_object builds each mesh. Each Update
 * eases the page scroll, gathers touch or mouse input, runs gestione_click_pulsanti against the
 * button rectangles saved on the previous frame, then play_object redraws both meshes, with
 * verifica_click refreshing those rectangles and the pressed look. Button actions switch pages,
 * write player prefs or load other scenes.
 */
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class training : MonoBehaviour
{
	private int max_objects;

	/// <summary>
	/// Floats per quad record in vertex; Main sets it to 18, and read_anim fills slots 0 to 16 of
	/// each record.
	/// </summary>
	private int max_vertex;

	private int[] max_frames_import;

	/// <summary>
	/// Start offset of each asset's block in vertex, taken from dimensione_array_anim before
	/// read_data_pre_anim grows it.
	/// </summary>
	private int[] partenza_array_anim;

	/// <summary>
	/// Running total of floats needed by all assets; Start allocates vertex with it, so every
	/// read_data_pre_anim call must come before that allocation.
	/// </summary>
	private int dimensione_array_anim;

	private  GameObject[] object_animate;

	/// <summary>
	/// Highest object index per asset, not the count: loops run 0 through this value, so each asset
	/// has this plus one quads.
	/// </summary>
	private int[] numero_objects;

	/// <summary>
	/// Current fractional frame position per asset, advanced by anim_mode_velocity in play_object
	/// and truncated to pick the frame.
	/// </summary>
	private float[] frames_anim;

	/// <summary>
	/// Flat table of all records, indexed as start offset plus frame times (objects plus one) times
	/// max_vertex plus object times max_vertex.
	/// </summary>
	private float[] vertex;

	private float[] pos_object_x;

	private float[] pos_object_y;

	private float c_red;

	private float c_green;

	private float c_blu;

	private float alpha;

	private string level_s;

	private  TextAsset asset;

	/// <summary>
	/// 1 loops back to the start frame when the finish is passed; any other value holds on the
	/// finish frame.
	/// </summary>
	private int[] anim_mode;

	private int[] anim_numero;

	private int[] anim_mode_start;

	private int[] anim_mode_finish;

	private int[] anim_layers_start;

	private int[] anim_layers_finish;

	private float[] anim_mode_velocity;

	private  iPhoneTouch touch;

	private int tocchi;

	private  iPhoneTouchPhase[] touchPhase;

	private int[] tapCount;

	/// <summary>
	/// Screen positions by touch order for this frame; -1000 marks an empty slot so it fails the
	/// positive-x test in gestione_click_pulsanti.
	/// </summary>
	private float[] touch_x;

	private float[] touch_y;

	private float[] touch_xo;

	private float[] touch_yo;

	private float divisore;

	private float v_float;

	private float v_float2;

	private float posx;

	private float posy;

	/// <summary>
	/// Half-unit corner offsets, together with posz2, that verifica_click sets while a button is
	/// hovered and play_object applies to that quad.
	/// </summary>
	private float posz;

	private  StreamReader sr;

	private int numero;

	private int max_vert;

	private int frames;

	private int tipo_export;

	private int max_layers;

	private int n;

	private int k;

	private int ff;

	/// <summary>
	/// Shared scratch value: play_object stores the current record offset here and verifica_click
	/// reads it, so the two must run in that order.
	/// </summary>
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

	private  AudioClip[] effetti;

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

	private float rapporto_risoluzione;

	private float spostamento_sx;

	private int ios_attivo;

	private int android_attivo;

	private int che_personaggio;

	private int audio_disattivo;

	private float musica_volume;

	private float effetti_volume;

	private float dettagli_attivi;

	private int che_tipo_palla;

	private int allenamento;

	private int che_pagina;

	/// <summary>
	/// Per-button flag rebuilt every frame by gestione_click_pulsanti; 1 makes the button testable
	/// for taps and makes verifica_click track its rectangle.
	/// </summary>
	private int[] pulsante_click;

	/// <summary>
	/// Screen-space rectangle corners per button, two entries per index (n*2 and n*2+1), written by
	/// verifica_click while drawing.
	/// </summary>
	private float[] pos_x_click;

	private float[] pos_y_click;

	/// <summary>
	/// Frames left before another press is accepted; set to 10 on a hit and lowered once per frame.
	/// </summary>
	private int premuto_pressione;

	private int premuto_old;

	private float pos_pagina;

	/// <summary>
	/// Eased horizontal scroll of the page strip, in the same units as che_pagina times pos_pagina
	/// times molt_scala.
	/// </summary>
	private float che_pagina_x;

	/// <summary>
	/// Progress value from player prefs; thresholds on it unlock buttons and swap their textures.
	/// </summary>
	private int max_livello_superato;

	private float posz2;

	public training()
	{
	}

	public virtual void Start()
	{
		// Prefs load first because max_livello_superato gates buttons and textures from the first
		// frame on.
		carica_iphone();
		// Both headers are read before vertex is allocated, since each call adds its asset's size
		// to dimensione_array_anim.
		read_data_pre_anim(0, "menu/training0");
		read_data_pre_anim(1, "menu/sfondo0");
		vertex = new float[dimensione_array_anim];
		// read_anim must use the same asset order and indices as the sizing pass so each block
		// lands at its recorded offset.
		read_anim(0, "menu/training0");
		read_anim(1, "menu/sfondo0");
		// Starting left of page 0 lets the eased scroll in Update slide the menu in; from -20 the
		// first frame moves it to -16.8.
		che_pagina_x = -20;
		object_animate[0] = Instantiate(Resources.Load("quad3", typeof(GameObject))) as GameObject;
		object_animate[0].renderer.sharedMaterial = (Resources.Load("menu/Materials/training0", typeof(Material)) as Material);
		// Builds the quad mesh from frame 0 with zero offsets; play_object overwrites vertices,
		// UVs and colours every frame.
		create_static_object(0);
		// Mode 0 with finish 180 plays once up to the last frame, clamped to the asset's frame
		// count, and holds there.
		play_anim(0, 0, 100, 0, 7, 0, 180, 1f);
		object_animate[1] = Instantiate(Resources.Load("quad3", typeof(GameObject))) as GameObject;
		object_animate[1].renderer.sharedMaterial = (Resources.Load("menu/Materials/sfondo0", typeof(Material)) as Material);
		create_static_object(1);
		play_anim(1, 1, 100, 0, 7, 0, 950, 1f);
		effetti[0] = (Resources.Load("audio/kick1", typeof(AudioClip)) as AudioClip);
		premuto_pulsante = -1;
	}

	/// <summary>
	/// Follows the device only between the two portrait orientations; any other orientation leaves
	/// the screen setting as it is.
	/// </summary>
	public virtual void orientamento()
	{
		if (iPhoneInput.orientation == iPhoneOrientation.Portrait)
		{
			iPhoneSettings.screenOrientation = iPhoneScreenOrientation.Portrait;
		}
		if (iPhoneInput.orientation == iPhoneOrientation.PortraitUpsideDown)
		{
			iPhoneSettings.screenOrientation = iPhoneScreenOrientation.PortraitUpsideDown;
		}
	}

	public virtual void Update()
	{
		orientamento();
		v_float = 0;
		if (audio_disattivo == 0)
		{
			// Maps a stored music volume from -7.3..7.3 onto 0..1, so 0 gives 0.5; the disabled
			// flag forces silence.
			v_float = (7.3f + musica_volume) / 14.6f;
		}
		Audio_manager2.inst.musica_source.volume = v_float;
		molt_scala = 0.115f;
		pos_pagina = 90;
		// Eases che_pagina_x toward the target page by 16 percent of the gap each frame; page 1
		// targets 1*90*0.115 = 10.35.
		xx = ((che_pagina * pos_pagina) * molt_scala - che_pagina_x);
		che_pagina_x += xx * 0.16f;
		// The platform flags here come from the previous frame's controllo_risoluzione, so the
		// very first frame takes the desktop branch.
		if (ios_attivo == 0 && android_attivo == 0)
		{
			// Off-device the frame is throttled by sleeping, on device by the target frame rate.
			Thread.Sleep(27);
		}
		else
		{
			Application.targetFrameRate = 30;
		}
		controllo_risoluzione();
		premuto_pulsante_tempo--;
		xm = (int) Input.mousePosition.x;
		ym = (int) Input.mousePosition.y;
		n = 0;
		// Previous positions are kept before every slot is reset to the empty marker.
		while (n <= 3)
		{
			touch_xo[n] = touch_x[n];
			touch_yo[n] = touch_y[n];
			n++;
		}
		n = 0;
		while (n <= 3)
		{
			touch_x[n] = -1000;
			touch_y[n] = -1000;
			n++;
		}
		tocchi = -1;
		for (int a = 0; a < Input.touchCount; a++)
		{
			touch = iPhoneInput.GetTouch(a);
			tocchi = a;
			// Phase and tap count are keyed by finger id modulo 4, while positions are keyed by
			// touch order.
			int b = touch.fingerId % 4;
			touchPhase[b] = touch.phase;
			tapCount[b] = touch.tapCount;
			touch_x[a] = touch.position.x;
			touch_y[a] = touch.position.y;
		}
		// Off-device the mouse position stands in for the first touch.
		if (ios_attivo == 0 && android_attivo == 0)
		{
			n = 0;
			while (n <= 0)
			{
				touch_x[n] = xm;
				touch_y[n] = ym;
				n++;
			}
		}
		xx2 = -200;
		yy2 = -200;
		// The hit point is only shown by the debug label in OnGUI.
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch_x[0], touch_y[0], 0));
			RaycastHit hit = default(RaycastHit);
			if (Physics.Raycast(ray, out hit, 100))
			{
				xx2 = hit.point.x;
				yy2 = hit.point.y;
			}
		}
		// Runs before play_object, so hit tests use rectangles saved during the previous frame's
		// draw, while the flags set here drive this frame's draw.
		gestione_click_pulsanti();
		play_object(0);
		// The menu quads are scaled by molt_scala, the same factor play_object uses to convert
		// che_pagina_x back to mesh units.
		object_animate[0].transform.localScale = new Vector3(molt_scala, molt_scala, molt_scala);
		float ratio_bg = 0.213f;
		play_object(1);
		object_animate[1].transform.localScale = new Vector3(ratio_bg, ratio_bg, ratio_bg);
		object_animate[1].transform.position = new Vector3(0, 0, 3);
	}

	/// <summary>
	/// Rebuilds the set of active buttons and turns a press inside one of their saved rectangles
	/// into an action.
	/// </summary>
	public virtual void gestione_click_pulsanti()
	{
		n = 0;
		while (n <= 140)
		{
			pulsante_click[n] = 0;
			n++;
		}
		// Cooldown counts down every frame; a press is only accepted once it has gone below zero.
		premuto_pressione--;
		// Level gates: 10 unlocks button 8, 20 unlocks 10, 28 unlocks 44, 29 unlocks 45 and 30
		// unlocks 7.
		if (max_livello_superato >= 30)
		{
			pulsante_click[7] = 1;
		}
		if (max_livello_superato >= 10)
		{
			pulsante_click[8] = 1;
		}
		if (max_livello_superato >= 20)
		{
			pulsante_click[10] = 1;
		}
		pulsante_click[9] = 1;
		pulsante_click[11] = 1;
		pulsante_click[12] = 1;
		pulsante_click[13] = 1;
		pulsante_click[14] = 1;
		pulsante_click[15] = 1;
		pulsante_click[16] = 1;
		pulsante_click[17] = 1;
		pulsante_click[29] = 1;
		pulsante_click[35] = 1;
		pulsante_click[47] = 1;
		pulsante_click[50] = 1;
		pulsante_click[52] = 1;
		pulsante_click[41] = 1;
		if (max_livello_superato >= 28)
		{
			pulsante_click[44] = 1;
		}
		if (max_livello_superato >= 29)
		{
			pulsante_click[45] = 1;
		}
		// Tests the first two touch slots, each only when it lies inside the screen width;
		// off-device slot 0 holds the mouse.
		for (int z = 0; z <= 1; z++)
		{
			if (!(touch_x[z] <= 0) && !(premuto_pressione >= 0) && !(touch_x[z] >= risoluzione_x))
			{
				n = 0;
				while (n <= 200)
				{
					// Only flagged buttons are tested, and flagged indices must stay below 150
					// because n*2+1 indexes the 300-entry rectangle arrays.
					if ((pulsante_click[n] == 1))
					{
						xx = (pos_x_click[n * 2] + pos_x_click[n * 2 + 1]) * 0.5f;
						yy = (pos_y_click[n * 2] + pos_y_click[n * 2 + 1]) * 0.5f;
						v_float = Mathf.Abs(pos_x_click[n * 2] - pos_x_click[n * 2 + 1]);
						v_float2 = Mathf.Abs(pos_y_click[n * 2] - pos_y_click[n * 2 + 1]);
						// A hit needs the touch strictly within half the width and half the height
						// of the rectangle's centre; a zero-size rectangle, as before its first
						// draw, never matches.
						if (!(Mathf.Abs(touch_x[z] - xx) >= v_float * 0.5f) && !(Mathf.Abs(touch_y[z] - yy) >= v_float2 * 0.5f))
						{
							// On device any positive x counts; off-device the left mouse button
							// must be held.
							if (((ios_attivo == 1 || android_attivo == 1) && (touch_x[z] > 0) || (ios_attivo == 0 && Input.GetMouseButton(0))))
							{
								premuto_pressione = 10;
								if (audio_disattivo == 0)
								{
									audio.PlayOneShot(effetti[0]);
								}
								premuto_old = n;
								if (n == 29 || n == 35 || n == 47 || n == 52 || n == 50)
								{
									Application.LoadLevel("menu");
								}
								if (n == 13)
								{
									che_pagina = 0;
								}
								if (n == 14 || n == 17)
								{
									che_pagina = 1;
								}
								if (n == 15 || n == 12)
								{
									che_pagina = 2;
								}
								if (n == 16)
								{
									che_pagina = 3;
								}
								// Buttons 7 to 10 open page 4 and store the room picked: 9 gives
								// 0, 8 gives 1, 10 gives 2, 7 gives 3.
								if (n >= 7 && n <= 10)
								{
									che_pagina = 4;
									if (n == 9)
									{
										PlayerPrefs.SetInt("che_tipo_sala_allenamento", 0);
									}
									if (n == 8)
									{
										PlayerPrefs.SetInt("che_tipo_sala_allenamento", 1);
									}
									if (n == 10)
									{
										PlayerPrefs.SetInt("che_tipo_sala_allenamento", 2);
									}
									if (n == 7)
									{
										PlayerPrefs.SetInt("che_tipo_sala_allenamento", 3);
									}
								}
								// Ball buttons save prefs before leaving so the chosen ball type
								// reaches the next scene.
								if (n == 41)
								{
									che_tipo_palla = 0;
									salva_iphone();
									Application.LoadLevel("palleggio");
								}
								if (n == 44)
								{
									che_tipo_palla = 2;
									salva_iphone();
									Application.LoadLevel("palleggio");
								}
								if (n == 45)
								{
									che_tipo_palla = 1;
									salva_iphone();
									Application.LoadLevel("palleggio");
								}
							}
						}
					}
					n++;
				}
			}
		}
	}

	/// <summary>
	/// Reads the screen size each frame, picks a scale and shift from narrow bands of width over
	/// height, and sets the platform flags.
	/// </summary>
	public virtual void controllo_risoluzione()
	{
		risoluzione_x = Screen.width;
		risoluzione_y = Screen.height;
		xx = risoluzione_x;
		yy = xx / risoluzione_y;
		// Example: 1024x768 gives 1.333, inside (1.32, 1.34), so 4.3 and 0; a ratio outside every
		// band keeps the earlier values.
		if (!(yy <= 1.24f) && !(yy >= 1.26f))
		{
			rapporto_risoluzione = 5.4f;
			spostamento_sx = -3;
		}
		if (!(yy <= 1.32f) && !(yy >= 1.34f))
		{
			rapporto_risoluzione = 4.3f;
			spostamento_sx = 0;
		}
		if (!(yy <= 1.49f) && !(yy >= 1.51f))
		{
			rapporto_risoluzione = 3.2f;
			spostamento_sx = 6.8f;
		}
		if (!(yy <= 1.59f) && !(yy >= 1.61f))
		{
			rapporto_risoluzione = 16.1f;
			spostamento_sx = 10;
		}
		if (!(yy <= 1.65f) && !(yy >= 1.67f))
		{
			rapporto_risoluzione = 5.3f;
			spostamento_sx = 13;
		}
		if (!(yy <= 1.7f) && !(yy >= 1.71f))
		{
			rapporto_risoluzione = 128.75f;
			spostamento_sx = 14.5f;
		}
		if (!(yy <= 1.75f) && !(yy >= 1.79f))
		{
			rapporto_risoluzione = 16.9f;
			spostamento_sx = 17;
		}
		// Portrait screens are marked Android first and the exact sizes below then override to
		// iOS, so 640x1136 ends as iOS; a landscape or square size not listed keeps both flags as
		// they were.
		if (!(risoluzione_x >= risoluzione_y))
		{
			android_attivo = 1;
			ios_attivo = 0;
		}
		if (((risoluzione_x == 768 && risoluzione_y == 1024) || ((risoluzione_x == 320 && risoluzione_y == 480) || (risoluzione_x == 1536 && risoluzione_y == 2048) || (risoluzione_x == 640 && risoluzione_y == 1136))))
		{
			ios_attivo = 1;
			android_attivo = 0;
		}
	}

	/// <summary>
	/// Debug label, shown only off-device and only while v_int, last written by play_object as a
	/// record offset, equals 6767.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.color = new Color(1, 0, 0);
		if (ios_attivo == 0 && android_attivo == 0 && v_int == 6767)
		{
			GUILayout.Label(xx2 + " " + yy2 + " che_pagina " + che_pagina + "  max_livello_superato  " + max_livello_superato, new GUILayoutOption[0]);
		}
	}

	/// <summary>
	/// Sets an asset's playback range and speed when number differs from anim_numero; start and
	/// finish are clamped to the asset's last frame and the frame position restarts at start. Since
	/// anim_numero is stored as -5, a repeat call with the same number restarts again.
	/// </summary>
	public virtual void play_anim(int num, int tipo, int number, int start_layers, int finish_layers, int start, int finish, float anim_speed)
	{
		if (anim_numero[num] != number)
		{
			anim_numero[num] = -5;
			anim_mode[num] = tipo;
			anim_mode_start[num] = start;
			anim_mode_finish[num] = finish;
			anim_mode_velocity[num] = anim_speed;
			anim_layers_start[num] = start_layers;
			anim_layers_finish[num] = finish_layers;
			if (anim_mode_start[num] >= max_frames_import[num])
			{
				anim_mode_start[num] = max_frames_import[num];
			}
			if (anim_mode_finish[num] >= max_frames_import[num])
			{
				anim_mode_finish[num] = max_frames_import[num];
			}
			frames_anim[num] = start;
		}
	}

	/// <summary>
	/// Sizing pass: reads only the header, whose fourth line is the last frame index and fifth the
	/// last object index, and reserves every frame plus one extra frame of records. With 4 and 2
	/// that is 3*18*5 + 3*18 = 324 floats.
	/// </summary>
	public virtual void read_data_pre_anim(int num, string path2)
	{
		asset = (Resources.Load(path2, typeof(TextAsset)) as TextAsset);
		divisore = 100000;
		sr = new StreamReader(new MemoryStream(asset.bytes));
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		max_frames_import[num] = UnityBuiltins.parseInt(level_s);
		level_s = sr.ReadLine();
		numero_objects[num] = UnityBuiltins.parseInt(level_s);
		partenza_array_anim[num] = dimensione_array_anim;
		dimensione_array_anim += ((numero_objects[num] + 1) * max_vertex * (max_frames_import[num] + 1)) + ((numero_objects[num] + 1) * max_vertex);
		sr.Close();
	}

	/// <summary>
	/// Reads the same header, skips one more line, then for each frame and object reads 17 values
	/// and one trailing line into that record.
	/// </summary>
	public virtual void read_anim(int num, string path2)
	{
		asset = (Resources.Load(path2, typeof(TextAsset)) as TextAsset);
		divisore = 100000;
		sr = new StreamReader(new MemoryStream(asset.bytes));
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		level_s = sr.ReadLine();
		max_frames_import[num] = UnityBuiltins.parseInt(level_s);
		level_s = sr.ReadLine();
		numero_objects[num] = UnityBuiltins.parseInt(level_s);
		level_s = sr.ReadLine();
		divisore = 100000;
		for (ff = 0; ff <= max_frames_import[num]; ff++)
		{
			n = 0;
			while (n <= numero_objects[num])
			{
				// Example: object 2, frame 1, last object index 4, start 0 gives 36 + 18*5*1 =
				// 126.
				v_int = ((max_vertex * n) + (max_vertex * (numero_objects[num] + 1) * ff) + partenza_array_anim[num]);
				level_s = sr.ReadLine();
				// Slots 0 to 3 are corner x values, 4 to 7 corner y values negated, 8 to 11 alpha,
				// red, green, blue, and 12 to 15 the UV bounds, all divided by 100000.
				vertex[v_int + 0] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 1] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 2] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 3] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 4] = UnityBuiltins.parseFloat(level_s) / -divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 5] = UnityBuiltins.parseFloat(level_s) / -divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 6] = UnityBuiltins.parseFloat(level_s) / -divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 7] = UnityBuiltins.parseFloat(level_s) / -divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 8] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 9] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 10] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 11] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 12] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 13] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 14] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				vertex[v_int + 15] = UnityBuiltins.parseFloat(level_s) / divisore;
				level_s = sr.ReadLine();
				// Slot 16 stays unscaled; play_object uses it as the page number the quad sits on.
				vertex[v_int + 16] = UnityBuiltins.parseFloat(level_s);
				// Consumes one extra line per record.
				level_s = sr.ReadLine();
				n++;
			}
		}
		level_s = sr.ReadLine();
		sr.Close();
	}

	/// <summary>
	/// Builds one quad per object from the record of frame frames; each quad's six indices form
	/// triangles (0,1,2) and (1,3,2) and its UVs span u0..u1 by v0..v1.
	/// </summary>
	public virtual void create_static_object(int num)
	{
		MeshFilter filter = (object_animate[num].GetComponent(typeof(MeshFilter)) as MeshFilter);
		Mesh mesh = filter.mesh;
		// play_object sizes its arrays from this mesh's vertex count, so this must run first.
		max_vert = ((numero_objects[num] + 1) * 4);
		mesh.Clear();
		Vector3[] vertices = new Vector3[max_vert];
		Vector2[] uv = new Vector2[max_vert];
		int[] triangles = new int[max_vert * 3];
		numero = 0;
		for (int n = 0; n <= numero_objects[num]; n++)
		{
			v_int = ((n * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num]);
			vertices[0 + numero * 4] = new Vector3(posx + vertex[v_int], posy + vertex[v_int + 4], 0);
			vertices[1 + numero * 4] = new Vector3(posx + vertex[v_int + 1], posy + vertex[v_int + 5], 0);
			vertices[2 + numero * 4] = new Vector3(posx + vertex[v_int + 2], posy + vertex[v_int + 6], 0);
			vertices[3 + numero * 4] = new Vector3(posx + vertex[v_int + 3], posy + vertex[v_int + 7], 0);
			rif_u0 = vertex[v_int + 12];
			rif_u1 = vertex[v_int + 13];
			rif_v0 = vertex[v_int + 14];
			rif_v1 = vertex[v_int + 15];
			uv[0 + numero * 4] = new Vector2(rif_u0, rif_v0);
			uv[1 + numero * 4] = new Vector2(rif_u1, rif_v0);
			uv[2 + numero * 4] = new Vector2(rif_u0, rif_v1);
			uv[3 + numero * 4] = new Vector2(rif_u1, rif_v1);
			triangles[0 + numero * 6] = 0 + numero * 4;
			triangles[1 + numero * 6] = 1 + numero * 4;
			triangles[2 + numero * 6] = 2 + numero * 4;
			triangles[3 + numero * 6] = 1 + numero * 4;
			triangles[4 + numero * 6] = 3 + numero * 4;
			triangles[5 + numero * 6] = 2 + numero * 4;
			numero++;
		}
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
	}

	public virtual void play_object(int num)
	{
		MeshFilter filter = (object_animate[num].GetComponent(typeof(MeshFilter)) as MeshFilter);
		Mesh mesh = filter.mesh;
		Vector3[] vertices = mesh.vertices;
		Vector3[] new_vertices = new Vector3[vertices.Length];
		Vector2[] new_uv = new Vector2[vertices.Length];
		Color[] new_colors = new Color[vertices.Length];
		frames_anim[num] += anim_mode_velocity[num];
		// Example: at frame 7.5 with finish 7, mode 1 jumps back to start and any other mode stays
		// at 7.
		if (!(frames_anim[num] <= anim_mode_finish[num]))
		{
			if ((anim_mode[num] == 1))
			{
				frames_anim[num] = anim_mode_start[num];
			}
			else
			{
				frames_anim[num] = anim_mode_finish[num];
			}
		}
		frames = (int) frames_anim[num];
		numero = 0;
		posz = 0;
		// Pixels per mesh unit for verifica_click: a 1024-pixel-high screen gives 10.
		v_float = (risoluzione_y / 1024f) * 10;
		for (int n = 0; n <= numero_objects[num]; n++)
		{
			v_int = ((n * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num]);
			// Each quad shifts left by the scroll, converted through molt_scala, and right by its
			// page times 90; the background, asset 1, stays put.
			posx = -che_pagina_x * 1f / molt_scala;
			float pagina_oggetto = vertex[v_int + 16];
			posx += pagina_oggetto * pos_pagina;
			if ((num == 1))
			{
				posx = 0;
			}
			// Colour is read before verifica_click so a hover can lower green and blue to 0.5.
			alpha = vertex[v_int + 8];
			c_red = vertex[v_int + 9];
			c_green = vertex[v_int + 10];
			c_blu = vertex[v_int + 11];
			verifica_click(n, num);
			new_vertices[0 + numero * 4] = new Vector3(posx + vertex[v_int] + posz, posy + vertex[v_int + 4] + posz2, 0);
			new_vertices[1 + numero * 4] = new Vector3(posx + vertex[v_int + 1] - posz, posy + vertex[v_int + 5] + posz2, 0);
			new_vertices[2 + numero * 4] = new Vector3(posx + vertex[v_int + 2] + posz, posy + vertex[v_int + 6] - posz2, 0);
			new_vertices[3 + numero * 4] = new Vector3(posx + vertex[v_int + 3] - posz, posy + vertex[v_int + 7] - posz2, 0);
			// Past these levels the quad keeps its own position and colour but takes its UVs from
			// another object's record, e.g. object 27 uses object 32's texture area from level 10
			// on.
			if (max_livello_superato >= 10 && n == 27)
			{
				v_int = (32 * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num];
			}
			if (max_livello_superato >= 20 && n == 39)
			{
				v_int = (48 * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num];
			}
			if (max_livello_superato >= 30 && n == 40)
			{
				v_int = (51 * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num];
			}
			if (max_livello_superato >= 28 && n == 44)
			{
				v_int = (21 * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num];
			}
			if (max_livello_superato >= 29 && n == 45)
			{
				v_int = (43 * max_vertex) + ((numero_objects[num] + 1) * frames * max_vertex) + partenza_array_anim[num];
			}
			rif_u0 = vertex[v_int + 12];
			rif_u1 = vertex[v_int + 13];
			rif_v0 = vertex[v_int + 14];
			rif_v1 = vertex[v_int + 15];
			new_uv[0 + numero * 4] = new Vector2(rif_u0, rif_v0);
			new_uv[1 + numero * 4] = new Vector2(rif_u1, rif_v0);
			new_uv[2 + numero * 4] = new Vector2(rif_u0, rif_v1);
			new_uv[3 + numero * 4] = new Vector2(rif_u1, rif_v1);
			new_colors[0 + numero * 4] = new Color(c_red, c_green, c_blu, alpha);
			new_colors[1 + numero * 4] = new Color(c_red, c_green, c_blu, alpha);
			new_colors[2 + numero * 4] = new Color(c_red, c_green, c_blu, alpha);
			new_colors[3 + numero * 4] = new Color(c_red, c_green, c_blu, alpha);
			new_uv[0 + numero * 4] = new Vector2(rif_u0, rif_v0);
			new_uv[1 + numero * 4] = new Vector2(rif_u1, rif_v0);
			new_uv[2 + numero * 4] = new Vector2(rif_u0, rif_v1);
			new_uv[3 + numero * 4] = new Vector2(rif_u1, rif_v1);
			numero++;
		}
		mesh.vertices = new_vertices;
		mesh.uv = new_uv;
		mesh.colors = new_colors;
	}

	/// <summary>
	/// For a flagged button on assets 0 to 4, maps corners 0 and 1 (x) and 0 and 2 (y) to a screen
	/// rectangle around the screen centre, saves it for the next frame's hit test, and gives a
	/// hovered quad its pressed look.
	/// </summary>
	public virtual void verifica_click(int n, int num)
	{
		posz = 0;
		posz2 = 0;
		if (pulsante_click[n] == 1 && num < 5)
		{
			pos_x_click[n * 2] = risoluzione_x * 0.5f + (posx + vertex[v_int]) * v_float;
			pos_y_click[n * 2] = risoluzione_y * 0.5f + (posy + vertex[v_int + 4]) * v_float;
			pos_x_click[n * 2 + 1] = risoluzione_x * 0.5f + (posx + vertex[v_int + 1]) * v_float;
			pos_y_click[n * 2 + 1] = risoluzione_y * 0.5f + (posy + vertex[v_int + 6]) * v_float;
			xx = (pos_x_click[n * 2] + pos_x_click[n * 2 + 1]) * 0.5f;
			yy = (pos_y_click[n * 2] + pos_y_click[n * 2 + 1]) * 0.5f;
			// Hover tests only touch slot 0, which off-device follows the mouse even without a
			// click.
			if (!(Mathf.Abs(touch_x[0] - xx) >= Mathf.Abs(pos_x_click[n * 2] - pos_x_click[n * 2 + 1]) * 0.5f) && !(Mathf.Abs(touch_y[0] - yy) >= Mathf.Abs(pos_y_click[n * 2] - pos_y_click[n * 2 + 1]) * 0.5f))
			{
				// These offsets move opposite corners by half a unit each.
				posz = -0.5f;
				posz2 = 0.5f;
				c_green = 0.5f;
				c_blu = 0.5f;
			}
		}
	}

	/// <summary>
	/// Missing keys read as 0 under PlayerPrefs defaults.
	/// </summary>
	public virtual void carica_iphone()
	{
		che_personaggio = PlayerPrefs.GetInt("che_personaggio");
		audio_disattivo = PlayerPrefs.GetInt("volume_disattivo");
		musica_volume = PlayerPrefs.GetFloat("musica_volume");
		effetti_volume = PlayerPrefs.GetFloat("effetti_volume");
		dettagli_attivi = PlayerPrefs.GetFloat("dettagli_attivi");
		che_tipo_palla = PlayerPrefs.GetInt("che_tipo_palla");
		allenamento = PlayerPrefs.GetInt("allenamento");
		max_livello_superato = PlayerPrefs.GetInt("max_livello_superato");
	}

	/// <summary>
	/// Writes back the loaded settings except max_livello_superato, which this scene only reads.
	/// </summary>
	public virtual void salva_iphone()
	{
		PlayerPrefs.SetInt("che_personaggio", che_personaggio);
		PlayerPrefs.SetInt("volume_disattivo", audio_disattivo);
		PlayerPrefs.SetFloat("musica_volume", musica_volume);
		PlayerPrefs.SetFloat("effetti_volume", effetti_volume);
		PlayerPrefs.SetFloat("dettagli_attivi", dettagli_attivi);
		PlayerPrefs.SetInt("che_tipo_palla", che_tipo_palla);
		PlayerPrefs.SetInt("allenamento", allenamento);
	}

	/// <summary>
	/// Allocates every per-asset and input array; it must run before Start, whose loading writes
	/// into them. Per-asset arrays hold 20 entries, touch arrays 15, button flags and rectangles
	/// 300.
	/// </summary>
	public virtual void Main()
	{
		max_objects = 20;
		max_vertex = 18;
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
		pos_x_click = new float[300];
		pos_y_click = new float[300];
	}
}
