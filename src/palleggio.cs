/*
 * Runs a portrait ball-juggling game scene on one MonoBehaviour. Start loads saved settings, reads
 * the current level's objectives, and spawns the character, balls, location and vertex-animated
 * menu panels; Update then drives everything once per frame. Each Update samples input
 * (click_mouse, gestione_click) and steps the ball in ten substeps, in which the gestione_fascia
 * methods test the ball against body spheres and call animazione_personaggio and cambio_pos2 to
 * send it to a new band. It then redraws balls, markers, camera and HUD panels. Nearly all state,
 * including scratch values such as n, v_int, xx and v_float, lives in shared fields, so a callee
 * can overwrite a value its caller still uses. Main must allocate the arrays before Start writes
 * into them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[Serializable]
public class palleggio : MonoBehaviour
{
	private iPhoneTouch touch;
	private int tocchi;
	/// <summary>
	/// Phase and tap count of each touch, indexed by finger id wrapped into 0..3 by click_mouse.
	/// touch_x and touch_y instead follow the order of the touch list.
	/// </summary>
	private iPhoneTouchPhase[] touchPhase;
	private int[] tapCount;
	/// <summary>
	/// Screen x of each touch this frame. click_mouse first sets every slot to -1000, so a negative
	/// value means no touch in that slot; the hit code reads that as a released finger. Without a
	/// touch screen, slot 0 holds the mouse position.
	/// </summary>
	private float[] touch_x;
	private float[] touch_y;
	/// <summary>
	/// Copies of touch_x and touch_y from the previous click_mouse call, taken before the slots are
	/// reset.
	/// </summary>
	private float[] touch_xo;
	private float[] touch_yo;
	private int max_objects;
	/// <summary>
	/// Floats per quad record in vertex: 0-3 corner x, 4-7 corner y, 8 alpha, 9-11 red/green/blue,
	/// 12-15 u0, u1, v0, v1, 16 page number. Slot 17 is reserved but never filled by read_anim.
	/// </summary>
	private int max_vertex;
	/// <summary>
	/// Last frame index of each panel, as read from its file; frames run from 0 to this value
	/// inclusive, and play_anim clamps requested ranges to it.
	/// </summary>
	private int[] max_frames_import;
	/// <summary>
	/// Offset in vertex where each panel's block of frames begins, recorded by read_data_pre_anim
	/// before vertex exists.
	/// </summary>
	private int[] partenza_array_anim;
	/// <summary>
	/// Running size of vertex, grown by every read_data_pre_anim call; Start allocates vertex from
	/// the final total.
	/// </summary>
	private int dimensione_array_anim;
	/// <summary>
	/// Quad meshes for the panels: 0 end-of-level menu, 1 in-game HUD, 2-4 tutorial panels for the
	/// three ten-level bands, 5 help pages, 6 background. Indices follow the resource names loaded
	/// in Start.
	/// </summary>
	private GameObject[] object_animate;
	private int[] numero_objects;
	/// <summary>
	/// Fractional frame cursor per panel, advanced by anim_mode_velocity in play_object and
	/// truncated to pick a frame.
	/// </summary>
	private float[] frames_anim;
	/// <summary>
	/// Every panel's quad data for every frame, laid out as panel block, then frame, then quad,
	/// then max_vertex floats.
	/// </summary>
	private float[] vertex;
	private float[] pos_object_x;
	private float[] pos_object_y;
	private float c_red;
	private float c_green;
	private float c_blu;
	private float alpha;
	private string level_s;
	private string level_s0;
	private string level_s1;
	private string level_s2;
	private string level_s3;
	private string level_s4;
	private TextAsset asset;
	/// <summary>
	/// Per-panel end behaviour: 1 wraps back to anim_mode_start past the last frame; any other
	/// value holds on anim_mode_finish.
	/// </summary>
	private int[] anim_mode;
	/// <summary>
	/// Id of the clip each panel is playing; play_anim ignores a request with the same id, so
	/// repeated calls do not restart it.
	/// </summary>
	private int[] anim_numero;
	private int[] anim_mode_start;
	private int[] anim_mode_finish;
	private int[] anim_layers_start;
	private int[] anim_layers_finish;
	private float[] anim_mode_velocity;
	/// <summary>
	/// Fixed-point scale of the panel files: a stored 250000 becomes 2.5.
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
	/// <summary>
	/// Shared loop counter used by many methods. A method that loops on it leaves it changed for
	/// its caller; leggi_livello, for one, leaves it at 100.
	/// </summary>
	private int n;
	private int k;
	private int ff;
	/// <summary>
	/// Shared integer scratch value. It is also used to pass a choice from one method to the next,
	/// as sblocco_alzate does for Update.
	/// </summary>
	private int v_int;
	private int v_int2;
	private float rif_u0;
	private float rif_u1;
	private float rif_v0;
	private float rif_v1;
	private float xx;
	private float yy;
	private float zz;
	private int nk;
	private int max_per;
	/// <summary>
	/// Seconds between resets of the frames-per-second average shown in the testing panel.
	/// </summary>
	private float updateInterval;
	private float accum;
	private int frames_fps;
	private float timeleft;
	private GameObject personaggio;
	private GameObject personaggio_ombra;
	public GameObject mesh_particelle;
	private int n_particella;
	private float[] particella_x;
	private float[] particella_y;
	private float[] particella_z;
	private float[] particella_ang;
	private float[] particella_ang2;
	private float[] particella_dime;
	/// <summary>
	/// 1 marks a live particle slot and 0 a free one; attiva_particella and gestione_particelle
	/// scan slots 0..799 only.
	/// </summary>
	private float[] particella_attiva;
	private float[] particella_tipo;
	private float[] particella_frame;
	private float[] particella_framet;
	private float[] particella_framet2;
	private float[] particella_velo;
	private float[] particella_dire_x;
	private float[] particella_dire_z;
	private float[] particella_alpha;
	/// <summary>
	/// Hit-area objects on the character. Slots 0..13 get mesh colliders in crea_personaggio; slot
	/// 13 is later reused as a scratch handle for hiding meshes.
	/// </summary>
	private GameObject[] lista_area;
	/// <summary>
	/// Names that gestione_click compares against the raycast hit, so clicks are matched by object
	/// name rather than by the lista_area references.
	/// </summary>
	private string[] lista_area_nome;
	/// <summary>
	/// Index of the hit area clicked last, or -1 when the last click hit none.
	/// </summary>
	private int toccato;
	private int max_area;
	private float rotate_per;
	/// <summary>
	/// Eyes at 0 and 1, character mesh at 3, ball-carrying bones at 2, 4 and 5, and the shadow
	/// character's mesh at 10.
	/// </summary>
	private GameObject[] lista_occhi;
	private int xm;
	private int ym;
	/// <summary>
	/// Id last passed to animazione_personaggio; -1 before the first call, so the first request for
	/// id 0 is not treated as a repeat.
	/// </summary>
	private int attiva_anim;
	private float velo_anim;
	private string nome_anim;
	/// <summary>
	/// The three ball prefabs, selected by che_palla; Update positions all three and shows only the
	/// selected one.
	/// </summary>
	private GameObject[] pallone;
	/// <summary>
	/// Helper object placed at the ideal camera pose each frame; func_camera eases the real camera
	/// toward it.
	/// </summary>
	public GameObject dummy;
	public GameObject dummy2;
	private float pallone_x;
	private float pallone_y;
	private float pallone_z;
	private float pallone_rx;
	private float pallone_ry;
	private float pallone_rz;
	private float cross_fade;
	/// <summary>
	/// Downward step applied each physics substep. It stays 0 while the ball's upward step is large
	/// and ramps up to max_gravita once the ball slows.
	/// </summary>
	private float gravita;
	/// <summary>
	/// Band the ball is travelling in: -2..2 picks a sideways target through spostamento_x (about
	/// ±4.5, ±2 or 0). 10 adds the random drift direzione_errore to x and z each substep.
	/// </summary>
	private int fascia_pallone;
	/// <summary>
	/// Band of the previous shot. cambio_pos2 uses it to pick power ranges, softening repeated
	/// shots into the same band.
	/// </summary>
	private int fascia_pallone_old;
	/// <summary>
	/// Upward step per substep, multiplied by molt_potenza_pallone each substep so it decays
	/// geometrically.
	/// </summary>
	private float potenza_pallone;
	private float molt_potenza_pallone;
	private float trasformata_tempo_camera;
	/// <summary>
	/// Nonzero while an animation carries the ball (lifts, stops, first special). Update then pins
	/// the ball to a bone, and gestione_alzata releases it.
	/// </summary>
	private int attiva_alzata;
	/// <summary>
	/// Normalized time of the character's current clip: 0 at its start, 1 at its end, larger when
	/// clamped and still running.
	/// </summary>
	private float frames_animazione;
	private float val_incrementale_seno;
	private float incrementale_seno;
	private int errore;
	/// <summary>
	/// Normalized time after which Update returns the character to idle. The default 1.3 is
	/// replaced by 3 or 5 for hit clips, plus 100 in testing mode.
	/// </summary>
	private float tempo_statico;
	private float mol_tempo_statico;
	/// <summary>
	/// Substep countdown started at 5 by every hit. gestione_click accepts a new click only once it
	/// is negative.
	/// </summary>
	private int colpito;
	private float direzione_errore_x;
	private float direzione_errore_z;
	private float spostamento_x;
	private float spostamento_z;
	private float tempo_animazione;
	private int prima_alzata;
	/// <summary>
	/// Phase of the cosine that rocks the ball's z in controllo_fascia_0; cambio_pos resets it to
	/// 0.
	/// </summary>
	private float riduttore;
	/// <summary>
	/// Power of the last shot from cambio_pos2; it also drives the HUD power bar and the kick sound
	/// volume.
	/// </summary>
	private float potenza;
	/// <summary>
	/// Locator objects on the body used as hit centres: 0-3 right foot, heel, thigh and shoulder;
	/// 10-13 the same on the left; 20 head; 21 chest.
	/// </summary>
	private GameObject[] sfere_collisione;
	private GameObject[] sfere_click;
	/// <summary>
	/// Marker objects drawn over the clickable body parts; visualizza_cerchi_di_collisione moves
	/// them on or off screen.
	/// </summary>
	private GameObject[] selezione_collisione;
	/// <summary>
	/// Becomes 1 at the first lift; until then markers stay hidden and the ball cannot be counted
	/// as dropped.
	/// </summary>
	private int partenza_palleggi;
	private GameObject pallone_ombra;
	private int contatore_premuto;
	/// <summary>
	/// Swipe samples: slot 10 holds the press position, slots 9 down to 1 the positions of the
	/// following frames, and -1 marks an empty slot.
	/// </summary>
	private int[] contatore_premuto_x;
	private int[] contatore_premuto_y;
	private AudioClip[] effetti;
	public AudioSource effetto_3d_audio;
	private int ios_attivo;
	private float risoluzione_x;
	private float risoluzione_y;
	/// <summary>
	/// Horizontal swipe measure from gestione_click, press x minus the average sampled x;
	/// calcolo_direzione turns every 20 pixels into one band.
	/// </summary>
	private float direzione;
	/// <summary>
	/// Vertical swipe measure, average sampled y minus press y; cambio_pos2 adds one 600th of it to
	/// the shot power.
	/// </summary>
	private float direzione_potenza;
	private int resa_cartoons;
	/// <summary>
	/// 0 before Start, set to 1 by Start and counted up by each Update. At 2 the shadow character
	/// is built; gameplay runs only above 2.
	/// </summary>
	private int inizio;
	/// <summary>
	/// 1 turns on the debug panel and sliders in OnGUI, fixes lift bands to -partenza_fascia and
	/// adds 100 to tempo_statico.
	/// </summary>
	private int testing;
	/// <summary>
	/// 0 or -1 as set by cambio_pos2 and cambio_pos. -1 enables the head marker, the chest, back
	/// and heel-behind options, and the z handling in controllo_fascia_0.
	/// </summary>
	private int davanti;
	/// <summary>
	/// Power used by controllo_fascia_2 to choose the ball's z target; cambio_pos2 may set it to
	/// 0.35 for high balls.
	/// </summary>
	private float potenza_effettiva;
	/// <summary>
	/// Which special was requested (±1, ±2); a foot hit with ±1 turns into the matching special 70
	/// or 71. Reset to 0 by any return to idle.
	/// </summary>
	private int premuto_speciale;
	public GameObject quad_render;
	/// <summary>
	/// When 1, the next animazione_personaggio call uses a slower cross-fade of 0.32-0.34 s; the
	/// flag is cleared on use.
	/// </summary>
	private int rallentamento_cross_fade_idle;
	/// <summary>
	/// Ball radius at scale 1. Multiplied by molt_raggio, it gives the floor height of the ball's
	/// centre and the base of every hit distance.
	/// </summary>
	private float raggio;
	/// <summary>
	/// Band each hit animation expects the ball to be in. Update sends the character back to idle
	/// when a finished clip's band differs from fascia_pallone.
	/// </summary>
	private int[] associazione_anim_fase;
	private int partenza_fascia;
	/// <summary>
	/// Character-specific multiplier on shot power: 1 by default, 1.4 or 1.2 for the other two
	/// characters.
	/// </summary>
	private float coeff_potenza;
	/// <summary>
	/// Cap on gravita per substep; testing can change it with a slider between 0.12 and 0.4.
	/// </summary>
	private float max_gravita;
	/// <summary>
	/// Ball scale: 1 for the default ball, 0.2899 and 0.3499 for the smaller ones. The 0.29 and
	/// 0.35 thresholds in Update choose lift animation and bone from it.
	/// </summary>
	private float molt_raggio;
	/// <summary>
	/// Per-substep decay of the upward step; 0.982 leaves about 83% after ten substeps, one frame.
	/// </summary>
	private float attrito;
	public int che_palla;
	private GameObject locazione;
	/// <summary>
	/// Hit counters indexed by animation id; 10 counts lifts and 11 counts shots stronger than
	/// 0.35. Reset by cambio_pos and leggi_livello.
	/// </summary>
	private int[] numero_colpi;
	private string[] nome_colpo;
	private int numero_livello;
	/// <summary>
	/// 1 after the ball has hit the floor following a lift, which stops the idle returns and leads
	/// to the menu.
	/// </summary>
	private int pallone_caduta;
	private string nome_personaggio;
	private int che_personaggio;
	/// <summary>
	/// Targets of the current level read by leggi_livello: total hits, points, specials and stops.
	/// </summary>
	private int azione_tot_palleggi;
	private int azione_tot_punti;
	private int azione_tot_speciali;
	private int azione_tot_stop;
	/// <summary>
	/// Up to 20 objective type ids for the current level (0 means none); azione_tipo_numero holds
	/// the count each one requires.
	/// </summary>
	private int[] azione_tipo;
	/// <summary>
	/// 1 for each objective type id present in the current level, indexed by type id (up to 119).
	/// </summary>
	private int[] azione_tipo_attiva;
	private int[] azione_tipo_numero;
	private int[] azione_tipo_forza;
	/// <summary>
	/// Points per hit, indexed by animation id; controllo_colpi rewrites the table every frame.
	/// </summary>
	private int[] azione_punti;
	private int tot_palleggi;
	private int tot_punti;
	private int tot_speciali;
	private int tot_stop;
	private int tot_destro;
	private int tot_sinistro;
	private int tot_coscia;
	private int tot_spalla;
	private int tot_tacco;
	private int tot_testa;
	private int tot_petto;
	private int tot_schiena;
	private int tot_alzate;
	private int tot_forte;
	private float vx;
	private float vy;
	private float dimex;
	private float dimer;
	private float dimerz;
	private int pp;
	/// <summary>
	/// Frames left during which confetti particles are emitted, 12 per frame.
	/// </summary>
	private int emissione_particelle;
	private int audio_disattivo;
	private float musica_volume;
	private float effetti_volume;
	private float dettagli_attivi;
	private int allenamento;
	private int che_tipo_palla;
	private int che_livello;
	private int max_livello_superato;
	private int livello;
	/// <summary>
	/// 1 once every objective of the level is met; it freezes scoring and hides markers.
	/// </summary>
	private int fine_livello;
	private int tot_generici;
	/// <summary>
	/// Objective flags: each becomes 1 when its objective is met or when the level does not have
	/// it, and the level ends when all of them are 1.
	/// </summary>
	private int tot_alzate_completato;
	private int tot_piede_generico;
	private int fatto_coscia_destra;
	private int fatto_coscia_sinistra;
	private int fatto_testa;
	private int fatto_coscia_generico;
	private int fatto_spalla_destra;
	private int fatto_spalla_sinistra;
	private int fatto_spalla_generico;
	private int fatto_stop_testa;
	private int fatto_speciale_1_dx;
	private int fatto_speciale_2_dx;
	private int fatto_speciale_3_dx;
	private int fatto_speciale_4_dx;
	private int tot_num_forti;
	/// <summary>
	/// Frame countdown started at 15 on level end: the celebration plays at 1 and the menu opens at
	/// -10.
	/// </summary>
	private int tempo_fine;
	/// <summary>
	/// Click areas unlocked at the current level, indexed like lista_area_nome; locked areas ignore
	/// clicks.
	/// </summary>
	private int[] sblocco_click;
	/// <summary>
	/// Markers unlocked at the current level, indexed like selezione_collisione.
	/// </summary>
	private int[] sblocco_click_cerchio;
	/// <summary>
	/// 1 shows the end-of-level menu panel and blocks gameplay clicks.
	/// </summary>
	private int attiva_menu;
	/// <summary>
	/// Scale of the HUD and tutorial panels, set to 0.114 in Update before play_object divides by
	/// it.
	/// </summary>
	private float molt_scala;
	/// <summary>
	/// 1 for each quad index acting as a live button this frame; rebuilt from scratch every frame
	/// by gestione_click_pulsanti.
	/// </summary>
	private int[] pulsante_click;
	/// <summary>
	/// Screen-space button edges from verifica_click: slot 2n and 2n+1 are the two x (or y) edges
	/// of quad n.
	/// </summary>
	private float[] pos_x_click;
	private float[] pos_y_click;
	/// <summary>
	/// Decimal digits shown on the HUD: hundreds, tens and units of hits, points, target hits and
	/// target points.
	/// </summary>
	private int[] valore_num;
	private float v_float4;
	private float v_float5;
	private float v_float6;
	private float v_float7;
	private int v_int4;
	/// <summary>
	/// Frame countdown that debounces HUD buttons; a press sets it to 10 and another press is
	/// accepted once it drops below 0.
	/// </summary>
	private int premuto_pressione;
	/// <summary>
	/// Last button pressed; the click sound plays only when a different button is pressed.
	/// </summary>
	private int premuto_old;
	private int android_attivo;
	private float rapporto_risoluzione;
	/// <summary>
	/// Screen-ratio dependent x shifts for HUD quads on page 0 (left) and on page 1 or higher
	/// (right), chosen in controllo_risoluzione.
	/// </summary>
	private float spostamento_sx;
	private float spostamento_dx;
	/// <summary>
	/// potenza clamped to 0..1 for drawing the HUD power bar.
	/// </summary>
	private float potenza_visiva;
	/// <summary>
	/// Frames until the menu opens after a drop; the menu opens when it reaches 1.
	/// </summary>
	private int tempo_pallone_caduta;
	private int quante_coscia_generico;
	private int quante_alzate;
	private int quante_forti;
	private int quante_colpi_di_tacco;
	/// <summary>
	/// UI mode: 0 gameplay, 1 level tutorial panel, 10 help pages.
	/// </summary>
	private int entrato_tutorial;
	/// <summary>
	/// Width of one tutorial or help page in mesh units before molt_scala is applied.
	/// </summary>
	private float pos_pagina;
	/// <summary>
	/// Current scroll of the page strip, eased toward its target every Update; play_object shifts
	/// every page quad by it.
	/// </summary>
	private float che_pagina_x;
	/// <summary>
	/// Extra scroll added to the target; set to 20 when a tutorial is closed so the panel slides
	/// away.
	/// </summary>
	private float che_pagina_x2;
	/// <summary>
	/// Target page number for the tutorial and help strips.
	/// </summary>
	private float che_pagina;
	/// <summary>
	/// Cumulative hits and points per ball type, saved under max_palleggi_record_0..5 by
	/// registra_colpi.
	/// </summary>
	private int[] max_palleggi_record;
	public RenderTexture targhet_render2;
	/// <summary>
	/// Location index 0..3 chosen in Start; 3 (or levels of 30 and above) swaps the scenery for the
	/// background panel.
	/// </summary>
	private int che_locazione;
	private GameObject sfondo_ambientazioni;
	private float posz2;
	/// <summary>
	/// Sets tuning defaults. Start restores three of them if their stored or slider values have
	/// fallen under small thresholds.
	/// </summary>
	public palleggio()
	{
		this.updateInterval = 0.5f;
		this.coeff_potenza = 1f;
		this.max_gravita = 0.1459f;
		this.molt_raggio = 1f;
		this.attrito = 0.982f;
	}
	/// <summary>
	/// Does its work once, while inizio is still 0, and sets inizio to 1 at the end. Order matters:
	/// carica_iphone must run before anything reads che_livello, che_personaggio or allenamento,
	/// and every read_data_pre_anim call must finish before vertex is allocated and read_anim fills
	/// it.
	/// </summary>
	public virtual void Start()
	{
		if (this.inizio == 0)
		{
			this.sfondo_ambientazioni = GameObject.Find("sfondo_ambientazioni");
			this.carica_iphone();
			QualitySettings.blendWeights = BlendWeights.FourBones;
			// dettagli_attivi 0 gives 2x antialiasing and 1 gives none; 1 also halves the render
			// texture to 512 pixels.
			QualitySettings.antiAliasing = (int) ((1 - this.dettagli_attivi) * 2);
			if (this.dettagli_attivi == 1)
			{
				this.targhet_render2.width = 512;
				this.targhet_render2.height = 512;
			}
			else
			{
				this.targhet_render2.width = 1024;
				this.targhet_render2.height = 1024;
			}
			this.pos_pagina = 400;
			this.livello = this.che_livello;
			// Runs while locazione is still null, so leggi_livello's location-swap branch is
			// skipped here; the location is created further down.
			this.leggi_livello();
			this.raggio = 2.23f;
			this.testing = 0;
			this.mol_tempo_statico = 0.25f;
			this.toccato = -1;
			this.max_per = -1;
			this.attiva_anim = -1;
			this.nome_personaggio = "Andy";
			// Character 0 keeps coeff_potenza 1; the other two get stronger shots (1.4 and 1.2),
			// which scale every power range in cambio_pos2.
			if (this.che_personaggio == 1)
			{
				this.nome_personaggio = "John";
				this.coeff_potenza = 1.4f;
			}
			if (this.che_personaggio == 2)
			{
				this.nome_personaggio = "Nicky";
				this.coeff_potenza = 1.2f;
			}
			// Markers are created exactly at indices 0-5, 10-15, 20 and 21, the same set
			// visualizza_cerchi_di_collisione updates each frame.
			this.selezione_collisione[0] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[1] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[2] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[3] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[4] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[5] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[10] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[11] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[12] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[13] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[14] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[15] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[20] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			this.selezione_collisione[21] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/selezione", typeof(GameObject)));
			// Prefab order fixes the che_palla mapping: 0 default ball, 1 and 2 the two
			// alternative balls.
			this.pallone[0] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/pallone", typeof(GameObject)));
			this.pallone[1] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/Orange_Ball", typeof(GameObject)));
			this.pallone[2] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/Tennis_Ball", typeof(GameObject)));
			this.pallone_ombra = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("anim/pallone_ombra", typeof(GameObject)));
			// Every level value falls in one of the four bands below, so this random pick is
			// always replaced: level 17, for example, gives 1 and loads the second location.
			this.v_int = (int) UnityEngine.Random.Range(0, 3.99f);
			if (this.livello < 10)
			{
				this.v_int = 0;
			}
			if (this.livello >= 10 && this.livello < 20)
			{
				this.v_int = 1;
			}
			if (this.livello >= 20 && this.livello < 30)
			{
				this.v_int = 2;
			}
			if (this.livello >= 30)
			{
				this.v_int = 3;
			}
			// Training mode takes the room saved in preferences; a missing key reads as 0, the
			// first location.
			if (this.allenamento == 1)
			{
				this.v_int = 0;
				this.v_int = PlayerPrefs.GetInt("che_tipo_sala_allenamento");
			}
			if (this.v_int == 0)
			{
				this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/campetto", typeof(GameObject)));
			}
			if (this.v_int == 1)
			{
				this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/Palestra", typeof(GameObject)));
			}
			if (this.v_int == 2)
			{
				this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/Street", typeof(GameObject)));
			}
			if (this.v_int == 3)
			{
				this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/Piedistallo", typeof(GameObject)));
			}
			this.che_locazione = v_int;
			this.locazione.transform.position = new Vector3(0, 0, 0);
			// Slots 0 and 1 are the two applause clips applauso picks from; slot 10 is the click
			// and menu sound.
			this.effetti[0] = (AudioClip) Resources.Load("audio/applauso0", typeof(AudioClip));
			this.effetti[1] = (AudioClip) Resources.Load("audio/applauso1", typeof(AudioClip));
			this.effetti[10] = (AudioClip) Resources.Load("audio/kick1", typeof(AudioClip));
			this.crea_personaggio();
			// First pass: reads only the header of each panel file to size its block and record
			// its offset in vertex.
			this.read_data_pre_anim(0, "menu/fine_gioco0");
			this.read_data_pre_anim(1, "menu/interfaccia0");
			this.read_data_pre_anim(2, "menu/livelli_tutor10");
			this.read_data_pre_anim(3, "menu/livelli_tutor20");
			this.read_data_pre_anim(4, "menu/livelli_tutor30");
			this.read_data_pre_anim(5, "menu/help0");
			this.read_data_pre_anim(6, "menu/sfondo0");
			// Allocated only after all seven sizes are known, because read_anim writes at the
			// offsets recorded above.
			this.vertex = new float[this.dimensione_array_anim];
			this.read_anim(0, "menu/fine_gioco0");
			this.read_anim(1, "menu/interfaccia0");
			this.read_anim(2, "menu/livelli_tutor10");
			this.read_anim(3, "menu/livelli_tutor20");
			this.read_anim(4, "menu/livelli_tutor30");
			this.read_anim(5, "menu/help0");
			this.read_anim(6, "menu/sfondo0");
			// Each panel becomes a quad prefab whose mesh create_static_object rebuilds from the
			// panel data; it is parented to this object so it moves with the camera.
			this.object_animate[0] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("quad3", typeof(GameObject)));
			this.object_animate[0].renderer.sharedMaterial = (Material) Resources.Load("menu/Materials/fine_gioco0", typeof(Material));
			this.create_static_object(0);
			// Asks for frames 0..180 at one frame per play_object call; play_anim clamps both ends
			// to the frames the file holds.
			this.play_anim(0, 0, 100, 0, 7, 0, 180, 1f);
			this.object_animate[0].transform.parent = this.transform;
			this.object_animate[0].transform.position = new Vector3(0, 0, 10);
			this.object_animate[1] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("quad3", typeof(GameObject)));
			this.object_animate[1].renderer.sharedMaterial = (Material) Resources.Load("menu/Materials/interfaccia0", typeof(Material));
			this.create_static_object(1);
			this.play_anim(1, 0, 100, 0, 7, 0, 180, 1f);
			this.object_animate[1].transform.parent = this.transform;
			this.object_animate[1].transform.position = new Vector3(0, 0, 10);
			// Builds panels 2..4. The body instantiates the quad, and the iterator loads material
			// livelli_tutor followed by n-1 and 0 (n 2 gives livelli_tutor10), builds the mesh,
			// starts the clip and places it.
			for (this.n = 2; this.n <= 4; this.object_animate[this.n].renderer.sharedMaterial = (Material) Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("menu/Materials/livelli_tutor", this.n - 1), "0"), typeof(Material)) , this.create_static_object(this.n) , this.play_anim(this.n, 0, 100, 0, 7, 0, 180, 1f) , this.object_animate[this.n].transform.parent = this.transform , this.object_animate[this.n].transform.position = new Vector3(0, 0, 10) , this.n++)
			{
				this.object_animate[this.n] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("quad3", typeof(GameObject)));
			}
			this.object_animate[5] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("quad3", typeof(GameObject)));
			this.object_animate[5].renderer.sharedMaterial = (Material) Resources.Load("menu/Materials/help0", typeof(Material));
			this.create_static_object(5);
			this.play_anim(5, 0, 100, 0, 7, 0, 180, 1f);
			this.object_animate[5].transform.parent = this.transform;
			this.object_animate[5].transform.position = new Vector3(0, 0, 10);
			this.object_animate[6] = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("quad3", typeof(GameObject)));
			this.object_animate[6].renderer.sharedMaterial = (Material) Resources.Load("menu/Materials/sfondo0", typeof(Material));
			this.create_static_object(6);
			this.play_anim(6, 0, 100, 0, 7, 0, 180, 1f);
			// The background panel is not parented and sits further back at z -30; Update scales
			// it by 1.2.
			this.object_animate[6].transform.position = new Vector3(0, 0, -30);
			// Starts the camera at the pose func_camera aims for, so the first frames do not swing
			// into place.
			this.transform.position = new Vector3(0, 20, 35 + this.pallone_y * 0.22f);
			this.transform.LookAt(new Vector3(0, this.pallone_y * 0.15f + 14, 0));
			// Guards against zero or tiny tuning values coming from earlier slider use.
			if (!(this.molt_raggio > 0.1f))
			{
				this.molt_raggio = 1f;
			}
			if (!(this.max_gravita > 0.01f))
			{
				this.max_gravita = 0.145f;
			}
			if (!(this.coeff_potenza > 0.01f))
			{
				this.coeff_potenza = 1;
			}
			// Each size sits just under one of Update's thresholds (0.29 and 0.35), so each ball
			// type gets its own lift animation and carrying bone.
			if (this.che_tipo_palla == 1)
			{
				this.molt_raggio = 0.2899f;
			}
			if (this.che_tipo_palla == 2)
			{
				this.molt_raggio = 0.3499f;
			}
			this.che_palla = this.che_tipo_palla;
			this.inizio = 1;
		}
	}
	/// <summary>
	/// Follows the device between the two portrait orientations only; landscape readings leave the
	/// screen orientation unchanged.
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
	/// <summary>
	/// Per-frame driver. Panels are drawn first using the previous frame's button set, gameplay
	/// then runs only once inizio is above 2, and particles, scoring and button handling run every
	/// frame after that.
	/// </summary>
	public virtual void Update()
	{
		this.orientamento();
		this.v_float = 0;
		if (this.audio_disattivo == 0)
		{
			// Maps the stored volume offset to 0..1: an offset of 0 gives 0.5, and -7.3 gives
			// silence.
			this.v_float = (7.3f + this.musica_volume) / 14.6f;
		}
		Audio_manager2.inst.musica_source.volume = this.v_float;
		Application.targetFrameRate = 30;
		this.sfondo_ambientazioni.renderer.enabled = true;
		this.object_animate[6].renderer.enabled = false;
		// Levels 30 and above, or location 3, show the background panel instead of the scenery
		// background.
		if (this.livello >= 30 || this.che_locazione == 3)
		{
			this.sfondo_ambientazioni.renderer.enabled = false;
			this.object_animate[6].renderer.enabled = true;
		}
		this.object_animate[0].renderer.enabled = false;
		this.object_animate[1].renderer.enabled = true;
		this.object_animate[2].renderer.enabled = false;
		this.object_animate[3].renderer.enabled = false;
		this.object_animate[4].renderer.enabled = false;
		this.object_animate[5].renderer.enabled = false;
		this.play_object(6);
		this.object_animate[6].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		// Must be set before play_object runs, because the tutorial and help layout divides by it.
		this.molt_scala = 0.114f;
		this.play_object(1);
		this.object_animate[1].transform.localScale = new Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
		if (this.entrato_tutorial == 1 && this.livello < 10)
		{
			this.play_object(2);
			this.object_animate[2].transform.localScale = new Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
			this.object_animate[2].renderer.enabled = true;
		}
		if (this.entrato_tutorial == 1 && this.livello >= 10 && this.livello < 20)
		{
			this.play_object(3);
			this.object_animate[3].transform.localScale = new Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
			this.object_animate[3].renderer.enabled = true;
		}
		if (this.entrato_tutorial == 1 && this.livello >= 20 && this.livello < 30)
		{
			this.play_object(4);
			this.object_animate[4].transform.localScale = new Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
			this.object_animate[4].renderer.enabled = true;
		}
		if (this.entrato_tutorial == 10)
		{
			this.play_object(5);
			this.object_animate[5].transform.localScale = new Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
			this.object_animate[5].renderer.enabled = true;
		}
		if (this.attiva_menu == 1 && this.entrato_tutorial == 0)
		{
			this.play_object(0);
			this.object_animate[0].transform.localScale = new Vector3(this.molt_scala, this.molt_scala, this.molt_scala);
			this.object_animate[0].renderer.enabled = true;
		}
		// Eases the page scroll a quarter of the way to its target each frame. With 45.6 units per
		// page (400 × 0.114), moving from page 0 to page 2 covers 22.8 of the 91.2 units on the
		// first frame.
		this.xx = this.che_pagina * this.pos_pagina * this.molt_scala - this.che_pagina_x + this.che_pagina_x2;
		this.che_pagina_x += this.xx * 0.25f;
		this.inizio++;
		// The second Update builds the shadow character and starts idle; the shadow has to exist
		// before animazione_personaggio is called, since every call cross-fades both characters.
		if (this.inizio == 2)
		{
			this.crea_personaggio_ombra();
			this.animazione_personaggio(0);
		}
		if (this.inizio > 2)
		{
			// After a drop the menu opens when this countdown reaches 1, 29 frames after
			// pallone_caduta was set.
			this.tempo_pallone_caduta--;
			if (this.pallone_caduta == 1 && this.tempo_pallone_caduta == 1)
			{
				this.attiva_menu = 1;
			}
			// controllo_resolution runs first because the click code tests against risoluzione_x;
			// click_mouse has to fill touch_x before gestione_click raycasts from it.
			this.controllo_risoluzione();
			this.click_mouse();
			this.gestione_click();
			// Keyboard shortcuts: Jump loads the next level and Fire1 reloads the current one.
			if (Input.GetButtonDown("Jump"))
			{
				this.livello++;
				this.leggi_livello();
			}
			if (Input.GetButtonDown("Fire1"))
			{
				this.leggi_livello();
			}
			// Read after click_mouse, so on desktop touch slot 0 holds the mouse position from the
			// previous frame.
			this.xm = (int) Input.mousePosition.x;
			this.ym = (int) Input.mousePosition.y;
			// The right mouse button starts a rally, but only when no tutorial or menu is open and
			// the ball rests within 1% of its floor height.
			if (Input.GetMouseButtonDown(1) && this.entrato_tutorial == 0 && !(this.pallone_y >= this.raggio * this.molt_raggio * 1.01f) && this.attiva_menu == 0)
			{
				this.partenza_palleggi = 1;
				this.pallone_caduta = 0;
				// Random lift id 0..9. In story mode sblocco_alzate replaces it by level; the
				// small-ball overrides below then replace it with lift 10 or 11.
				this.v_int = (int) UnityEngine.Random.Range(0, 9.99f);
				if (this.allenamento == 0)
				{
					this.sblocco_alzate();
				}
				if (!(this.molt_raggio > 0.29f))
				{
					this.v_int = 10;
				}
				if (!(this.molt_raggio <= 0.29f) && !(this.molt_raggio >= 0.35f))
				{
					this.v_int = 11;
				}
				this.animazione_personaggio(this.v_int);
			}
			// Ten physics substeps per frame, so contact tests use ball positions a tenth of a
			// frame apart.
			for (int a = 0; a <= 9; a++)
			{
				this.potenza_pallone *= this.molt_potenza_pallone;
				// Gravity starts once the upward step drops under 23% of max_gravita (0.0336 for
				// 0.1459). From 0 it grows as g(1 + 0.1·max) + 0.1·max, giving 0.0146 then 0.0294,
				// and reaches the cap after about ten substeps.
				if (!(this.potenza_pallone >= this.max_gravita * 0.23f))
				{
					this.gravita = this.gravita * (1 + this.max_gravita * 0.1f) + this.max_gravita * 0.1f;
					this.prima_alzata = 0;
					if (!(this.gravita <= this.max_gravita))
					{
						this.gravita = this.max_gravita;
					}
				}
				else
				{
					this.gravita = 0;
				}
				// Net vertical move per substep. A shot of power 0.3 with attrito 0.982 keeps
				// rising for about 120 substeps (12 frames) before gravity takes over.
				this.pallone_y = this.pallone_y + this.potenza_pallone - this.gravita;
				// nome_anim is only set once the character starts idling at inizio 2; the clip
				// time is read only after a few more frames.
				if (this.inizio > 10)
				{
					this.frames_animazione = this.personaggio.animation[this.nome_anim].normalizedTime;
				}
				// Lifts and stops release the ball from inside the substep loop, so the release
				// happens at the first substep the clip passes its threshold.
				this.gestione_alzata();
				if (this.pallone_caduta == 0)
				{
					// Returns to idle when the clip has run past tempo_statico, or when it has
					// finished and the band it was aimed at no longer matches the ball's. For
					// example, a right-foot kick expects band 0, so a ball now in band 1 ends it.
					// Held-ball animations are left alone.
					if (this.frames_animazione > this.tempo_statico || !(this.frames_animazione <= 1) && this.associazione_anim_fase[this.attiva_anim] != this.fascia_pallone)
					{
						if (this.attiva_alzata == 0 && this.inizio > 10)
						{
							this.animazione_personaggio(0);
						}
					}
					if (this.attiva_anim == 0 && !(this.frames_animazione <= 1f))
					{
						this.attiva_anim = -1;
						this.animazione_personaggio(0);
					}
				}
				this.colpito--;
				// Contact tests and steering run only for a free, airborne ball. Each
				// gestione_fascia method first checks its own band, so only one of them acts.
				if (this.attiva_alzata == 0 && !(this.pallone_y <= this.raggio * this.molt_raggio))
				{
					if (this.fascia_pallone == 10)
					{
						this.pallone_x += this.direzione_errore_x;
						this.pallone_z += this.direzione_errore_z;
					}
					this.gestione_fascia1();
					this.gestione_fascia1s();
					this.gestione_fascia2();
					this.gestione_fascia2s();
					this.gestione_fascia0();
					// Spin grows with both the rising and the falling step, so faster balls turn
					// faster.
					this.pallone_rx = this.pallone_rx + 0.6f * this.potenza_pallone + 0.5f * this.gravita;
					this.pallone_ry = this.pallone_ry + 0.4f * this.potenza_pallone + 0.5f * this.gravita;
					this.pallone_rz += 0.2f;
				}
				// Floor clamp: the centre never goes below radius times scale, about 2.23 for the
				// default ball and 0.65 for the smallest.
				if (!(this.pallone_y >= this.raggio * this.molt_raggio))
				{
					this.pallone_y = this.raggio * this.molt_raggio;
				}
			}
			// While an animation holds the ball it follows a bone picked by ball scale: 2 for
			// scale 0.35 and up, 5 between 0.29 and 0.35, and 4 at 0.29 or less.
			if (this.attiva_alzata > 0)
			{
				this.v_int = 2;
				if (!(this.molt_raggio >= 0.35f))
				{
					this.v_int = 5;
				}
				if (!(this.molt_raggio > 0.29f))
				{
					this.v_int = 4;
				}
				this.pallone_x = this.lista_occhi[this.v_int].transform.position.x;
				this.pallone_y = this.lista_occhi[this.v_int].transform.position.y;
				this.pallone_z = this.lista_occhi[this.v_int].transform.position.z;
				this.xx = this.lista_occhi[this.v_int].transform.localEulerAngles.x;
				this.yy = this.lista_occhi[this.v_int].transform.localEulerAngles.y;
				this.zz = this.lista_occhi[this.v_int].transform.localEulerAngles.z;
				// For the stop and special ids listed, the ball keeps its own spin instead of
				// copying the bone's rotation.
				if (this.attiva_alzata != 60 && this.attiva_alzata != 61 && this.attiva_alzata != 63 && this.attiva_alzata != 64 && this.attiva_alzata != 65 && this.attiva_alzata != 66 && this.attiva_alzata != 70 && this.attiva_alzata != 71 && this.attiva_alzata != 82 && this.attiva_alzata != 83)
				{
					this.pallone_rx = this.xx;
					this.pallone_ry = this.yy;
					this.pallone_rz = this.zz;
				}
				// Clearing the upward step means the ball falls from the bone position if it is
				// released without a new shot.
				this.potenza_pallone = 0;
			}
			int b = 0;
			while (b <= 2)
			{
				this.pallone[b].transform.position = new Vector3(this.pallone_x, this.pallone_y, this.pallone_z);
				this.pallone[b].transform.localEulerAngles = new Vector3(this.pallone_rx, this.pallone_ry, this.pallone_rz);
				this.pallone[b].transform.localScale = new Vector3(this.molt_raggio, this.molt_raggio, this.molt_raggio);
				this.pallone[b].renderer.enabled = false;
				b++;
			}
			this.pallone[this.che_palla].renderer.enabled = true;
			// The shadow ball uses the same -1500 x offset as the shadow character, so the two
			// copies line up with each other.
			this.pallone_ombra.transform.position = new Vector3(this.pallone_x - 1500, this.pallone_y, this.pallone_z);
			this.pallone_ombra.transform.localScale = new Vector3(this.molt_raggio, this.molt_raggio, this.molt_raggio);
			this.xx = 0.35f * (this.pallone_y - 2.2f);
			this.zz = -0.35f * (this.pallone_y - 2.2f);
			this.visualizza_cerchi_di_collisione();
			this.func_camera();
			// A drop counts only after at least one lift (numero_colpi[10]) in a started rally,
			// with the ball within 0.01 of the floor. It plays the sad clip and adds the totals to
			// the saved records.
			if (this.pallone_caduta == 0 && this.numero_colpi[10] > 0 && !(this.pallone_y > this.raggio * this.molt_raggio + 0.01f) && this.partenza_palleggi > 0)
			{
				this.pallone_caduta = 1;
				this.tempo_pallone_caduta = 30;
				this.animazione_personaggio(110);
				this.registra_colpi();
			}
			// Escape opens the menu with the click sound, but only when the menu is not already
			// open.
			if (Input.GetKeyDown(KeyCode.Escape) && this.attiva_menu == 0)
			{
				if (this.audio_disattivo == 0)
				{
					this.audio.PlayOneShot(this.effetti[10]);
				}
				this.attiva_menu = 1;
			}
		}
		// The particle mesh is rebuilt before the particles move, so each frame draws last frame's
		// positions.
		this.aggiorna_mesh_particelle();
		this.gestione_particelle();
		this.controllo_colpi();
		// The end countdown starts at 15 in controllo_fine_livello: the celebration fires at 1 (14
		// frames later) and the menu opens 11 frames after that at -10.
		this.tempo_fine--;
		if (this.tempo_fine == 1)
		{
			this.animazione_personaggio(111);
			this.emissione_particelle = 30;
			this.applauso();
		}
		if (this.tempo_fine == -10 && this.fine_livello == 1)
		{
			this.attiva_menu = 1;
		}
		this.emissione_particelle--;
		if (this.emissione_particelle > 0)
		{
			for (int c = 0; c <= 5; c++)
			{
				// Each emitting frame spawns 12 confetti pieces, six from each side at x ±7, z -8
				// and floor height, rising 0.6-0.95 per frame with small random sideways drift.
				this.attiva_particella((int) UnityEngine.Random.Range(0, 7.99f), UnityEngine.Random.Range(-0.15f, 0.15f), UnityEngine.Random.Range(-0.1f, 0.1f), -7, 0, -8, UnityEngine.Random.Range(0.6f, 0.95f));
				this.attiva_particella((int) UnityEngine.Random.Range(0, 7.99f), UnityEngine.Random.Range(-0.15f, 0.15f), UnityEngine.Random.Range(-0.1f, 0.1f), 7, 0, -8, UnityEngine.Random.Range(0.6f, 0.95f));
			}
		}
		// Runs after play_object, so the button set it builds here is what play_object uses to
		// draw pressed buttons next frame.
		this.gestione_click_pulsanti();
		// Once the sad clip passes 85% it switches to id 112, which loops an idle clip.
		if (this.nome_anim == "triste" && !(this.frames_animazione <= 0.85f))
		{
			this.animazione_personaggio(112);
		}
	}
	/// <summary>
	/// Runs after the animation update of the frame, so the eye angles set here replace the
	/// animated ones.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (this.inizio > 2)
		{
			this.Aggiorna_occhi();
		}
	}
	/// <summary>
	/// Rebuilds the set of live buttons for the current UI mode, then hit-tests up to two touches
	/// against the screen rectangles verifica_click recorded, and acts on the match. Button numbers
	/// are quad indices inside the visible panel, which is why each tutorial band uses a different
	/// list.
	/// </summary>
	public virtual void gestione_click_pulsanti()
	{
		this.n = 0;
		while (this.n <= 155)
		{
			this.pulsante_click[this.n] = 0;
			this.n++;
		}
		// Debounce counter; a press is accepted only once it is negative.
		this.premuto_pressione--;
		if (this.attiva_menu == 1 && this.entrato_tutorial == 0)
		{
			this.pulsante_click[1] = 1;
			this.pulsante_click[2] = 1;
			this.pulsante_click[3] = 1;
		}
		if (this.attiva_menu == 0 && this.entrato_tutorial == 0)
		{
			this.pulsante_click[5] = 1;
		}
		if (this.entrato_tutorial == 1)
		{
			if (this.livello < 10)
			{
				this.pulsante_click[17] = 1;
				this.pulsante_click[24] = 1;
				this.pulsante_click[33] = 1;
				this.pulsante_click[43] = 1;
				this.pulsante_click[55] = 1;
				this.pulsante_click[60] = 1;
				this.pulsante_click[69] = 1;
				this.pulsante_click[78] = 1;
				this.pulsante_click[88] = 1;
				this.pulsante_click[97] = 1;
				this.pulsante_click[19] = 1;
				this.pulsante_click[23] = 1;
				this.pulsante_click[32] = 1;
				this.pulsante_click[41] = 1;
				this.pulsante_click[53] = 1;
				this.pulsante_click[58] = 1;
				this.pulsante_click[67] = 1;
				this.pulsante_click[76] = 1;
				this.pulsante_click[86] = 1;
				this.pulsante_click[95] = 1;
				this.pulsante_click[18] = 1;
				this.pulsante_click[25] = 1;
				this.pulsante_click[34] = 1;
				this.pulsante_click[42] = 1;
				this.pulsante_click[54] = 1;
				this.pulsante_click[59] = 1;
				this.pulsante_click[68] = 1;
				this.pulsante_click[77] = 1;
				this.pulsante_click[87] = 1;
				this.pulsante_click[96] = 1;
			}
			if (this.livello >= 10 && this.livello < 20)
			{
				this.pulsante_click[10] = 1;
				this.pulsante_click[19] = 1;
				this.pulsante_click[20] = 1;
				this.pulsante_click[21] = 1;
				this.pulsante_click[22] = 1;
				this.pulsante_click[23] = 1;
				this.pulsante_click[24] = 1;
				this.pulsante_click[25] = 1;
				this.pulsante_click[26] = 1;
				this.pulsante_click[27] = 1;
				this.pulsante_click[12] = 1;
				this.pulsante_click[28] = 1;
				this.pulsante_click[29] = 1;
				this.pulsante_click[30] = 1;
				this.pulsante_click[31] = 1;
				this.pulsante_click[32] = 1;
				this.pulsante_click[33] = 1;
				this.pulsante_click[34] = 1;
				this.pulsante_click[35] = 1;
				this.pulsante_click[36] = 1;
				this.pulsante_click[15] = 1;
				this.pulsante_click[37] = 1;
				this.pulsante_click[38] = 1;
				this.pulsante_click[39] = 1;
				this.pulsante_click[40] = 1;
				this.pulsante_click[41] = 1;
				this.pulsante_click[42] = 1;
				this.pulsante_click[43] = 1;
				this.pulsante_click[44] = 1;
				this.pulsante_click[45] = 1;
			}
			if (this.livello >= 20 && this.livello < 30)
			{
				this.pulsante_click[10] = 1;
				this.pulsante_click[19] = 1;
				this.pulsante_click[20] = 1;
				this.pulsante_click[21] = 1;
				this.pulsante_click[22] = 1;
				this.pulsante_click[23] = 1;
				this.pulsante_click[24] = 1;
				this.pulsante_click[25] = 1;
				this.pulsante_click[26] = 1;
				this.pulsante_click[27] = 1;
				this.pulsante_click[86] = 1;
				this.pulsante_click[87] = 1;
				this.pulsante_click[88] = 1;
				this.pulsante_click[89] = 1;
				this.pulsante_click[90] = 1;
				this.pulsante_click[91] = 1;
				this.pulsante_click[92] = 1;
				this.pulsante_click[93] = 1;
				this.pulsante_click[94] = 1;
				this.pulsante_click[95] = 1;
				this.pulsante_click[96] = 1;
				this.pulsante_click[97] = 1;
				this.pulsante_click[98] = 1;
				this.pulsante_click[99] = 1;
				this.pulsante_click[100] = 1;
				this.pulsante_click[101] = 1;
				this.pulsante_click[102] = 1;
				this.pulsante_click[103] = 1;
				this.pulsante_click[104] = 1;
				this.pulsante_click[105] = 1;
			}
		}
		if (this.entrato_tutorial == 10)
		{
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
		}
		// Only touches strictly inside the screen width are tested, which rules out the -1000
		// slots left by click_mouse.
		for (int a = 0; a <= 1; a++)
		{
			if (!(this.touch_x[a] <= 0) && this.premuto_pressione < 0 && !(this.touch_x[a] >= this.risoluzione_x))
			{
				this.n = 0;
				while (this.n <= 155)
				{
					if (this.pulsante_click[this.n] == 1)
					{
						// A quad with x edges 334 and 434 is centred at 384, 100 pixels wide; a
						// touch counts when it is less than 50 pixels from the centre on each
						// axis.
						this.xx = (this.pos_x_click[this.n * 2] + this.pos_x_click[this.n * 2 + 1]) * 0.5f;
						this.yy = (this.pos_y_click[this.n * 2] + this.pos_y_click[this.n * 2 + 1]) * 0.5f;
						this.v_float = Mathf.Abs(this.pos_x_click[this.n * 2] - this.pos_x_click[this.n * 2 + 1]);
						this.v_float2 = Mathf.Abs(this.pos_y_click[this.n * 2] - this.pos_y_click[this.n * 2 + 1]);
						if (!(Mathf.Abs(this.touch_x[a] - this.xx) >= this.v_float * 0.5f) && !(Mathf.Abs(this.touch_y[a] - this.yy) >= this.v_float2 * 0.5f))
						{
							// Touch devices need a live touch; desktop needs the left mouse button
							// held.
							if ((this.ios_attivo == 1 || this.android_attivo == 1) && this.touch_x[a] > 0 || this.ios_attivo == 0 && this.android_attivo == 0 && Input.GetMouseButton(0))
							{
								if (this.premuto_old != this.n && this.audio_disattivo == 0)
								{
									this.audio.PlayOneShot(this.effetti[10]);
								}
								this.premuto_old = this.n;
								if (this.entrato_tutorial == 0 && this.attiva_menu == 0 && this.n == 5)
								{
									this.attiva_menu = 1;
								}
								if (this.entrato_tutorial == 10)
								{
									// These buttons reopen the level tutorial; setting n to 1000
									// ends the scan so no other button handles the same press.
									if (this.n == 3 || this.n == 21 || this.n == 28 || this.n == 41 || this.n == 54 || this.n == 67 || this.n == 80 || this.n == 93 || this.n == 109 || this.n == 126 || this.n == 152)
									{
										this.ingresso_tutor();
										this.n = 1000;
									}
									// Help-page navigation: each page has forward and back buttons
									// that set the target page, and the scroll eases there in
									// Update.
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
								if (this.entrato_tutorial == 1)
								{
									if (this.livello < 10)
									{
										// Each of the ten tutorial pages has its own copy of the
										// three buttons: back to the main menu, open help, and
										// start playing.
										if (this.n == 17 || this.n == 24 || this.n == 33 || this.n == 43 || this.n == 55 || this.n == 60 || this.n == 69 || this.n == 78 || this.n == 88 || this.n == 97)
										{
											Application.LoadLevel("menu");
										}
										if (this.n == 19 || this.n == 23 || this.n == 32 || this.n == 41 || this.n == 53 || this.n == 58 || this.n == 67 || this.n == 76 || this.n == 86 || this.n == 95)
										{
											this.entrato_tutorial = 10;
											this.che_pagina = 0;
											this.che_pagina_x = -20 + this.pos_pagina * this.che_pagina * this.molt_scala;
										}
										if (this.n == 18 || this.n == 25 || this.n == 34 || this.n == 42 || this.n == 54 || this.n == 59 || this.n == 68 || this.n == 77 || this.n == 87 || this.n == 96)
										{
											// Closing shifts the scroll target by 20 so the panel
											// slides off as Update eases che_pagina_x.
											this.entrato_tutorial = 0;
											this.che_pagina_x2 = 20;
										}
									}
									if (this.livello >= 10 && this.livello < 20)
									{
										if (this.n == 10 || this.n == 19 || this.n == 20 || this.n == 21 || this.n == 22 || this.n == 23 || this.n == 24 || this.n == 25 || this.n == 26 || this.n == 27)
										{
											Application.LoadLevel("menu");
										}
										if (this.n == 12 || this.n == 28 || this.n == 29 || this.n == 30 || this.n == 31 || this.n == 32 || this.n == 33 || this.n == 34 || this.n == 35 || this.n == 36)
										{
											this.entrato_tutorial = 10;
											this.che_pagina = 0;
											this.che_pagina_x = -20 + this.pos_pagina * this.che_pagina * this.molt_scala;
										}
										if (this.n == 15 || this.n == 37 || this.n == 38 || this.n == 39 || this.n == 40 || this.n == 41 || this.n == 42 || this.n == 43 || this.n == 44 || this.n == 45)
										{
											this.entrato_tutorial = 0;
											this.che_pagina_x2 = 20;
										}
									}
									if (this.livello >= 20 && this.livello < 30)
									{
										if (this.n == 86 || this.n == 87 || this.n == 88 || this.n == 89 || this.n == 90 || this.n == 91 || this.n == 92 || this.n == 93 || this.n == 94 || this.n == 95)
										{
											Application.LoadLevel("menu");
										}
										if (this.n == 10 || this.n == 19 || this.n == 20 || this.n == 21 || this.n == 22 || this.n == 23 || this.n == 24 || this.n == 25 || this.n == 26 || this.n == 27)
										{
											this.entrato_tutorial = 10;
											this.che_pagina = 0;
											this.che_pagina_x = -20 + this.pos_pagina * this.che_pagina * this.molt_scala;
										}
										if (this.n == 96 || this.n == 97 || this.n == 98 || this.n == 99 || this.n == 100 || this.n == 101 || this.n == 102 || this.n == 103 || this.n == 104 || this.n == 105)
										{
											this.entrato_tutorial = 0;
											this.che_pagina_x2 = 20;
										}
									}
								}
								// End-menu buttons: 1 leaves for the menu scene, 2 replays the
								// level, 3 advances and saves the highest level reached.
								if (this.attiva_menu == 1)
								{
									if (this.n == 1)
									{
										Application.LoadLevel("menu");
									}
									if (this.n == 2)
									{
										this.leggi_livello();
									}
									if (this.n == 3)
									{
										this.livello++;
										if (this.max_livello_superato < this.livello)
										{
											this.max_livello_superato = this.livello;
											PlayerPrefs.SetInt("max_livello_superato", this.max_livello_superato);
										}
										this.leggi_livello();
									}
								}
								// Reached only by an accepted press; the next one must wait until
								// the counter drops below 0 again.
								this.premuto_pressione = 10;
							}
						}
					}
					this.n++;
				}
			}
		}
	}
	/// <summary>
	/// Releases a ball held by an animation once the clip passes a per-animation point in its
	/// normalized time. Lifts call cambio_pos, which starts a new rally count; stops and specials
	/// call cambio_pos2 and return to idle. Both clear attiva_alzata through parametri_colpo, so
	/// each release fires once.
	/// </summary>
	public virtual void gestione_alzata()
	{
		if (this.attiva_alzata == 1 || this.attiva_alzata == 2 || this.attiva_alzata == 6 || this.attiva_alzata == 7 || this.attiva_alzata == 8)
		{
			if (!(this.frames_animazione <= 0.916f))
			{
				// Truncating a float in -2.99..2.99 gives 0 for about a third of the range and ±1
				// or ±2 for roughly a sixth each, so central lifts are favoured.
				this.v_int = (int) UnityEngine.Random.Range(-2.99f, 2.99f);
				if (this.testing == 1)
				{
					this.v_int = -this.partenza_fascia;
				}
				this.v_float = 0;
				this.cambio_pos(this.v_int, this.v_float);
			}
		}
		if (this.attiva_alzata == 3 || this.attiva_alzata == 4 || this.attiva_alzata == 5)
		{
			if (!(this.frames_animazione <= 0.959f))
			{
				this.v_int = (int) UnityEngine.Random.Range(-2.99f, 2.99f);
				if (this.testing == 1)
				{
					this.v_int = -this.partenza_fascia;
				}
				this.v_float = 0;
				// Levels 5 and 7 force the lift to band 1 and -1 respectively for these lift
				// clips.
				if (this.livello == 5)
				{
					this.v_int = 1;
				}
				if (this.livello == 7)
				{
					this.v_int = -1;
				}
				this.cambio_pos(this.v_int, this.v_float);
			}
		}
		if (this.attiva_alzata == 9)
		{
			if (!(this.frames_animazione <= 0.959f))
			{
				this.v_int = (int) UnityEngine.Random.Range(-2.99f, 2.99f);
				if (this.testing == 1)
				{
					this.v_int = -this.partenza_fascia;
				}
				this.v_float = 0;
				this.cambio_pos(this.v_int, this.v_float);
			}
		}
		if (this.attiva_alzata == 10 || this.attiva_alzata == 11)
		{
			if (!(this.frames_animazione <= 0.959f))
			{
				this.v_int = (int) UnityEngine.Random.Range(-2.99f, 2.99f);
				if (this.testing == 1)
				{
					this.v_int = -this.partenza_fascia;
				}
				this.v_float = 0;
				this.cambio_pos(this.v_int, this.v_float);
			}
		}
		// Right-foot stops send the ball to band 0, 1 or 2; the mirrored left-foot stops below use
		// 0, -1 or -2.
		if (this.attiva_alzata == 60 || this.attiva_alzata == 63 || this.attiva_alzata == 65)
		{
			if (!(this.frames_animazione <= 0.4f))
			{
				this.v_int = (int) UnityEngine.Random.Range(0, 2.99f);
				this.cambio_pos2(this.v_int);
				this.animazione_personaggio(0);
			}
		}
		if (this.attiva_alzata == 61 || this.attiva_alzata == 64 || this.attiva_alzata == 66)
		{
			if (!(this.frames_animazione <= 0.4f))
			{
				this.v_int = (int) -UnityEngine.Random.Range(0, 2.99f);
				this.cambio_pos2(this.v_int);
				this.animazione_personaggio(0);
			}
		}
		if (this.attiva_alzata == 62)
		{
			if (!(this.frames_animazione <= 0.6f))
			{
				// Integer Random.Range(0, 0) returns 0, so the head stop always sends the ball to
				// the centre band.
				this.v_int = -UnityEngine.Random.Range(0, 0);
				this.cambio_pos2(this.v_int);
				this.animazione_personaggio(0);
			}
		}
		if (this.attiva_alzata == 70)
		{
			if (!(this.frames_animazione <= 1f))
			{
				// Integer Random.Range excludes its maximum, so this picks band 0 or 1.
				this.v_int = UnityEngine.Random.Range(0, 2);
				this.cambio_pos2(this.v_int);
				this.premuto_speciale = 0;
				this.animazione_personaggio(0);
			}
		}
		if (this.attiva_alzata == 71)
		{
			if (!(this.frames_animazione <= 1f))
			{
				this.v_int = -UnityEngine.Random.Range(0, 2);
				this.cambio_pos2(this.v_int);
				this.premuto_speciale = 0;
				this.animazione_personaggio(0);
			}
		}
		if (this.attiva_alzata == 80)
		{
			if (!(this.frames_animazione <= 0.6f))
			{
				this.v_int = -UnityEngine.Random.Range(0, 2);
				this.cambio_pos2(this.v_int);
				this.animazione_personaggio(0);
				this.premuto_speciale = 0;
			}
		}
		// Chest and back stops release near the end of the clip, straight to band 0, with the
		// slower idle cross-fade.
		if (this.attiva_alzata == 82 || this.attiva_alzata == 83)
		{
			if (!(this.frames_animazione <= 0.98f))
			{
				this.v_int = 0;
				this.cambio_pos2(this.v_int);
				this.rallentamento_cross_fade_idle = 1;
				this.animazione_personaggio(0);
				this.premuto_speciale = 0;
			}
		}
	}
	/// <summary>
	/// Centre-band contact tests. Each active hit clip compares the distance from its body sphere
	/// to the ball centre with a target shell around the sphere. On a hit it counts the shot, sets
	/// colpito and either reshoots via calcolo_direzione or switches to a stop clip when the finger
	/// is still down. Tests run only while gravita is positive, that is while the ball is falling.
	/// </summary>
	public virtual void gestione_fascia0()
	{
		if (this.fascia_pallone == 0)
		{
			this.controllo_fascia_0();
			if (!(this.gravita <= 0) && this.attiva_anim == 50)
			{
				this.xx = this.sfere_collisione[20].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[20].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[20].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				// The shell radius grows with ball size: for the default ball it is 2.23 + 3 - 1 =
				// 4.23, so a hit needs a distance between 3.23 and 5.23.
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 3f - this.molt_raggio)) >= 1))
				{
					this.colpito = 5;
					// A negative touch x means no finger is down, so the header plays normally; a
					// held finger turns it into the head stop, id 62.
					if (!(this.touch_x[0] >= 0))
					{
						this.calcolo_direzione();
						this.animazione_personaggio(0);
						this.numero_colpi[50] = this.numero_colpi[50] + 1;
					}
					else
					{
						this.animazione_personaggio(62);
						this.numero_colpi[62] = this.numero_colpi[62] + 1;
					}
				}
			}
			if (!(this.gravita <= 0) && (this.attiva_anim == 20 || this.attiva_anim == 30))
			{
				this.v_int = 0;
				if (this.attiva_anim == 30)
				{
					this.v_int = 10;
				}
				this.xx = this.sfere_collisione[this.v_int].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[this.v_int].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[this.v_int].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				// For the default ball the target is 1.115, so any distance from 0.115 to 2.115
				// hits.
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio * 0.5f + (1 - this.molt_raggio) * 0.3f)) >= 1))
				{
					this.colpito = 5;
					this.calcolo_direzione();
					if (!(this.touch_x[0] >= 0))
					{
						this.numero_colpi[this.attiva_anim] = this.numero_colpi[this.attiva_anim] + 1;
						this.animazione_personaggio(0);
					}
					else
					{
						this.v_int = 0;
						if (this.attiva_anim == 30)
						{
							this.v_int = 10;
						}
						if (this.v_int == 0)
						{
							this.animazione_personaggio(60);
							this.numero_colpi[60] = this.numero_colpi[60] + 1;
						}
						else
						{
							this.animazione_personaggio(61);
							this.numero_colpi[61] = this.numero_colpi[61] + 1;
						}
					}
				}
			}
			if (!(this.gravita <= 0) && (this.attiva_anim == 26 || this.attiva_anim == 36))
			{
				this.v_int = 1;
				if (this.attiva_anim == 36)
				{
					this.v_int = 11;
				}
				this.xx = this.sfere_collisione[this.v_int].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[this.v_int].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[this.v_int].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 1.7f - this.molt_raggio)) >= 1))
				{
					this.colpito = 5;
					this.calcolo_direzione();
					this.applauso();
					// 25 + 1 is 26 and 25 + 11 is 36, the heel-behind ids matching the animation
					// just played.
					this.numero_colpi[25 + this.v_int] = this.numero_colpi[25 + this.v_int] + 1;
					this.animazione_personaggio(0);
				}
			}
			if (!(this.gravita <= 0) && this.attiva_anim == 56 && this.davanti == 0)
			{
				this.xx = this.sfere_collisione[20].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[20].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[20].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				// Target 1.784 for the default ball (0.8 × 2.23 plus 1 - scale).
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio * 0.8f + (1 - this.molt_raggio))) >= 1))
				{
					this.colpito = 5;
					this.calcolo_direzione();
					if (!(this.touch_x[0] <= 0))
					{
						this.numero_colpi[56] = this.numero_colpi[56] + 1;
						this.rallentamento_cross_fade_idle = 1;
						this.animazione_personaggio(0);
					}
					else
					{
						this.rallentamento_cross_fade_idle = 1;
						this.animazione_personaggio(0);
						this.numero_colpi[56] = this.numero_colpi[56] + 1;
					}
				}
			}
			if (!(this.gravita <= 0) && this.attiva_anim == 55 && this.davanti == -1)
			{
				this.xx = this.sfere_collisione[21].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[21].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[21].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				// The chest target is 0.6 of the scaled radius, 1.338 for the default ball; a held
				// finger turns it into chest stop 82.
				if (!(Mathf.Abs(this.v_float - this.raggio * this.molt_raggio * 0.6f) >= 1))
				{
					this.colpito = 5;
					this.calcolo_direzione();
					if (!(this.touch_x[0] <= 0))
					{
						this.animazione_personaggio(82);
						this.numero_colpi[82] = this.numero_colpi[82] + 1;
					}
					else
					{
						this.rallentamento_cross_fade_idle = 1;
						this.animazione_personaggio(0);
						this.numero_colpi[55] = this.numero_colpi[55] + 1;
					}
				}
			}
		}
	}
	/// <summary>
	/// Picks applause clip 0 or 1 at random; silent when audio is off.
	/// </summary>
	public virtual void applauso()
	{
		if (this.audio_disattivo == 0)
		{
			this.v_int = (int) UnityEngine.Random.Range(0, 1.99f);
			this.audio.PlayOneShot(this.effetti[this.v_int]);
		}
	}
	/// <summary>
	/// Right-side band 1 tests: thigh, third special and right foot. For the default ball the thigh
	/// shell is 2.23.
	/// </summary>
	public virtual void gestione_fascia1()
	{
		if (this.fascia_pallone == 1)
		{
			this.controllo_fascia_1();
			if (!(this.gravita <= 0) && this.attiva_anim == 23)
			{
				this.xx = this.sfere_collisione[2].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[2].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[2].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 1 - this.molt_raggio)) >= 1))
				{
					this.colpito = 5;
					this.calcolo_direzione();
					this.numero_colpi[23] = this.numero_colpi[23] + 1;
					this.animazione_personaggio(0);
				}
			}
			if (!(this.gravita <= 0) && this.attiva_anim == 42)
			{
				this.xx = this.sfere_collisione[10].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[10].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[10].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				// Specials use a fixed distance window from 5.8 to 7.5 that does not change with
				// ball size.
				if (!(this.v_float >= 7.5f) && !(this.v_float <= 5.8f))
				{
					this.applauso();
					this.colpito = 5;
					this.calcolo_direzione();
					this.animazione_personaggio(0);
					this.numero_colpi[42] = this.numero_colpi[42] + 1;
				}
			}
			if (!(this.gravita <= 0) && this.attiva_anim == 21)
			{
				this.xx = this.sfere_collisione[0].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[0].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[0].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio * 0.5f + (1f - this.molt_raggio) * 0.3f)) >= 1))
				{
					this.colpito = 5;
					if (!(this.touch_x[0] >= 0))
					{
						this.calcolo_direzione();
						// A released finger with the right special requested (premuto_speciale 1)
						// turns the foot hit into special 70, which holds the ball until
						// gestione_alzata releases it.
						if (this.premuto_speciale == 1)
						{
							this.animazione_personaggio(70);
							this.numero_colpi[70] = this.numero_colpi[70] + 1;
							this.applauso();
						}
						else
						{
							this.animazione_personaggio(0);
							this.numero_colpi[21] = this.numero_colpi[21] + 1;
						}
					}
					else
					{
						this.animazione_personaggio(63);
						this.numero_colpi[63] = this.numero_colpi[63] + 1;
					}
				}
			}
		}
	}
	/// <summary>
	/// Mirror of gestione_fascia1 for band -1, using the left-side spheres and ids.
	/// </summary>
	public virtual void gestione_fascia1s()
	{
		if (this.fascia_pallone == -1)
		{
			this.controllo_fascia_1();
			if (!(this.gravita <= 0) && this.attiva_anim == 33)
			{
				this.xx = this.sfere_collisione[12].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[12].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[12].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 1 - this.molt_raggio)) >= 1))
				{
					this.colpito = 5;
					this.calcolo_direzione();
					this.numero_colpi[33] = this.numero_colpi[33] + 1;
					this.animazione_personaggio(0);
				}
			}
			if (!(this.gravita <= 0) && this.attiva_anim == 44)
			{
				this.xx = this.sfere_collisione[0].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[0].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[0].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				if (!(this.v_float >= 7.5f) && !(this.v_float <= 5.8f))
				{
					this.applauso();
					this.numero_colpi[44] = this.numero_colpi[44] + 1;
					this.colpito = 5;
					this.calcolo_direzione();
					this.animazione_personaggio(0);
				}
			}
			if (!(this.gravita <= 0) && this.attiva_anim == 31)
			{
				this.xx = this.sfere_collisione[10].transform.position.x - this.pallone_x;
				this.yy = this.sfere_collisione[10].transform.position.y - this.pallone_y;
				this.zz = this.sfere_collisione[10].transform.position.z - this.pallone_z;
				this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
				if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio * 0.5f + (1f - this.molt_raggio) * 0.3f)) >= 1))
				{
					this.colpito = 5;
					if (!(this.touch_x[0] >= 0))
					{
						this.calcolo_direzione();
						if (this.premuto_speciale == -1)
						{
							this.animazione_personaggio(71);
							this.numero_colpi[71] = this.numero_colpi[71] + 1;
							this.applauso();
						}
						else
						{
							this.animazione_personaggio(0);
							this.numero_colpi[31] = this.numero_colpi[31] + 1;
						}
					}
					else
					{
						this.animazione_personaggio(64);
						this.numero_colpi[64] = this.numero_colpi[64] + 1;
					}
				}
			}
		}
	}
	/// <summary>
	/// Right-side band 2 tests: shoulder, foot, left heel and the specials 43 and 40.
	/// </summary>
	public virtual void gestione_fascia2()
	{
		if (this.fascia_pallone == 2)
		{
			this.controllo_fascia_2();
			if (!(this.gravita <= 0))
			{
				if (this.attiva_anim == 24)
				{
					this.xx = this.sfere_collisione[3].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[3].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[3].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					// The shoulder hits when the ball is inside the scaled radius but less than
					// one unit deep, 1.23 to 2.23 for the default ball.
					if (!(this.v_float >= this.raggio * this.molt_raggio) && !(this.v_float <= this.raggio * this.molt_raggio - 1))
					{
						// Lifts a low ball to 22.5 so a shoulder shot always starts from at least
						// that height.
						if (!(this.pallone_y >= 22.5f))
						{
							this.pallone_y = 22.5f;
						}
						this.numero_colpi[24] = this.numero_colpi[24] + 1;
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
				if (this.attiva_anim == 22)
				{
					this.xx = this.sfere_collisione[0].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[0].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[0].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					// A tighter tolerance of 0.8 around 1.115: distances from 0.315 to 1.915 hit.
					if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio * 0.5f + (1 - this.molt_raggio) * 0.1f)) >= 0.8f))
					{
						this.colpito = 5;
						if (!(this.touch_x[0] >= 0))
						{
							this.calcolo_direzione();
							this.animazione_personaggio(0);
							this.numero_colpi[22] = this.numero_colpi[22] + 1;
						}
						else
						{
							this.animazione_personaggio(65);
							this.numero_colpi[65] = this.numero_colpi[65] + 1;
						}
					}
				}
				if (this.attiva_anim == 37)
				{
					this.xx = this.sfere_collisione[11].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[11].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[11].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 2.5f - this.molt_raggio)) >= 1))
					{
						this.numero_colpi[37] = this.numero_colpi[37] + 1;
						this.applauso();
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
				if (this.attiva_anim == 43)
				{
					this.xx = this.sfere_collisione[10].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[10].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[10].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(this.v_float >= 7.5f) && !(this.v_float <= 5.8f))
					{
						this.numero_colpi[43] = this.numero_colpi[43] + 1;
						this.applauso();
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
				if (this.attiva_anim == 40)
				{
					this.xx = this.sfere_collisione[0].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[0].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[0].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 4.1f - this.molt_raggio)) >= 1))
					{
						this.numero_colpi[40] = this.numero_colpi[40] + 1;
						this.applauso();
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
			}
		}
	}
	/// <summary>
	/// Mirror of gestione_fascia2 for band -2, with the left-side spheres and left-side ids.
	/// </summary>
	public virtual void gestione_fascia2s()
	{
		if (this.fascia_pallone == -2)
		{
			this.controllo_fascia_2();
			if (!(this.gravita <= 0))
			{
				if (this.attiva_anim == 34)
				{
					this.xx = this.sfere_collisione[13].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[13].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[13].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(this.v_float >= this.raggio * this.molt_raggio) && !(this.v_float <= this.raggio * this.molt_raggio - 1))
					{
						if (!(this.pallone_y >= 22.5f))
						{
							this.pallone_y = 22.5f;
						}
						this.numero_colpi[34] = this.numero_colpi[34] + 1;
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
				if (this.attiva_anim == 32)
				{
					this.xx = this.sfere_collisione[10].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[10].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[10].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio * 0.5f + (1 - this.molt_raggio) * 0.1f)) >= 0.8f))
					{
						this.colpito = 5;
						if (!(this.touch_x[0] >= 0))
						{
							this.calcolo_direzione();
							this.animazione_personaggio(0);
							this.numero_colpi[32] = this.numero_colpi[32] + 1;
						}
						else
						{
							this.animazione_personaggio(66);
							this.numero_colpi[66] = this.numero_colpi[66] + 1;
						}
					}
				}
				if (this.attiva_anim == 45)
				{
					this.xx = this.sfere_collisione[0].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[0].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[0].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(this.v_float >= 7.5f) && !(this.v_float <= 5.8f))
					{
						this.numero_colpi[45] = this.numero_colpi[45] + 1;
						this.applauso();
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
				if (this.attiva_anim == 41)
				{
					this.xx = this.sfere_collisione[10].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[10].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[10].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 3f - this.molt_raggio)) >= 1))
					{
						this.numero_colpi[41] = this.numero_colpi[41] + 1;
						this.applauso();
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
				if (this.attiva_anim == 27)
				{
					this.xx = this.sfere_collisione[1].transform.position.x - this.pallone_x;
					this.yy = this.sfere_collisione[1].transform.position.y - this.pallone_y;
					this.zz = this.sfere_collisione[1].transform.position.z - this.pallone_z;
					this.v_float = Mathf.Sqrt(this.xx * this.xx + this.yy * this.yy + this.zz * this.zz);
					if (!(Mathf.Abs(this.v_float - (this.raggio * this.molt_raggio + 2 - this.molt_raggio)) >= 1))
					{
						this.numero_colpi[27] = this.numero_colpi[27] + 1;
						this.applauso();
						this.colpito = 5;
						this.calcolo_direzione();
						this.animazione_personaggio(0);
					}
				}
			}
		}
	}
	/// <summary>
	/// Turns the horizontal swipe into a band change of one per 20 pixels, clamped to -2..2. A
	/// swipe measure of 45 adds 2: band 0 becomes 2, and band 1 becomes 3, clamped to 2.
	/// </summary>
	public virtual void calcolo_direzione()
	{
		this.v_int2 = (int) (this.direzione / 20);
		this.v_int = this.fascia_pallone + this.v_int2;
		if (this.v_int > 2)
		{
			this.v_int = 2;
		}
		if (this.v_int < -2)
		{
			this.v_int = -2;
		}
		this.cambio_pos2(this.v_int);
	}
	/// <summary>
	/// Picks HUD side offsets from the height/width ratio and sets the platform flags. Ratios
	/// outside every window keep the previous values; a window that matches overrides earlier ones.
	/// </summary>
	public virtual void controllo_risoluzione()
	{
		this.risoluzione_x = Screen.width;
		this.risoluzione_y = Screen.height;
		this.yy = this.risoluzione_y / this.risoluzione_x;
		if (!(this.yy <= 1.24f) && !(this.yy >= 1.26f))
		{
			// 1024 by 768 and 2048 by 1536 give 1.333 and match the next window (offsets 0); 480
			// by 320 gives 1.5, and 1136 by 640 or 1920 by 1080 give about 1.776, the last window.
			this.rapporto_risoluzione = 4.5f;
			this.spostamento_sx = 3;
			this.spostamento_dx = -3f;
		}
		if (!(this.yy <= 1.32f) && !(this.yy >= 1.34f))
		{
			this.rapporto_risoluzione = 3.4f;
			this.spostamento_sx = 0;
			this.spostamento_dx = 0;
		}
		if (!(this.yy <= 1.49f) && !(this.yy >= 1.51f))
		{
			this.rapporto_risoluzione = 2.3f;
			this.spostamento_sx = 3.3f;
			this.spostamento_dx = -4;
		}
		if (!(this.yy <= 1.59f) && !(this.yy >= 1.61f))
		{
			this.rapporto_risoluzione = 10.16f;
			this.spostamento_sx = 6;
			this.spostamento_dx = -6.5f;
		}
		if (!(this.yy <= 1.65f) && !(this.yy >= 1.67f))
		{
			this.rapporto_risoluzione = 3.5f;
			this.spostamento_sx = 7;
			this.spostamento_dx = -7.5f;
		}
		if (!(this.yy <= 1.7f) && !(this.yy >= 1.71f))
		{
			this.rapporto_risoluzione = 128.75f;
			this.spostamento_sx = 8;
			this.spostamento_dx = -8.5f;
		}
		if (!(this.yy <= 1.75f) && !(this.yy >= 1.78f))
		{
			this.rapporto_risoluzione = 9.16f;
			this.spostamento_sx = 8.7f;
			this.spostamento_dx = -9.6f;
		}
		// A portrait screen is treated as Android unless its exact size matches one of the iOS
		// sizes below; landscape leaves the flags unchanged, so desktop keeps both at 0.
		if (!(this.risoluzione_x >= this.risoluzione_y))
		{
			this.android_attivo = 1;
			this.ios_attivo = 0;
		}
		if (this.risoluzione_x == 768 && this.risoluzione_y == 1024 || (this.risoluzione_x == 320 && this.risoluzione_y == 480 || (this.risoluzione_x == 1536 && this.risoluzione_y == 2048 || this.risoluzione_x == 640 && this.risoluzione_y == 1136)))
		{
			this.ios_attivo = 1;
			this.android_attivo = 0;
		}
	}
	/// <summary>
	/// Places each marker over its body part and hides it by shifting x. Every marker starts 1000
	/// units off, comes back only if its band shows it, and each blocking condition pushes it
	/// another 1000. A marker is therefore visible only when the net offset is 0.
	/// </summary>
	public virtual void visualizza_cerchi_di_collisione()
	{
		this.n = 0;
		while (this.n <= 21)
		{
			if (this.n == 0 || this.n == 1 || this.n == 2 || this.n == 3 || this.n == 4 || this.n == 5 || this.n == 10 || this.n == 11 || this.n == 12 || this.n == 13 || this.n == 14 || this.n == 15 || this.n == 20 || this.n == 21)
			{
				this.xx = this.sfere_click[this.n].transform.position.x;
				this.yy = this.sfere_click[this.n].transform.position.y;
				this.zz = this.sfere_click[this.n].transform.position.z;
				// Hidden by default; the band checks below bring relevant markers back.
				this.xx += 1000;
				if (this.n == 20)
				{
					this.zz += 2;
				}
				if (this.n == 21)
				{
					this.zz += 0.5f;
					this.yy -= 2;
				}
				if (this.n == 2 || this.n == 12)
				{
					this.yy += 2.5f;
				}
				if (this.n == 0 || this.n == 10)
				{
					this.yy += 0.5f;
					this.zz += 1;
				}
				// Centre band shows both feet, plus the head when the ball is in front (davanti
				// -1) and above 26, and the chest when it is above 32.
				if (this.fascia_pallone == 0)
				{
					if (this.n == 0 || this.n == 10 || (this.n == 20 && this.davanti == -1 && this.pallone_y > 26 || this.n == 21 && !(this.pallone_y <= 32)))
					{
						this.xx -= 1000;
					}
				}
				if (this.fascia_pallone == 1)
				{
					if (this.n == 0 || this.n == 2 || this.n == 4 || this.n == 15)
					{
						this.xx -= 1000;
					}
				}
				if (this.fascia_pallone == -1)
				{
					if (this.n == 10 || this.n == 12 || this.n == 14 || this.n == 5)
					{
						this.xx -= 1000;
					}
				}
				if (this.fascia_pallone == 2)
				{
					if (this.n == 0 || (this.n == 3 && this.pallone_y > 21 || (this.n == 11 || this.n == 4 || this.n == 15)))
					{
						this.xx -= 1000;
					}
				}
				if (this.fascia_pallone == -2)
				{
					if (this.n == 10 || (this.n == 13 && this.pallone_y > 21 || (this.n == 1 || this.n == 14 || this.n == 5)))
					{
						this.xx -= 1000;
					}
				}
				// Any of these hides the marker: drift band 10, a stopped ball, a hit clip 11..59
				// playing, no rally yet, ball near the floor, a clip that has just started, a
				// finished level, or a marker still locked.
				if (this.fascia_pallone == 10 || this.potenza_pallone == 0)
				{
					this.xx += 1000;
				}
				if (this.attiva_anim > 10 && this.attiva_anim < 60 || this.partenza_palleggi == 0 || !(this.pallone_y >= 2.25f))
				{
					this.xx += 1000;
				}
				if (!(this.frames_animazione >= 0.01f))
				{
					this.xx += 1000;
				}
				if (this.fine_livello == 1)
				{
					this.xx += 1000;
				}
				if (this.sblocco_click_cerchio[this.n] == 0)
				{
					this.xx += 1000;
				}
				this.selezione_collisione[this.n].transform.position = new Vector3(this.xx, this.yy, this.zz + 3);
			}
			this.n++;
		}
	}
	/// <summary>
	/// Refreshes touch positions each frame. The previous positions go to touch_xo and touch_yo,
	/// every slot is reset to -1000, and live touches are copied in order; without a touch device,
	/// slot 0 gets the mouse position.
	/// </summary>
	public virtual void click_mouse()
	{
		this.n = 0;
		while (this.n <= 3)
		{
			this.touch_xo[this.n] = this.touch_x[this.n];
			this.touch_yo[this.n] = this.touch_y[this.n];
			this.n++;
		}
		this.n = 0;
		while (this.n <= 3)
		{
			this.touch_x[this.n] = -1000;
			this.touch_y[this.n] = -1000;
			this.n++;
		}
		for (int a = 0; a < Input.touchCount; a++)
		{
			this.touch = iPhoneInput.GetTouch(a);
			int b = this.touch.fingerId;
			// Finger ids of 4 or more wrap to 0..3 so they fit touchPhase and tapCount.
			if (b >= 4)
			{
				b %= 4;
			}
			this.touchPhase[b] = this.touch.phase;
			this.tapCount[b] = this.touch.tapCount;
			this.touch_x[a] = this.touch.position.x;
			this.touch_y[a] = this.touch.position.y;
		}
		if (this.ios_attivo == 0 && this.android_attivo == 0)
		{
			this.n = 0;
			while (this.n <= 0)
			{
				this.touch_x[this.n] = this.xm;
				this.touch_y[this.n] = this.ym;
				this.n++;
			}
		}
	}
	/// <summary>
	/// On a left-button press during play, raycasts from touch slot 0 against the character's hit
	/// areas and starts the matching hit clip. The clip depends on the area and on fascia_pallone
	/// and davanti. It also samples the finger over the following frames to measure the swipe used
	/// by calcolo_direzione and cambio_pos2.
	/// </summary>
	public virtual void gestione_click()
	{
		if (Input.GetMouseButtonDown(0) && this.fine_livello == 0 && this.entrato_tutorial == 0 && this.attiva_menu == 0 && this.colpito < 0)
		{
			// Clicks are ignored while the ball rests within 2% of its floor height, except in
			// testing mode.
			if (this.pallone_y > this.raggio * this.molt_raggio * 1.02f || this.testing == 1)
			{
				this.toccato = -1;
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(this.touch_x[0], this.touch_y[0], 0));
				RaycastHit raycastHit;
				if (Physics.Raycast(ray, out raycastHit, 200))
				{
					this.n = 0;
					while (this.n <= this.max_area)
					{
						// An area must match by name and be unlocked for the current level; locked
						// parts are never clicked.
						if (raycastHit.transform.gameObject.name == this.lista_area_nome[this.n] && this.sblocco_click[this.n] == 1)
						{
							// Clears the samples so the average is built only from this press.
							this.k = 0;
							while (this.k <= 10)
							{
								this.contatore_premuto_x[this.k] = -1;
								this.contatore_premuto_y[this.k] = -1;
								this.k++;
							}
							this.contatore_premuto = 10;
							this.contatore_premuto_x[10] = (int) this.touch_x[0];
							this.contatore_premuto_y[10] = (int) this.touch_y[0];
							this.toccato = this.n;
							if (this.toccato == 0)
							{
								this.animazione_personaggio(50);
							}
							if (this.toccato == 2)
							{
								this.animazione_personaggio(24);
							}
							if (this.toccato == 1)
							{
								this.animazione_personaggio(34);
							}
							if (this.toccato == 3)
							{
								// The right-foot area plays a different kick per band: front kick
								// 20, heel-behind 26 when the ball is in front, 21 in band 1 and
								// 22 in band 2.
								if (this.fascia_pallone == 0 && this.davanti == 0)
								{
									this.animazione_personaggio(20);
								}
								if (this.fascia_pallone == 0 && this.davanti == -1)
								{
									this.animazione_personaggio(26);
								}
								if (this.fascia_pallone == 1)
								{
									this.animazione_personaggio(21);
								}
								if (this.fascia_pallone == 2)
								{
									this.animazione_personaggio(22);
								}
								this.premuto_speciale = 0;
							}
							if (this.toccato == 4)
							{
								if (this.fascia_pallone == 1)
								{
									this.premuto_speciale = 1;
									this.animazione_personaggio(21);
								}
								if (this.fascia_pallone == 2)
								{
									this.premuto_speciale = 2;
									this.animazione_personaggio(40);
								}
							}
							if (this.toccato == 5)
							{
								if (this.fascia_pallone == -1)
								{
									this.animazione_personaggio(44);
								}
								if (this.fascia_pallone == -2)
								{
									this.animazione_personaggio(45);
								}
							}
							if (this.toccato == 9)
							{
								if (this.fascia_pallone == -1)
								{
									this.premuto_speciale = -1;
									this.animazione_personaggio(31);
								}
								if (this.fascia_pallone == -2)
								{
									this.premuto_speciale = -2;
									this.animazione_personaggio(41);
								}
							}
							if (this.toccato == 10)
							{
								if (this.fascia_pallone == 1)
								{
									this.animazione_personaggio(42);
								}
								if (this.fascia_pallone == 2)
								{
									this.animazione_personaggio(43);
								}
							}
							if (this.toccato == 7)
							{
								this.animazione_personaggio(23);
							}
							if (this.toccato == 12)
							{
								this.animazione_personaggio(33);
							}
							if (this.toccato == 13 && this.davanti == -1 && !(this.pallone_y <= 32))
							{
								this.animazione_personaggio(55);
							}
							if (this.toccato == 13 && this.davanti == 0 && !(this.pallone_y <= 32))
							{
								this.animazione_personaggio(56);
							}
							if (this.toccato == 6)
							{
								this.animazione_personaggio(27);
							}
							if (this.toccato == 11)
							{
								this.animazione_personaggio(37);
							}
							if (this.toccato == 8)
							{
								if (this.fascia_pallone == 0 && this.davanti == 0)
								{
									this.animazione_personaggio(30);
								}
								if (this.fascia_pallone == 0 && this.davanti == -1)
								{
									this.animazione_personaggio(36);
								}
								if (this.fascia_pallone == -1)
								{
									this.animazione_personaggio(31);
								}
								if (this.fascia_pallone == -2)
								{
									this.animazione_personaggio(32);
								}
							}
						}
						this.n++;
					}
				}
			}
		}
		// Over the next frames the counter runs 9 down to 1 and stores the finger position in that
		// slot; slots stay -1 where the finger is off screen.
		this.contatore_premuto--;
		if (this.contatore_premuto > 0 && !(this.touch_x[0] <= 0))
		{
			this.contatore_premuto_x[this.contatore_premuto] = (int) this.touch_x[0];
			this.contatore_premuto_y[this.contatore_premuto] = (int) this.touch_y[0];
		}
		// The average includes the press sample in slot 10. Press x 300 with nine samples at 250
		// averages 255, so direzione is 45.
		this.xx = 0;
		this.direzione = 0;
		this.v_int = 0;
		this.n = 1;
		while (this.n <= 10)
		{
			if (this.contatore_premuto_x[this.n] > 0)
			{
				this.xx += this.contatore_premuto_x[this.n];
				this.v_int++;
			}
			this.n++;
		}
		if (this.v_int > 0)
		{
			this.direzione = this.contatore_premuto_x[10] - this.xx / this.v_int;
		}
		// Press y 200 with nine samples at 300 averages 290, so the power bonus is 90 pixels,
		// which cambio_pos2 turns into +0.15.
		this.direzione_potenza = 0;
		this.v_int = 0;
		this.yy = 0;
		this.n = 1;
		while (this.n <= 10)
		{
			if (this.contatore_premuto_y[this.n] > 0)
			{
				this.yy += this.contatore_premuto_y[this.n];
				this.v_int++;
			}
			this.n++;
		}
		if (this.v_int > 0)
		{
			this.direzione_potenza = -this.contatore_premuto_y[10] + this.yy / this.v_int;
		}
	}
	/// <summary>
	/// Centre-band steering: x eases 2% per substep toward spostamento_x. When the ball is in front
	/// (davanti -1), a rising ball behind z -3.22 is rocked by a cosine and a falling one eases
	/// toward -3.24. Between heights 18 and 26 with a chest or back clip it eases faster toward 0.
	/// Otherwise z eases toward 8.
	/// </summary>
	public virtual void controllo_fascia_0()
	{
		this.xx = this.spostamento_x - this.pallone_x;
		this.pallone_x += this.xx * 0.02f;
		if (this.davanti == -1)
		{
			if (this.gravita == 0)
			{
				if (!(this.pallone_z >= -3.22f))
				{
					this.spostamento_z = 7.5f;
					if (!(this.pallone_y >= 35))
					{
						this.spostamento_z = 10;
					}
					if (!(this.pallone_y < 35))
					{
						this.spostamento_z = 0;
					}
					// The phase grows 0.05 per substep, so the rocking repeats every 126 substeps,
					// and z is then held no further back than -3.24.
					this.riduttore += 0.05f;
					this.pallone_z += Mathf.Cos(this.riduttore) * 0.5f;
					if (!(this.pallone_z >= -3.24f))
					{
						this.pallone_z = -3.24f;
					}
				}
			}
			else
			{
				this.spostamento_z = -3.24f;
				if (!(this.pallone_y <= 18) && !(this.pallone_y >= 26))
				{
					if (this.attiva_anim == 55 || this.attiva_anim == 56)
					{
						this.spostamento_z = 0;
					}
				}
				this.zz = this.spostamento_z - this.pallone_z;
				this.pallone_z += this.zz * 0.05f;
				if (!(this.pallone_y <= 18) && !(this.pallone_y >= 26))
				{
					if (this.attiva_anim == 55 || this.attiva_anim == 56)
					{
						// Adds a further 10% of the same gap, 15% in total, so the ball reaches
						// the chest or back in time.
						this.pallone_z += this.zz * 0.1f;
					}
				}
			}
		}
		else
		{
			this.spostamento_z = 8;
			this.zz = this.spostamento_z - this.pallone_z;
			this.pallone_z += this.zz * 0.02f;
		}
	}
	/// <summary>
	/// Band ±1 steering: x eases 2% and z eases 3% per substep toward 7.9.
	/// </summary>
	public virtual void controllo_fascia_1()
	{
		this.xx = this.spostamento_x - this.pallone_x;
		this.pallone_x += this.xx * 0.02f;
		this.spostamento_z = 7.9f;
		this.zz = this.spostamento_z - this.pallone_z;
		this.pallone_z += this.zz * 0.03f;
	}
	/// <summary>
	/// Band ±2 steering. z aims at 7.5, or at 0.77 for a strong shot (3 while that shot is rising
	/// below 21), and at 7.7 for any ball falling below height 21; it eases 5% per substep.
	/// </summary>
	public virtual void controllo_fascia_2()
	{
		this.xx = this.spostamento_x - this.pallone_x;
		this.pallone_x += this.xx * 0.025f;
		this.zz = 7.5f - this.pallone_z;
		if (!(this.potenza_effettiva <= 0.3f))
		{
			this.zz = 0.77f - this.pallone_z;
			if (this.gravita == 0 && !(this.pallone_y >= 21))
			{
				this.zz = 3 - this.pallone_z;
			}
		}
		if (!(this.gravita <= 0) && !(this.pallone_y >= 21))
		{
			this.zz = 7.7f - this.pallone_z;
		}
		this.pallone_z += this.zz * 0.05f;
	}
	/// <summary>
	/// Starts a new rally from a lift. Power is 0.3-0.35 plus aumento_forza, sent to band tipo with
	/// its sideways target. It plays the kick sound and resets the hit counts, recording this lift
	/// as the first hit.
	/// </summary>
	public virtual void cambio_pos(int tipo, float aumento_forza)
	{
		this.davanti = 0;
		this.v_float2 = UnityEngine.Random.Range(0.3f, 0.35f) + aumento_forza;
		if (tipo == -2)
		{
			this.parametri_colpo(-2, this.v_float2, this.attrito, -UnityEngine.Random.Range(4.4f, 4.6f));
		}
		if (tipo == -1)
		{
			this.parametri_colpo(-1, this.v_float2, this.attrito, -UnityEngine.Random.Range(1.9f, 2.1f));
		}
		if (tipo == 0)
		{
			this.parametri_colpo(0, this.v_float2, this.attrito, UnityEngine.Random.Range(-0.2f, 0.2f));
		}
		if (tipo == 1)
		{
			this.parametri_colpo(1, this.v_float2, this.attrito, UnityEngine.Random.Range(1.8f, 2.2f));
		}
		if (tipo == 2)
		{
			this.parametri_colpo(2, this.v_float2, this.attrito, UnityEngine.Random.Range(4.4f, 4.6f));
		}
		this.potenza_effettiva = this.v_float2;
		this.fascia_pallone_old = tipo;
		this.effetti_palla();
		this.riduttore = 0;
		// The reset must come before the lift is recorded, or the lift count would be wiped.
		this.inizializza_statistiche();
		this.numero_colpi[10] = 1;
	}
	/// <summary>
	/// Reshoots the ball after a hit. Power comes from a random range chosen by the new band and
	/// the previous band, scaled by coeff_potenza and raised by the vertical swipe. It then sets
	/// band, sideways target and the davanti flag through parametri_colpo. Shots above 0.35 count
	/// as strong.
	/// </summary>
	public virtual void cambio_pos2(int tipo)
	{
		// The swipe bonus: 90 pixels upward gives +0.15, enough to pass the 0.1 check that turns a
		// repeated centre shot into a strong front shot.
		float a = this.direzione_potenza / 600f;
		// Centre shots go in front (davanti -1) when the ball is above 25 or the power exceeds
		// 0.35. A repeat of the centre band uses softer or harder ranges by height, and heights 17
		// to 25 get 0.3-0.3231.
		if (tipo == 0)
		{
			this.potenza = UnityEngine.Random.Range(0.21f, 0.22f) * this.coeff_potenza + a;
			if (this.pallone_y > 25 || !(this.potenza <= 0.35f))
			{
				this.davanti = -1;
			}
			if (this.fascia_pallone_old == tipo)
			{
				this.potenza = UnityEngine.Random.Range(0.18f, 0.195f) * this.coeff_potenza + a;
				if (!(this.pallone_y <= 25))
				{
					this.davanti = -1;
					this.potenza = UnityEngine.Random.Range(0.22f, 0.24f) * this.coeff_potenza + a;
				}
				if (!(a <= 0.1f) && this.davanti == 0)
				{
					this.potenza = UnityEngine.Random.Range(0.28f, 0.295f) * this.coeff_potenza + a;
					this.davanti = -1;
				}
				if (!(this.pallone_y <= 17) && !(this.pallone_y >= 25))
				{
					this.potenza = UnityEngine.Random.Range(0.3f, 0.3231f) * this.coeff_potenza + a;
				}
			}
		}
		if (tipo == 1 || tipo == -1)
		{
			this.davanti = 0;
			this.potenza = UnityEngine.Random.Range(0.22f, 0.25f) * this.coeff_potenza + a;
			if (this.fascia_pallone_old == tipo)
			{
				this.potenza = UnityEngine.Random.Range(0.16f, 0.18f) * this.coeff_potenza + a;
			}
		}
		// Outer bands get 0.24-0.28, less when coming from the centre or band ±1. A strong shot
		// below height 16 gets an extra 0.13-0.14 so it can clear the shoulder, and a repeat of
		// the same band rolls its own range.
		if (tipo == 2 || tipo == -2)
		{
			this.davanti = 0;
			this.potenza = UnityEngine.Random.Range(0.24f, 0.28f) * this.coeff_potenza + a;
			if (this.fascia_pallone_old == 0)
			{
				this.potenza = UnityEngine.Random.Range(0.15f, 0.18f) * this.coeff_potenza + a;
			}
			if (this.fascia_pallone_old == 1 || this.fascia_pallone_old == -1)
			{
				this.potenza = UnityEngine.Random.Range(0.16f, 0.18f) * this.coeff_potenza + a;
			}
			this.potenza_effettiva = this.potenza;
			if (!(this.potenza_effettiva <= 0.26f) && !(this.pallone_y >= 16))
			{
				this.potenza += UnityEngine.Random.Range(0.13f, 0.14f) * this.coeff_potenza;
			}
			if (this.fascia_pallone_old == tipo)
			{
				this.potenza = UnityEngine.Random.Range(0.2f, 0.216f) * this.coeff_potenza + a;
				this.potenza_effettiva = this.potenza;
				if (!(this.potenza_effettiva <= 0.3f) && !(this.pallone_y >= 16))
				{
					this.potenza += UnityEngine.Random.Range(0.14f, 0.18f) * this.coeff_potenza;
				}
				if (!(this.pallone_y <= 20))
				{
					this.potenza_effettiva = 0.35f;
				}
			}
		}
		if (tipo == -2)
		{
			this.parametri_colpo(-2, this.potenza, this.attrito, -UnityEngine.Random.Range(4.4f, 4.6f));
		}
		if (tipo == -1)
		{
			this.parametri_colpo(-1, this.potenza, this.attrito, -UnityEngine.Random.Range(1.9f, 2.1f));
		}
		if (tipo == 0)
		{
			// The centre target's random spread scales with ball size: ±0.2 for the default ball,
			// about ±0.058 for the smallest.
			this.parametri_colpo(0, this.potenza, this.attrito, UnityEngine.Random.Range((-this.molt_raggio) * 0.2f, this.molt_raggio * 0.2f));
		}
		if (tipo == 1)
		{
			this.parametri_colpo(1, this.potenza, this.attrito, UnityEngine.Random.Range(1.9f, 2.1f));
		}
		if (tipo == 2)
		{
			this.parametri_colpo(2, this.potenza, this.attrito, UnityEngine.Random.Range(4.3f, 4.6f));
		}
		if (!(this.potenza <= 0.35f))
		{
			this.numero_colpi[11] = this.numero_colpi[11] + 1;
		}
		this.fascia_pallone_old = tipo;
		if (this.audio_disattivo == 0)
		{
			this.effetti_palla();
		}
	}
	/// <summary>
	/// Plays the kick sound with volume from the last shot power, capped at 1. Power 0.25 gives
	/// 0.85; with the stored effects offset at 0 that becomes 0.85 × 7.3 / 12, about 0.52.
	/// </summary>
	public virtual void effetti_palla()
	{
		if (this.audio_disattivo == 0)
		{
			this.effetto_3d_audio.Play();
			this.v_float = this.potenza * 1.2f + 0.55f;
			if (!(this.v_float <= 1))
			{
				this.v_float = 1f;
			}
			this.effetto_3d_audio.volume = this.v_float * (7.3f + this.effetti_volume) / 12;
		}
	}
	/// <summary>
	/// Aims the camera pose from ball height: distance 35 + 0.22·y up to 45, and look-at height 14
	/// + 0.15·y up to 20. A ball at 20 gives 39.4 and 17. It then moves this object 15% of the way
	/// there from the main camera each frame; a finished level uses the base pose.
	/// </summary>
	public virtual void func_camera()
	{
		this.v_float = 35 + this.pallone_y * 0.22f;
		if (!(this.v_float <= 45))
		{
			this.v_float = 45;
		}
		if (this.fine_livello == 1)
		{
			this.v_float = 35;
		}
		this.dummy.transform.position = new Vector3(0, 20, this.v_float);
		this.v_float = 14 + this.pallone_y * 0.15f;
		if (!(this.v_float <= 20))
		{
			this.v_float = 20;
		}
		if (this.fine_livello == 1)
		{
			this.v_float = 14;
		}
		this.dummy.transform.LookAt(new Vector3(0, this.v_float, 0));
		this.trasformata_tempo_camera = 0.15f;
		this.transform.position = Vector3.Lerp(Camera.main.transform.position, this.dummy.transform.position, this.trasformata_tempo_camera);
		this.transform.rotation = Quaternion.Slerp(Camera.main.transform.rotation, this.dummy.transform.rotation, this.trasformata_tempo_camera);
	}
	/// <summary>
	/// Turns the eyes toward the ball. Yaw is three times the ball's x, limited to -16..24 for one
	/// eye and -24..16 for the other, and pitch is 15 minus the ball's height, never below -22.
	/// Ball x 2 and height 30 give yaw 6 and pitch -15; a finished level looks straight ahead.
	/// </summary>
	public virtual void Aggiorna_occhi()
	{
		this.v_float2 = this.pallone_x * 3;
		if (!(this.v_float2 <= 24))
		{
			this.v_float2 = 24;
		}
		if (!(this.v_float2 >= -16))
		{
			this.v_float2 = -16;
		}
		this.v_float = (this.pallone_y - 15) * -1;
		if (!(this.v_float >= -22))
		{
			this.v_float = -22;
		}
		if (this.fine_livello == 1)
		{
			this.v_float = 0;
			this.v_float2 = 0;
		}
		this.lista_occhi[0].transform.localEulerAngles = new Vector3(this.v_float, this.v_float2, 0);
		this.v_float2 = this.pallone_x * 3;
		if (!(this.v_float2 <= 16))
		{
			this.v_float2 = 16;
		}
		if (!(this.v_float2 >= -24))
		{
			this.v_float2 = -24;
		}
		if (this.fine_livello == 1)
		{
			this.v_float2 = 0;
		}
		this.lista_occhi[1].transform.localEulerAngles = new Vector3(this.v_float, this.v_float2, 0);
	}
	/// <summary>
	/// Common setter for a new shot. It also clears attiva_alzata, which frees the ball from any
	/// bone, and band 10 draws a fresh random drift.
	/// </summary>
	public virtual void parametri_colpo(int fascia, float potenza2, float molt, float spostax)
	{
		this.potenza_pallone = potenza2;
		this.molt_potenza_pallone = molt;
		this.fascia_pallone = fascia;
		this.attiva_alzata = 0;
		this.spostamento_x = spostax;
		if (fascia == 10)
		{
			this.direzione_errore_x = UnityEngine.Random.Range(-0.2f, 0.25f);
			this.direzione_errore_z = UnityEngine.Random.Range(0.3f, 0.5f);
		}
	}
	/// <summary>
	/// Without a touch device it updates a frames-per-second average and draws a testing toggle; in
	/// testing mode it adds hit counters, debug labels and sliders that change the physics tuning
	/// live.
	/// </summary>
	public virtual void OnGUI()
	{
		if (this.android_attivo == 0 && this.ios_attivo == 0)
		{
			GUI.color = new Color(1, 0, 0);
			this.timeleft -= Time.deltaTime;
			// Sums instantaneous rates over the half-second window; the label divides by the frame
			// count for the average.
			this.accum += Time.timeScale / Time.deltaTime;
			this.frames_fps++;
			if (!(this.timeleft > 0))
			{
				this.timeleft = this.updateInterval;
				this.accum = 0;
				this.frames_fps = 0;
			}
			for (int a = 0; a <= 19; a++)
			{
				if (this.azione_tipo[a] > 0)
				{
					this.v_int = this.azione_tipo[a];
				}
			}
			if (GUI.Button(new Rect(this.risoluzione_x - 80, 10, 70, 30), RuntimeServices.op_Addition("testing ", this.testing)))
			{
				// Testing also moves the location to x 1110, out of the camera's view.
				this.testing = 1 - this.testing;
				this.locazione.transform.position = new Vector3(0, 0, 0);
				if (this.testing == 1)
				{
					this.locazione.transform.position = new Vector3(1110, 0, 0);
				}
			}
		}
		if (this.testing == 1)
		{
			int b = -1;
			this.n = 0;
			while (this.n <= 100)
			{
				if (this.numero_colpi[this.n] > 0)
				{
					b++;
					GUI.Label(new Rect(this.risoluzione_x - 300, b * 20 + 200, 300, 25), RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.nome_colpo[this.n], ": "), this.numero_colpi[this.n]));
				}
				this.n++;
			}
			GUI.Label(new Rect(this.risoluzione_x - 400, 10, 300, 25), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("tot_generici  ", this.tot_generici), " tot_alzate_completato "), this.tot_alzate_completato));
			GUI.Label(new Rect(this.risoluzione_x - 400, 40, 300, 25), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("tot_piede_generico  ", this.tot_piede_generico), " fine  "), this.fine_livello));
			GUI.Label(new Rect(this.risoluzione_x - 400, 70, 300, 25), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("fatto_coscia_destra  ", this.fatto_coscia_destra), " fatto_coscia_sinistra  "), this.fatto_coscia_sinistra));
			GUI.Label(new Rect(0, 10, 300, 25), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("livello  ", this.livello + 1), " training "), this.allenamento), " max_livello_superato "), this.max_livello_superato));
			if (GUI.Button(new Rect(this.risoluzione_x - 80, 50, 70, 30), RuntimeServices.op_Addition("Palla ", this.che_palla)))
			{
				this.che_palla++;
				if (this.che_palla > 2)
				{
					this.che_palla = 0;
				}
			}
			if (GUI.Button(new Rect(this.risoluzione_x - 80, 100, 70, 30), "menu "))
			{
				this.attiva_menu = 1;
			}
			if (GUI.Button(new Rect(this.risoluzione_x - 80, 150, 70, 30), "quality antialias "))
			{
				QualitySettings.antiAliasing = 2;
			}
			// The sliders write straight into the tuning fields, so changes take effect on the
			// next substep.
			this.coeff_potenza = GUI.HorizontalSlider(new Rect(10, 10, 400, 25), this.coeff_potenza, 0.5f, 2f);
			this.attrito = GUI.HorizontalSlider(new Rect(10, 60, 400, 25), this.attrito, 0.9f, 0.999f);
			this.max_gravita = GUI.HorizontalSlider(new Rect(10, 110, 400, 25), this.max_gravita, 0.12f, 0.4f);
			this.molt_raggio = GUI.HorizontalSlider(new Rect(10, 160, 400, 25), this.molt_raggio, 0.2f, 1f);
			this.partenza_fascia = (int) GUI.HorizontalSlider(new Rect(10, 210, 400, 25), this.partenza_fascia, -2, 2);
			GUI.Label(new Rect(10, 20, 400, 25), RuntimeServices.op_Addition(" coeff_potenza", this.coeff_potenza));
			GUI.Label(new Rect(10, 70, 400, 25), RuntimeServices.op_Addition(" attrito", this.attrito));
			GUI.Label(new Rect(10, 120, 400, 25), RuntimeServices.op_Addition(" max_gravita", this.max_gravita));
			GUI.Label(new Rect(10, 170, 400, 25), RuntimeServices.op_Addition(" molt_raggio", this.molt_raggio));
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(string.Empty, new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(" fps ", this.accum / this.frames_fps), "  pallone_y  "), this.pallone_y), " molt_potenza_pallone  "), this.molt_potenza_pallone), "  che_personaggio  "), this.che_personaggio), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("  toc: ", this.toccato), " attiva anim  "), this.attiva_anim), "  attiva_alzata  "), this.attiva_alzata), "   premuto_speciale  "), this.premuto_speciale), " livello  "), this.livello), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition("      potenza_pallone ", this.potenza_pallone), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("      direzione   ", this.direzione), " fascia  "), this.fascia_pallone), "  frames_animazione  "), this.frames_animazione), "  tempo statico "), this.tempo_statico), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.cross_fade, "    cross_fade   "), this.velo_anim), " davanti  "), this.davanti), " potenza_effettiva  "), this.potenza_effettiva), " "), this.touch_x[0]), " nome an8im  "), this.nome_anim), "    "), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.n, "  azione_tot_palleggi  "), this.azione_tot_palleggi), " azione_tot_punti "), this.azione_tot_punti), " azione_tot_speciali "), this.azione_tot_speciali), " azione_tot_stop "), this.azione_tot_stop), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.n, "  tot_destro  "), this.tot_destro), " tot_sinistro "), this.tot_sinistro), " tot_coscia "), this.tot_coscia), " tot_spalla "), this.tot_spalla), " tot_tacco "), this.tot_tacco), " tot_stop "), this.tot_stop), " tot_speciali "), this.tot_speciali), " tot_testa "), this.tot_testa), new GUILayoutOption[0]);
			GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("  tot_punti  ", this.tot_punti), " tot_palleggi "), this.tot_palleggi), new GUILayoutOption[0]);
			this.n = 0;
			while (this.n <= 10)
			{
				GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.n, " azione_tipo  "), this.azione_tipo[this.n]), "  n: "), this.azione_tipo_numero[this.n]), new GUILayoutOption[0]);
				this.n++;
			}
			if (this.toccato > -1)
			{
			}
		}
	}
	/// <summary>
	/// Starts a panel clip unless the same clip id is already set. The start and finish frames are
	/// clamped to the frames the panel has, and the cursor rewinds to start.
	/// </summary>
	public virtual void play_anim(int num, int tipo, int number, int start_layers, int finish_layers, int start, int finish, float anim_speed)
	{
		if (this.anim_numero[num] != number)
		{
			this.anim_numero[num] = number;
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
	public virtual void read_data_pre_anim(int num, string path2)
	{
		this.asset = (TextAsset) Resources.Load(path2, typeof(TextAsset));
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
		this.dimensione_array_anim += (this.numero_objects[num] + 1) * this.max_vertex * (this.max_frames_import[num] + 1) + (this.numero_objects[num] + 1) * this.max_vertex;
		this.sr.Close();
	}
	/// <summary>
	/// Fills a panel's block in vertex. After the header, each frame lists every quad as 17
	/// numbered lines followed by one line that is skipped, in the order given at vertex.
	/// read_data_pre_anim must have run first so the offset exists.
	/// </summary>
	public virtual void read_anim(int num, string path2)
	{
		this.asset = (TextAsset) Resources.Load(path2, typeof(TextAsset));
		this.divisore = 100000;
		this.sr = new StreamReader(new MemoryStream(this.asset.bytes));
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.level_s = this.sr.ReadLine();
		this.max_frames_import[num] = UnityBuiltins.parseInt(this.level_s);
		this.level_s = this.sr.ReadLine();
		this.numero_objects[num] = UnityBuiltins.parseInt(this.level_s);
		this.level_s = this.sr.ReadLine();
		this.divisore = 100000;
		this.ff = 0;
		while (this.ff <= this.max_frames_import[num])
		{
			this.n = 0;
			while (this.n <= this.numero_objects[num])
			{
				// Quad 5 of frame 0 in a 100-quad panel starts 90 floats into the block, and each
				// frame adds 1800.
				this.v_int = this.max_vertex * this.n + this.max_vertex * (this.numero_objects[num] + 1) * this.ff + this.partenza_array_anim[num];
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 0] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 1] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 2] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 3] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				// The y values are divided by the negated scale, flipping the file's downward y
				// into upward mesh y.
				this.vertex[this.v_int + 4] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 5] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 6] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 7] = UnityBuiltins.parseFloat(this.level_s) / -this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 8] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 9] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 10] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 11] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 12] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 13] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 14] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				this.vertex[this.v_int + 15] = UnityBuiltins.parseFloat(this.level_s) / this.divisore;
				this.level_s = this.sr.ReadLine();
				// The page number is stored as read, without scaling.
				this.vertex[this.v_int + 16] = UnityBuiltins.parseFloat(this.level_s);
				this.level_s = this.sr.ReadLine();
				this.n++;
			}
			this.ff++;
		}
		this.level_s = this.sr.ReadLine();
		this.sr.Close();
	}
	/// <summary>
	/// Builds a panel's quad mesh from the frame held in the frames field: four corners per quad
	/// and two triangles (0,1,2) and (1,3,2) in the same winding for every quad. play_object later
	/// updates only positions, UVs and colours, so the mesh layout built here has to stay.
	/// </summary>
	public virtual void create_static_object(int num)
	{
		MeshFilter meshFilter = (MeshFilter) this.object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh = meshFilter.mesh;
		this.max_vert = (this.numero_objects[num] + 1) * 4;
		mesh.Clear();
		Vector3[] vertici = new Vector3[this.max_vert];
		Vector2[] uv_val = new Vector2[this.max_vert];
		int[] triangoli = new int[this.max_vert * 3];
		this.numero = 0;
		for (int i = 0; i <= this.numero_objects[num]; i++)
		{
			this.v_int = i * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
			vertici[0 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int], this.posy + this.vertex[this.v_int + 4], 0);
			vertici[1 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int + 1], this.posy + this.vertex[this.v_int + 5], 0);
			vertici[2 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int + 2], this.posy + this.vertex[this.v_int + 6], 0);
			vertici[3 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int + 3], this.posy + this.vertex[this.v_int + 7], 0);
			this.rif_u0 = this.vertex[this.v_int + 12];
			this.rif_u1 = this.vertex[this.v_int + 13];
			this.rif_v0 = this.vertex[this.v_int + 14];
			this.rif_v1 = this.vertex[this.v_int + 15];
			uv_val[0 + this.numero * 4] = new Vector2(this.rif_u0, this.rif_v0);
			uv_val[1 + this.numero * 4] = new Vector2(this.rif_u1, this.rif_v0);
			uv_val[2 + this.numero * 4] = new Vector2(this.rif_u0, this.rif_v1);
			uv_val[3 + this.numero * 4] = new Vector2(this.rif_u1, this.rif_v1);
			triangoli[0 + this.numero * 6] = 0 + this.numero * 4;
			triangoli[1 + this.numero * 6] = 1 + this.numero * 4;
			triangoli[2 + this.numero * 6] = 2 + this.numero * 4;
			triangoli[3 + this.numero * 6] = 1 + this.numero * 4;
			triangoli[4 + this.numero * 6] = 3 + this.numero * 4;
			triangoli[5 + this.numero * 6] = 2 + this.numero * 4;
			this.numero++;
		}
		mesh.vertices = vertici;
		mesh.uv = uv_val;
		mesh.triangles = triangoli;
		mesh.RecalculateNormals();
	}
	/// <summary>
	/// Advances a panel's clip and rewrites its quads for the current frame and UI state. Quads are
	/// hidden by moving them far along x or y, HUD digits and counters borrow the UVs of glyph
	/// quads, and the power bar shrinks with potenza_visiva. Button rectangles are recorded through
	/// verifica_click.
	/// </summary>
	public virtual void play_object(int num)
	{
		MeshFilter meshFilter = (MeshFilter) this.object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh = meshFilter.mesh;
		Vector3[] vertici = mesh.vertices;
		Vector3[] vertici2 = new Vector3[vertici.Length];
		Vector2[] uv_val = new Vector2[vertici.Length];
		Color[] colori_val = new Color[vertici.Length];
		this.frames_anim[num] = this.frames_anim[num] + this.anim_mode_velocity[num];
		// Past the last frame a looping clip returns to its start and any other clip holds the
		// last frame.
		if (!(this.frames_anim[num] <= this.anim_mode_finish[num]))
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
		this.frames = (int) this.frames_anim[num];
		this.numero = 0;
		this.posz = 0;
		// Pixels per mesh unit for button rectangles: a 1024-pixel-tall screen gives 10, a
		// 2048-pixel one 20.
		this.v_float = this.risoluzione_y / 1024 * 10f;
		// Splits counters into digits: 137 gives 1, 3 and 7. Values of 1000 or more give a
		// hundreds value past 9, which picks a quad beyond the digit glyphs.
		this.valore_num[0] = this.tot_palleggi / 100;
		this.valore_num[1] = this.tot_palleggi / 10 - this.valore_num[0] * 10;
		this.valore_num[2] = this.tot_palleggi - this.valore_num[0] * 100 - this.valore_num[1] * 10;
		this.valore_num[3] = this.tot_punti / 100;
		this.valore_num[4] = this.tot_punti / 10 - this.valore_num[3] * 10;
		this.valore_num[5] = this.tot_punti - this.valore_num[3] * 100 - this.valore_num[4] * 10;
		this.valore_num[6] = this.azione_tot_palleggi / 100;
		this.valore_num[7] = this.azione_tot_palleggi / 10 - this.valore_num[6] * 10;
		this.valore_num[8] = this.azione_tot_palleggi - this.valore_num[6] * 100 - this.valore_num[7] * 10;
		this.valore_num[9] = this.azione_tot_punti / 100;
		this.valore_num[10] = this.azione_tot_punti / 10 - this.valore_num[9] * 10;
		this.valore_num[11] = this.azione_tot_punti - this.valore_num[9] * 100 - this.valore_num[10] * 10;
		this.potenza_visiva = this.potenza;
		if (!(this.potenza_visiva >= 0))
		{
			this.potenza_visiva = 0;
		}
		if (!(this.potenza_visiva <= 1))
		{
			this.potenza_visiva = 1;
		}
		for (int i = 0; i <= this.numero_objects[num]; i++)
		{
			this.v_int = i * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
			float pagina_oggetto = this.vertex[this.v_int + 16];
			this.posx = 0;
			this.posy = 0;
			// Help quads are placed by page: the page number times 400 units, minus the scroll
			// divided by molt_scala. A page-1 quad with the scroll at 45.6 lands at 0, the centre.
			// Outside help mode they go off screen.
			if (num == 5)
			{
				this.posx = -this.che_pagina_x * 1f / this.molt_scala;
				this.posx += pagina_oggetto * this.pos_pagina;
				if (this.entrato_tutorial != 10)
				{
					this.posx = 2000;
				}
			}
			// Tutorial quads use the same paging; the panels of the other level bands are pushed
			// 500 up, training pushes everything 500 aside, and level 30 or above or help mode
			// hides them all.
			if (num >= 2 && num <= 4)
			{
				this.posx = -this.che_pagina_x * 1f / this.molt_scala;
				this.posx += pagina_oggetto * this.pos_pagina;
				if (this.allenamento == 1)
				{
					this.posx += 500;
				}
				if (this.livello < 10)
				{
					if (num == 3 || num == 4)
					{
						this.posy = 500;
					}
				}
				if (this.livello >= 10 && this.livello < 20)
				{
					if (num == 2 || num == 4)
					{
						this.posy = 500;
					}
				}
				if (this.livello >= 20 && this.livello < 30)
				{
					if (num == 2 || num == 3)
					{
						this.posy = 500;
					}
				}
				if (this.livello >= 30 || this.entrato_tutorial == 10)
				{
					this.posx = 1500;
				}
			}
			// Gameplay shows the HUD and hides the end menu; the menu swaps them.
			if (num == 0 && this.attiva_menu == 0)
			{
				this.posx += 500;
			}
			if (num == 1 && this.attiva_menu == 1)
			{
				this.posx += 500;
			}
			if (num == 0 && this.attiva_menu == 1)
			{
				// In training, or while the level is not finished, quads 1-6 of the end menu are
				// nudged, with 3 and 6 pushed fully off screen.
				if (this.allenamento == 1 || this.fine_livello == 0)
				{
					if (i == 1 || i == 4)
					{
						this.posx += 3;
					}
					if (i == 2 || i == 5)
					{
						this.posx += 8;
					}
					if (i == 3 || i == 6)
					{
						this.posx += 300;
					}
				}
			}
			this.v_float4 = this.posy + this.vertex[this.v_int + 4];
			this.v_float5 = this.posy + this.vertex[this.v_int + 5];
			this.v_float6 = this.posy + this.vertex[this.v_int + 6];
			this.v_float7 = this.posy + this.vertex[this.v_int + 7];
			// The HUD's target digits, specials counter and strong-shot counter hide when their
			// target is 0; quad 70 is always hidden.
			if (num == 1)
			{
				if (this.azione_tot_palleggi == 0 && i >= 64 && i <= 66)
				{
					this.posx += 500;
				}
				if (this.azione_tot_punti == 0 && i >= 67 && i <= 69)
				{
					this.posx += 500;
				}
				if (this.azione_tot_speciali == 0 && i == 81)
				{
					this.posx += 500;
				}
				if (this.quante_forti == 0 && i == 79)
				{
					this.posx += 500;
				}
				if (i == 70)
				{
					this.posx += 500;
				}
				if (i == 62)
				{
					// Power bar: the top edge slides from the bottom edge toward its full height
					// in proportion to power. With a bottom at 0, a top at 4 and power 0.5, the
					// top is drawn at 2.
					this.v_float4 = this.posy + this.vertex[this.v_int + 6] + (this.vertex[this.v_int + 4] - this.vertex[this.v_int + 6]) * this.potenza_visiva;
					this.v_float5 = this.posy + this.vertex[this.v_int + 7] + (this.vertex[this.v_int + 5] - this.vertex[this.v_int + 7]) * this.potenza_visiva;
				}
				// Left-page HUD quads move by spostamento_sx and the others by spostamento_dx,
				// following the screen ratio.
				if (pagina_oggetto == 0)
				{
					this.posx += this.spostamento_sx;
				}
				if (!(pagina_oggetto < 1))
				{
					this.posx += this.spostamento_dx;
				}
			}
			if (this.entrato_tutorial > 0 && num <= 1)
			{
				this.posx += 500;
			}
			this.v_int4 = this.numero * 4;
			this.alpha = this.vertex[this.v_int + 8];
			this.c_red = this.vertex[this.v_int + 9];
			this.c_green = this.vertex[this.v_int + 10];
			this.c_blu = this.vertex[this.v_int + 11];
			// Must run after posx and posy are final and before the corners are built, because it
			// measures the rectangle and sets the pressed offsets used just below.
			this.verifica_click(i, num);
			vertici2[0 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int] + this.posz, v_float4 + this.posz2, 0);
			vertici2[1 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int + 1] - this.posz, v_float5 + this.posz2, 0);
			vertici2[2 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int + 2] + this.posz, v_float6 - this.posz2, 0);
			vertici2[3 + this.numero * 4] = new Vector3(this.posx + this.vertex[this.v_int + 3] - this.posz, v_float7 - this.posz2, 0);
			// Left-page HUD items are dimmed to 35% unless an objective below lights them up.
			if (num == 1)
			{
				if (pagina_oggetto == 0 && i != 5)
				{
					this.alpha = 0.35f;
				}
			}
			if (num == 1)
			{
				if (this.azione_tot_palleggi > 0)
				{
					if (i == 40)
					{
						this.alpha = 1;
					}
					if (i >= 64 && i <= 66)
					{
						this.alpha = 1;
					}
					if (this.tot_palleggi >= this.azione_tot_palleggi && i == 40)
					{
						// Once the hit target is reached, quad 40 borrows the UVs of quad 43,
						// showing a different image.
						this.v_int = 43 * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
					}
				}
				if (this.azione_tot_punti > 0)
				{
					if (i == 41)
					{
						this.alpha = 1;
					}
					if (i >= 67 && i <= 69)
					{
						this.alpha = 1;
					}
				}
				if (this.azione_tot_speciali > 0)
				{
					if (i == 13 || i == 81)
					{
						this.alpha = 1;
					}
					if (i == 81)
					{
						// Glyph quads start at index 64 for digit 0, so a count of 3 borrows the
						// UVs of quad 67.
						this.v_int = (64 + this.azione_tot_speciali) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
					}
				}
				if (this.quante_forti > 0)
				{
					if (i == 21 || i == 79)
					{
						this.alpha = 1;
					}
					if (i == 79)
					{
						this.v_int = (64 + this.quante_forti) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
					}
					if (this.tot_num_forti > 0 && i == 21)
					{
						this.v_int = 53 * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
					}
				}
				if (this.quante_coscia_generico > 0)
				{
					if (i == 6 || i == 72)
					{
						this.alpha = 1;
					}
					if (i == 72)
					{
						this.v_int = (64 + this.quante_coscia_generico) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
					}
				}
				if (this.quante_alzate > 0)
				{
					if (i == 5)
					{
						this.alpha = 1;
					}
				}
				if (i == 86)
				{
					this.v_int = (64 + this.valore_num[3]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 87)
				{
					this.v_int = (64 + this.valore_num[4]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 88)
				{
					this.v_int = (64 + this.valore_num[5]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 89)
				{
					this.v_int = (64 + this.valore_num[0]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 90)
				{
					this.v_int = (64 + this.valore_num[1]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 91)
				{
					this.v_int = (64 + this.valore_num[2]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 64)
				{
					this.v_int = (64 + this.valore_num[6]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 65)
				{
					this.v_int = (64 + this.valore_num[7]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 66)
				{
					this.v_int = (64 + this.valore_num[8]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 67)
				{
					this.v_int = (64 + this.valore_num[9]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 68)
				{
					this.v_int = (64 + this.valore_num[10]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
				if (i == 69)
				{
					this.v_int = (64 + this.valore_num[11]) * this.max_vertex + (this.numero_objects[num] + 1) * this.frames * this.max_vertex + this.partenza_array_anim[num];
				}
			}
			// UVs come from v_int, which may now point at a glyph quad, while the positions above
			// came from the quad's own record.
			this.rif_u0 = this.vertex[this.v_int + 12];
			this.rif_u1 = this.vertex[this.v_int + 13];
			this.rif_v0 = this.vertex[this.v_int + 14];
			this.rif_v1 = this.vertex[this.v_int + 15];
			if (num == 1)
			{
				if (i == 62)
				{
					// Crops the bar's texture in step with its height so the image is cut off
					// rather than squeezed.
					this.rif_v0 = this.vertex[this.v_int + 15] + (this.vertex[this.v_int + 14] - this.vertex[this.v_int + 15]) * this.potenza_visiva;
				}
			}
			if (num == 0 && i == 0)
			{
				this.alpha = 0.7f;
			}
			colori_val[this.v_int4] = new Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			colori_val[1 + this.v_int4] = new Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			colori_val[2 + this.v_int4] = new Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			colori_val[3 + this.v_int4] = new Color(this.c_red, this.c_green, this.c_blu, this.alpha);
			uv_val[0 + this.v_int4] = new Vector2(this.rif_u0, this.rif_v0);
			uv_val[1 + this.v_int4] = new Vector2(this.rif_u1, this.rif_v0);
			uv_val[2 + this.v_int4] = new Vector2(this.rif_u0, this.rif_v1);
			uv_val[3 + this.v_int4] = new Vector2(this.rif_u1, this.rif_v1);
			this.numero++;
		}
		mesh.vertices = vertici2;
		mesh.uv = uv_val;
		mesh.colors = colori_val;
	}
	/// <summary>
	/// Records the screen rectangle of quad n when it is a live button of the panel now on screen.
	/// The x edges come from corners 0 and 1 and the y edges from corners 0 and 2. A touch inside
	/// shifts the corners by half a unit and lowers green and blue to 0.5 to show the press.
	/// </summary>
	public virtual void verifica_click(int n, int num)
	{
		this.posz = 0;
		this.posz2 = 0;
		if (this.pulsante_click[n] == 1)
		{
			// Each panel's buttons are measured only in the UI mode that shows that panel, so
			// hidden panels cannot leave stale rectangles.
			if (num == 1 && this.attiva_menu == 0 && this.entrato_tutorial == 0 || (num == 0 && this.attiva_menu == 1 && this.entrato_tutorial == 0 || (num == 2 && this.entrato_tutorial == 1 && this.livello < 10 || (num == 3 && this.entrato_tutorial == 1 && this.livello >= 10 && this.livello < 20 || (num == 4 && this.entrato_tutorial == 1 && this.livello >= 20 || num == 5 && this.entrato_tutorial == 10)))))
			{
				// Quad coordinates are centred on the screen: with a 768-pixel width and 10 pixels
				// per unit, a corner at x -5 lands at 334.
				this.pos_x_click[n * 2] = this.risoluzione_x * 0.5f + (this.posx + this.vertex[this.v_int]) * this.v_float;
				this.pos_y_click[n * 2] = this.risoluzione_y * 0.5f + (this.posy + this.vertex[this.v_int + 4]) * this.v_float;
				this.pos_x_click[n * 2 + 1] = this.risoluzione_x * 0.5f + (this.posx + this.vertex[this.v_int + 1]) * this.v_float;
				this.pos_y_click[n * 2 + 1] = this.risoluzione_y * 0.5f + (this.posy + this.vertex[this.v_int + 6]) * this.v_float;
				this.xx = (this.pos_x_click[n * 2] + this.pos_x_click[n * 2 + 1]) * 0.5f;
				this.yy = (this.pos_y_click[n * 2] + this.pos_y_click[n * 2 + 1]) * 0.5f;
				if (!(Mathf.Abs(this.touch_x[0] - this.xx) >= Mathf.Abs(this.pos_x_click[n * 2] - this.pos_x_click[n * 2 + 1]) * 0.5f) && !(Mathf.Abs(this.touch_y[0] - this.yy) >= Mathf.Abs(this.pos_y_click[n * 2] - this.pos_y_click[n * 2 + 1]) * 0.5f))
				{
					this.posz = -0.5f;
					this.posz2 = 0.5f;
					this.c_green = 0.5f;
					this.c_blu = 0.5f;
				}
			}
		}
	}
	/// <summary>
	/// Switches the character and its shadow to the clip for animation id num, unless that id is
	/// already active. The id also sets cross-fade, speed, tempo_statico, the expected band and
	/// whether the animation holds the ball. Hit ids relate to each other: 20-22 and 30-32 feet,
	/// 23/33 thighs, 24/34 shoulders, 26/36 and 27/37 heels, 40-45 specials, 50 head, 55/56 chest
	/// and back, 60-66 and 82/83 stops, 100-112 menu moods.
	/// </summary>
	public virtual void animazione_personaggio(int num)
	{
		if (this.attiva_anim != num)
		{
			this.attiva_anim = num;
			this.attiva_alzata = 0;
			this.tempo_statico = 1.3f;
			this.prima_alzata = 0;
			// The default clip is idle0 or idle1 at random, with a 0.2-0.24 s cross-fade and slow
			// speed, used for any id not matched below.
			this.v_int = (int) UnityEngine.Random.Range(0, 1.99f);
			this.nome_anim = RuntimeServices.op_Addition("idle", this.v_int);
			this.cross_fade = UnityEngine.Random.Range(0.2f, 0.24f);
			this.velo_anim = 0.12f;
			if (this.rallentamento_cross_fade_idle == 1)
			{
				this.cross_fade = UnityEngine.Random.Range(0.32f, 0.34f);
			}
			this.rallentamento_cross_fade_idle = 0;
			// Lift ids 1-11 hold the ball (attiva_alzata) until gestione_alzata releases it at the
			// clip's set point.
			if (num == 1)
			{
				this.nome_anim = "alzata1";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.6f;
				this.attiva_alzata = 1;
				this.prima_alzata = 1;
			}
			if (num == 2)
			{
				this.nome_anim = "alzata2";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.7f;
				this.attiva_alzata = 2;
				this.prima_alzata = 1;
			}
			if (num == 3)
			{
				this.nome_anim = "alzata3";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.8f;
				this.attiva_alzata = 3;
				this.prima_alzata = 1;
			}
			if (num == 4)
			{
				this.nome_anim = "alzata4";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.6f;
				this.attiva_alzata = 4;
				this.prima_alzata = 1;
			}
			if (num == 5)
			{
				this.nome_anim = "alzata5";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.8f;
				this.attiva_alzata = 5;
				this.prima_alzata = 1;
			}
			if (num == 6)
			{
				this.nome_anim = "alzata6";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.8f;
				this.attiva_alzata = 6;
				this.prima_alzata = 1;
			}
			if (num == 7)
			{
				this.nome_anim = "alzata7";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.8f;
				this.attiva_alzata = 7;
				this.prima_alzata = 1;
			}
			if (num == 8)
			{
				this.nome_anim = "alzata8";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.8f;
				this.attiva_alzata = 8;
				this.prima_alzata = 1;
			}
			if (num == 9)
			{
				this.nome_anim = "alzata9";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.attiva_alzata = 9;
				this.prima_alzata = 1;
			}
			if (num == 10)
			{
				this.nome_anim = "alzata10";
				this.cross_fade = 0;
				this.velo_anim = 1f;
				this.attiva_alzata = 10;
				this.prima_alzata = 1;
			}
			if (num == 11)
			{
				this.nome_anim = "alzata11";
				this.cross_fade = 0;
				this.velo_anim = 1f;
				this.attiva_alzata = 11;
				this.prima_alzata = 1;
			}
			if (num == 60)
			{
				this.nome_anim = "stop_piededx0";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 60;
				this.prima_alzata = 1;
				this.nome_colpo[60] = "Stop Piede dx centrale";
			}
			if (num == 61)
			{
				this.nome_anim = "stop_piedesn0";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 61;
				this.prima_alzata = 1;
				this.nome_colpo[61] = "Stop Piede sn centrale";
			}
			if (num == 63)
			{
				this.nome_anim = "stop_piededx1";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 63;
				this.prima_alzata = 1;
				this.nome_colpo[63] = "Stop Piede dx 1";
			}
			if (num == 64)
			{
				this.nome_anim = "stop_piedesn1";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 64;
				this.prima_alzata = 1;
				this.nome_colpo[64] = "Stop Piede sn 1";
			}
			if (num == 65)
			{
				this.nome_anim = "stop_piededx2";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 65;
				this.prima_alzata = 1;
				this.nome_colpo[65] = "Stop Piede dx 2";
			}
			if (num == 66)
			{
				this.nome_anim = "stop_piedesn2";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 66;
				this.prima_alzata = 1;
				this.nome_colpo[66] = "Stop Piede sn 2";
			}
			if (num == 62)
			{
				this.nome_anim = "stop_testa";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.02f;
				this.attiva_alzata = 62;
				this.prima_alzata = 1;
				this.nome_colpo[62] = "Stop Testa";
			}
			if (num == 70)
			{
				this.nome_anim = "colpo_speciale1dx";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.9f;
				this.attiva_alzata = 70;
				this.prima_alzata = 1;
				this.nome_colpo[num] = "Speciale 1 dx";
			}
			if (num == 71)
			{
				this.nome_anim = "colpo_speciale1sn";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.9f;
				this.attiva_alzata = 71;
				this.prima_alzata = 1;
				this.nome_colpo[num] = "Speciale 1 sx";
			}
			if (num == 40)
			{
				this.nome_anim = "colpo_speciale2dx";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.9f;
				// tempo_statico is 20 × 0.25 = 5 normalized lengths, so the clip normally ends
				// through the band check rather than this limit.
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 2;
				this.nome_colpo[num] = "Speciale 2 dx";
			}
			if (num == 41)
			{
				this.nome_anim = "colpo_speciale2sn";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.9f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = -2;
				this.nome_colpo[num] = "Speciale 2 sn";
			}
			if (num == 82)
			{
				this.nome_anim = "stop_petto2";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 82;
				this.prima_alzata = 1;
				this.nome_colpo[num] = "Stop petto";
			}
			if (num == 83)
			{
				this.nome_anim = "stop_schiena2";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.05f;
				this.attiva_alzata = 83;
				this.prima_alzata = 1;
				this.nome_colpo[num] = "Stop collo";
			}
			if (num == 42)
			{
				this.nome_anim = "colpo_speciale3sn";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.95f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 1;
				this.nome_colpo[num] = "Speciale 3 sn";
			}
			if (num == 43)
			{
				this.nome_anim = "colpo_speciale4sn";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.95f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 2;
				this.nome_colpo[num] = "Speciale 4 sn";
			}
			if (num == 44)
			{
				this.nome_anim = "colpo_speciale3dx";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.95f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = -1;
				this.nome_colpo[num] = "Speciale 3 dx";
			}
			if (num == 45)
			{
				this.nome_anim = "colpo_speciale4dx";
				this.cross_fade = 0.1f;
				this.velo_anim = 0.95f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = -2;
				this.nome_colpo[num] = "Speciale 4 dx";
			}
			if (num == 55)
			{
				this.nome_anim = "stop_petto";
				this.cross_fade = 0.2f;
				this.velo_anim = 1.5f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 0;
				this.nome_colpo[num] = "Colpo petto";
			}
			if (num == 56)
			{
				this.nome_anim = "stop_schiena";
				this.cross_fade = 0.2f;
				this.velo_anim = 1.5f;
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 0;
				this.nome_colpo[num] = "Colpo schiena";
			}
			// Foot kicks adapt to ball height above the foot: cross-fade height²/3000 and speed
			// 1.25 - height/12, never below 0.6. A height of 6 gives 0.012 s and 0.75.
			if (num == 20 || num == 21 || num == 22)
			{
				this.yy = this.pallone_y - this.sfere_collisione[0].transform.position.y;
				this.nome_anim = RuntimeServices.op_Addition("colpo_piededx", num - 20);
				this.nome_colpo[num] = RuntimeServices.op_Addition("Colpo Piede dx ", num - 20);
				this.cross_fade = this.yy * this.yy / 3000f;
				this.velo_anim = 1.25f - this.yy / 12f;
				if (!(this.velo_anim >= 0.6f))
				{
					this.velo_anim = 0.6f;
				}
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = num - 20;
			}
			if (num == 30 || num == 31 || num == 32)
			{
				this.yy = this.pallone_y - this.sfere_collisione[10].transform.position.y;
				this.nome_anim = RuntimeServices.op_Addition("colpo_piedesn", num - 30);
				this.nome_colpo[num] = RuntimeServices.op_Addition("Colpo Piede sn ", num - 30);
				this.cross_fade = this.yy * this.yy / 3000f;
				this.velo_anim = 1.25f - this.yy / 12f;
				if (!(this.velo_anim >= 0.6f))
				{
					this.velo_anim = 0.6f;
				}
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = -(num - 30);
			}
			// Thigh hits do the same with a cap of 0.25 s on the cross-fade and a 0.45 floor on
			// speed.
			if (num == 23 || num == 33)
			{
				this.associazione_anim_fase[num] = 1;
				this.yy = this.pallone_y - this.sfere_collisione[2].transform.position.y;
				this.nome_anim = "colpo_cosciadx";
				this.nome_colpo[23] = "Colpo Coscia dx ";
				if (num == 33)
				{
					this.yy = this.pallone_y - this.sfere_collisione[12].transform.position.y;
					this.nome_anim = "colpo_cosciasn";
					this.nome_colpo[33] = "Colpo Coscia sn ";
					this.associazione_anim_fase[num] = -1;
				}
				this.cross_fade = this.yy * this.yy / 3000f;
				if (!(this.cross_fade <= 0.25f))
				{
					this.cross_fade = 0.25f;
				}
				this.velo_anim = 1.1f - this.yy / 12f;
				if (!(this.velo_anim >= 0.45f))
				{
					this.velo_anim = 0.45f;
				}
				this.tempo_statico = 20 * this.mol_tempo_statico + this.testing * 100;
			}
			if (num == 24)
			{
				this.nome_anim = "colpo_spalladx";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 2;
				this.nome_colpo[num] = "Colpo Spalla dx ";
			}
			if (num == 34)
			{
				this.nome_anim = "colpo_spallasn";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = -2;
				this.nome_colpo[num] = "Colpo Spalla sn ";
			}
			if (num == 26)
			{
				this.nome_anim = "tacco_piededx0";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 0;
				this.nome_colpo[num] = "Tacco dx dietro";
			}
			if (num == 36)
			{
				this.nome_anim = "tacco_piedesn0";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 0;
				this.nome_colpo[num] = "Tacco sn dietro";
			}
			if (num == 27)
			{
				this.nome_anim = "tacco_piededx";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = -2;
				this.nome_colpo[num] = "Tacco dx";
			}
			if (num == 37)
			{
				this.nome_anim = "tacco_piedesn";
				this.cross_fade = 0.3f;
				this.velo_anim = 1f;
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.associazione_anim_fase[num] = 2;
				this.nome_colpo[num] = "Tacco sn";
			}
			if (num == 50)
			{
				this.yy = this.pallone_y - this.sfere_collisione[2].transform.position.y;
				this.nome_anim = "colpo_testa";
				this.cross_fade = this.yy * this.yy / 8000f;
				this.velo_anim = 1.5f - this.yy / 25f;
				if (!(this.velo_anim >= 0.8f))
				{
					this.velo_anim = 0.8f;
				}
				this.tempo_statico = 12 * this.mol_tempo_statico + this.testing * 100;
				this.nome_colpo[num] = "Colpo di testa";
			}
			if (num == 100)
			{
				this.nome_anim = "scelta";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.6f;
			}
			if (num == 101)
			{
				this.nome_anim = "scelta_iniziale";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.6f;
			}
			if (num == 110)
			{
				this.nome_anim = "triste";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.3f;
			}
			if (num == 111)
			{
				this.nome_anim = "felice";
				this.cross_fade = 0.3f;
				this.velo_anim = 0.3f;
			}
			// Both copies get the same clip and timing so the shadow matches the visible character
			// frame for frame.
			this.personaggio.animation.CrossFade(this.nome_anim, this.cross_fade);
			this.personaggio_ombra.animation.CrossFade(this.nome_anim, this.cross_fade);
			if (num == 100)
			{
				this.personaggio.animation.wrapMode = WrapMode.PingPong;
			}
			// 112 falls in this range too, but the branch below then sets it to loop.
			if (num == 101 || num >= 110)
			{
				this.personaggio.animation.wrapMode = WrapMode.ClampForever;
				this.personaggio_ombra.animation.wrapMode = WrapMode.ClampForever;
			}
			if (num >= 0 && num <= 60)
			{
				this.personaggio.animation.wrapMode = WrapMode.ClampForever;
				this.personaggio_ombra.animation.wrapMode = WrapMode.ClampForever;
			}
			if (num == 112)
			{
				this.personaggio.animation.wrapMode = WrapMode.Loop;
				this.personaggio_ombra.animation.wrapMode = WrapMode.Loop;
			}
			// The speed is set on the clip by name, which works because CrossFade has just made it
			// the current clip.
			this.personaggio.animation[this.nome_anim].speed = this.velo_anim;
			this.personaggio_ombra.animation[this.nome_anim].speed = this.velo_anim;
			// Returning to idle cancels any pending special request.
			if (num == 0)
			{
				this.premuto_speciale = 0;
			}
		}
	}
	/// <summary>
	/// Builds a second copy of the character at x -1500 with the shadow material, and hides its hit
	/// areas, teeth, eyes and embedded balls so only the body silhouette renders. lista_area[13] is
	/// used as a scratch handle, which works because clicks are matched by name.
	/// </summary>
	public virtual void crea_personaggio_ombra()
	{
		this.personaggio_ombra = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("anim/", this.nome_personaggio), "_Motions_001"), typeof(GameObject)));
		this.personaggio_ombra.transform.position = new Vector3(-1500, 0, 0);
		this.personaggio_ombra.name = "ombra_personaggio_anim";
		this.lista_occhi[10] = GameObject.Find(RuntimeServices.op_Addition("ombra_personaggio_anim/Character_Mesh/", this.nome_personaggio));
		this.lista_occhi[10].renderer.sharedMaterial = (Material) Resources.Load("anim/Materials/ombra_personaggio", typeof(Material));
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/L_Leg/ShootArea_CosciaSN");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/L_Leg/L_Knee/ShootArea_Special1SN");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/L_Leg/L_Knee/ShootArea_TaccoSN");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/ShootArea_PiedeSN");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/ShootArea_Special2SN");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/R_Leg/ShootArea_CosciaDX");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/R_Leg/R_Knee/ShootArea_Special1DX");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/R_Leg/R_Knee/ShootArea_TaccoDX");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/ShootArea_PiedeDX");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/ShootArea_Special2DX");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/ShootArea_Testa");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/Spine/Spine01/Spine02/L_Clavicle/ShootArea_SpallaSN");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/Spine/Spine01/Spine02/R_Clavicle/ShootArea_SpallaDX");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("ombra_personaggio_anim/Character_Mesh/", this.nome_personaggio), "_Denti_Up"));
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("ombra_personaggio_anim/Character_Mesh/", this.nome_personaggio), "_Denti_Down"));
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("ombra_personaggio_anim/Character_Mesh/", this.nome_personaggio), "_Eye_L"));
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("ombra_personaggio_anim/Character_Mesh/", this.nome_personaggio), "_Eye_R"));
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Pelvis1/Spine/Spine01/Spine02/pCube3");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Soccer_Ball");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/Orange_Ball1");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("ombra_personaggio_anim/TennisBall");
		this.lista_area[13].renderer.enabled = false;
	}
	/// <summary>
	/// Spawns the selected character and caches the parts other methods use: hit areas with mesh
	/// colliders for gestione_click's raycast, contact spheres for the gestione_fascia tests,
	/// marker anchors, eye bones and ball-carrying bones.
	/// </summary>
	public virtual void crea_personaggio()
	{
		this.personaggio = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("anim/", this.nome_personaggio), "_Motions_001"), typeof(GameObject)));
		this.personaggio.name = "personaggio_anim";
		this.lista_area_nome[0] = "ShootArea_Testa";
		this.lista_area_nome[1] = "ShootArea_SpallaSN";
		this.lista_area_nome[2] = "ShootArea_SpallaDX";
		this.lista_area_nome[3] = "ShootArea_PiedeDX";
		this.lista_area_nome[4] = "ShootArea_Special1DX";
		this.lista_area_nome[5] = "ShootArea_Special2DX";
		this.lista_area_nome[6] = "ShootArea_TaccoDX";
		this.lista_area_nome[7] = "ShootArea_CosciaDX";
		this.lista_area_nome[8] = "ShootArea_PiedeSN";
		this.lista_area_nome[9] = "ShootArea_Special1SN";
		this.lista_area_nome[10] = "ShootArea_Special2SN";
		this.lista_area_nome[11] = "ShootArea_TaccoSN";
		this.lista_area_nome[12] = "ShootArea_CosciaSN";
		this.lista_area_nome[13] = "pCube3";
		this.max_area = 13;
		this.lista_area[0] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/", this.lista_area_nome[0]));
		this.lista_area[1] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/L_Clavicle/", this.lista_area_nome[1]));
		this.lista_area[2] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/R_Clavicle/", this.lista_area_nome[2]));
		this.lista_area[3] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/", this.lista_area_nome[3]));
		this.lista_area[4] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/R_Leg/R_Knee/", this.lista_area_nome[4]));
		this.lista_area[5] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/", this.lista_area_nome[5]));
		this.lista_area[6] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/R_Leg/R_Knee/", this.lista_area_nome[6]));
		this.lista_area[7] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/R_Leg/", this.lista_area_nome[7]));
		this.lista_area[8] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/", this.lista_area_nome[8]));
		this.lista_area[9] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/L_Leg/L_Knee/", this.lista_area_nome[9]));
		this.lista_area[10] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/", this.lista_area_nome[10]));
		this.lista_area[11] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/L_Leg/L_Knee/", this.lista_area_nome[11]));
		this.lista_area[12] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/L_Leg/", this.lista_area_nome[12]));
		this.lista_area[13] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/", this.lista_area_nome[13]));
		// The colliders make the areas raycast targets; their renderers are hidden so they stay
		// invisible.
		this.n = 0;
		while (this.n <= this.max_area)
		{
			this.lista_area[this.n].AddComponent("MeshCollider");
			this.lista_area[this.n].renderer.enabled = false;
			this.n++;
		}
		// Reuses slot 13 to hide the embedded balls; click matching only uses lista_area_nome, so
		// losing the reference to pCube3 does not affect clicks.
		this.lista_area[13] = GameObject.Find("personaggio_anim/Orange_Ball1");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("personaggio_anim/Soccer_Ball");
		this.lista_area[13].renderer.enabled = false;
		this.lista_area[13] = GameObject.Find("personaggio_anim/TennisBall");
		this.lista_area[13].renderer.enabled = false;
		this.sfere_collisione[0] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/Loc_Piede_DX");
		this.sfere_collisione[1] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/Loc_Tacco_DX");
		this.sfere_collisione[2] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/Loc_Coscia_DX");
		this.sfere_collisione[3] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/R_Clavicle/Loc_Spalla_DX");
		this.sfere_collisione[10] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/Loc_Piede_SN");
		this.sfere_collisione[11] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/Loc_Tacco_SN");
		this.sfere_collisione[12] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/Loc_Coscia_SN");
		this.sfere_collisione[13] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/L_Clavicle/Loc_Spalla_SN");
		this.sfere_collisione[20] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/ShootArea_Testa");
		this.sfere_collisione[21] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/Loc_Petto");
		this.sfere_click[0] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/Loc_Piede_DX");
		this.sfere_click[1] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/R_Knee/ShootArea_TaccoDX");
		this.sfere_click[2] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/Loc_Coscia_DX");
		this.sfere_click[3] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/R_Clavicle/Loc_Spalla_DX");
		this.sfere_click[4] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/R_Knee/ShootArea_Special1DX");
		this.sfere_click[5] = GameObject.Find("personaggio_anim/Pelvis1/R_Leg/R_Knee/R_Ankle/ShootArea_Special2DX");
		this.sfere_click[10] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/Loc_Piede_SN");
		this.sfere_click[11] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/L_Knee/ShootArea_TaccoSN");
		this.sfere_click[12] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/Loc_Coscia_SN");
		this.sfere_click[13] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/L_Clavicle/Loc_Spalla_SN");
		this.sfere_click[14] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/L_Knee/ShootArea_Special1SN");
		this.sfere_click[15] = GameObject.Find("personaggio_anim/Pelvis1/L_Leg/L_Knee/L_Ankle/ShootArea_Special2SN");
		this.sfere_click[20] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/ShootArea_Testa");
		this.sfere_click[21] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/Loc_Petto");
		this.lista_occhi[0] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/R_Eye");
		this.lista_occhi[1] = GameObject.Find("personaggio_anim/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/L_Eye");
		this.lista_occhi[2] = GameObject.Find("personaggio_anim/Soccer_Ball_Bone");
		this.lista_occhi[3] = GameObject.Find(RuntimeServices.op_Addition("personaggio_anim/Character_Mesh/", this.nome_personaggio));
		this.lista_occhi[4] = GameObject.Find("personaggio_anim/Tennis_Ball_Bone");
		this.lista_occhi[5] = GameObject.Find("personaggio_anim/Orange_Ball_Bone");
	}
	/// <summary>
	/// Zeroes hit counters 0..100, which resets every total controllo_colpi derives.
	/// </summary>
	public virtual void inizializza_statistiche()
	{
		this.n = 0;
		while (this.n <= 100)
		{
			this.numero_colpi[this.n] = 0;
			this.n++;
		}
	}
	/// <summary>
	/// Derives per-body-part totals from the hit counters, applies the points table and checks the
	/// level's objectives. Points and hits are recomputed from scratch each frame, so they always
	/// follow the counters.
	/// </summary>
	public virtual void controllo_colpi()
	{
		this.tot_alzate = this.numero_colpi[10];
		this.tot_forte = this.numero_colpi[11];
		this.tot_destro = this.numero_colpi[20] + this.numero_colpi[21] + this.numero_colpi[22];
		this.tot_sinistro = this.numero_colpi[30] + this.numero_colpi[31] + this.numero_colpi[32];
		this.tot_coscia = this.numero_colpi[23] + this.numero_colpi[33];
		this.tot_spalla = this.numero_colpi[24] + this.numero_colpi[34];
		this.tot_tacco = this.numero_colpi[26] + this.numero_colpi[27] + this.numero_colpi[36] + this.numero_colpi[37];
		this.tot_stop = this.numero_colpi[60] + this.numero_colpi[61] + this.numero_colpi[62] + this.numero_colpi[63] + this.numero_colpi[64] + this.numero_colpi[65] + this.numero_colpi[66] + this.numero_colpi[82];
		this.tot_speciali = this.numero_colpi[70] + this.numero_colpi[71] + this.numero_colpi[40] + this.numero_colpi[41] + this.numero_colpi[42] + this.numero_colpi[43] + this.numero_colpi[44] + this.numero_colpi[45];
		this.tot_testa = this.numero_colpi[50] + this.numero_colpi[62];
		this.tot_petto = this.numero_colpi[55] + this.numero_colpi[82];
		this.tot_schiena = this.numero_colpi[56];
		// Every id is worth 1 unless listed below; heels and the first specials pay 3 or 4, and
		// the strong-shot tally at 11 adds 2.
		for (int i = 0; i <= 100; i++)
		{
			this.azione_punti[i] = 1;
		}
		this.azione_punti[11] = 2;
		this.azione_punti[24] = 2;
		this.azione_punti[34] = 2;
		this.azione_punti[26] = 3;
		this.azione_punti[36] = 3;
		this.azione_punti[27] = 3;
		this.azione_punti[37] = 3;
		this.azione_punti[55] = 4;
		this.azione_punti[56] = 4;
		this.azione_punti[60] = 1;
		this.azione_punti[61] = 1;
		this.azione_punti[63] = 1;
		this.azione_punti[64] = 1;
		this.azione_punti[65] = 1;
		this.azione_punti[66] = 1;
		this.azione_punti[40] = 3;
		this.azione_punti[41] = 3;
		this.azione_punti[42] = 3;
		this.azione_punti[43] = 3;
		this.azione_punti[44] = 4;
		this.azione_punti[45] = 4;
		this.azione_punti[70] = 4;
		this.azione_punti[71] = 4;
		this.azione_punti[62] = 3;
		this.azione_punti[82] = 3;
		// Three right-foot kicks (1 each), one heel-behind (3), one strong-shot tally (2) and one
		// lift (1) give 9 points.
		this.tot_punti = 0;
		for (int j = 0; j <= 100; j++)
		{
			this.tot_punti += this.numero_colpi[j] * this.azione_punti[j];
		}
		// Hits are the sum of every counter 0..100, so the lift count and the strong-shot tally
		// add to it; the example above gives 6.
		this.tot_palleggi = 0;
		for (int k = 0; k <= 100; k++)
		{
			this.tot_palleggi += this.numero_colpi[k];
		}
		this.controllo_fine_livello();
	}
	/// <summary>
	/// Sets each objective flag from the totals and ends the level once all are set. Objectives
	/// absent from the level were set in advance by leggi_livello, and training never ends a level.
	/// </summary>
	public virtual void controllo_fine_livello()
	{
		if (this.fine_livello == 0 && this.allenamento == 0)
		{
			if (this.tot_palleggi >= this.azione_tot_palleggi && this.tot_punti >= this.azione_tot_punti && this.tot_speciali >= this.azione_tot_speciali && this.tot_stop >= this.azione_tot_stop)
			{
				this.tot_generici = 1;
			}
			// Objective type ids: 10 lifts, 95 any foot, 97 strong shots, 82/83 thighs, 80/81
			// shoulders, 50 head, 51 head stop, 60-63 specials, 93 any thigh, 94 any shoulder, 96
			// heels.
			for (int i = 0; i <= 19; i++)
			{
				if (this.azione_tipo[i] > 0)
				{
					this.v_int = this.azione_tipo[i];
					if (this.v_int == 10 && this.tot_alzate >= this.azione_tipo_numero[i])
					{
						this.tot_alzate_completato = 1;
					}
					if (this.v_int == 95 && this.tot_destro + this.tot_sinistro >= this.azione_tipo_numero[i])
					{
						this.tot_piede_generico = 1;
					}
					if (this.v_int == 97 && this.tot_forte >= this.azione_tipo_numero[i])
					{
						this.tot_num_forti = 1;
					}
					if (this.v_int == 82 && this.numero_colpi[23] >= this.azione_tipo_numero[i])
					{
						this.fatto_coscia_destra = 1;
					}
					if (this.v_int == 83 && this.numero_colpi[33] >= this.azione_tipo_numero[i])
					{
						this.fatto_coscia_sinistra = 1;
					}
					if (this.v_int == 80 && this.numero_colpi[24] >= this.azione_tipo_numero[i])
					{
						this.fatto_spalla_destra = 1;
					}
					if (this.v_int == 81 && this.numero_colpi[34] >= this.azione_tipo_numero[i])
					{
						this.fatto_spalla_sinistra = 1;
					}
					if (this.v_int == 50 && this.tot_testa >= this.azione_tipo_numero[i])
					{
						this.fatto_testa = 1;
					}
					if (this.v_int == 51 && this.numero_colpi[62] >= this.azione_tipo_numero[i])
					{
						this.fatto_stop_testa = 1;
					}
					if (this.v_int == 60 && this.numero_colpi[70] >= this.azione_tipo_numero[i])
					{
						this.fatto_speciale_1_dx = 1;
					}
					if (this.v_int == 61 && this.numero_colpi[40] >= this.azione_tipo_numero[i])
					{
						this.fatto_speciale_2_dx = 1;
					}
					if (this.v_int == 62 && this.numero_colpi[44] >= this.azione_tipo_numero[i])
					{
						this.fatto_speciale_3_dx = 1;
					}
					if (this.v_int == 63 && this.numero_colpi[45] >= this.azione_tipo_numero[i])
					{
						this.fatto_speciale_4_dx = 1;
					}
					if (this.v_int == 93 && this.tot_coscia >= this.azione_tipo_numero[i])
					{
						this.fatto_coscia_generico = 1;
					}
					if (this.v_int == 94 && this.tot_spalla >= this.azione_tipo_numero[i])
					{
						this.fatto_spalla_generico = 1;
					}
					if (this.v_int == 96 && this.tot_tacco >= this.azione_tipo_numero[i])
					{
						this.quante_colpi_di_tacco = 1;
					}
				}
			}
			if (this.fatto_stop_testa == 1 && this.fatto_speciale_1_dx == 1 && this.fatto_speciale_2_dx == 1 && this.fatto_speciale_3_dx == 1 && this.fatto_speciale_4_dx == 1 && this.fine_livello == 0 && this.quante_colpi_di_tacco == 1 && this.fatto_testa == 1 && this.fatto_coscia_generico == 1 && this.fatto_spalla_generico == 1 && this.fatto_spalla_destra == 1 && this.fatto_spalla_sinistra == 1 && this.tot_generici == 1 && this.tot_alzate_completato == 1 && this.tot_piede_generico == 1 && this.tot_num_forti == 1 && this.fatto_coscia_destra == 1 && this.fatto_coscia_sinistra == 1)
			{
				this.fine_livello = 1;
				this.tempo_fine = 15;
				this.applauso();
				this.registra_colpi();
			}
		}
		// After the level ends the ball keeps an upward step of at least 0.12 per substep.
		if (this.fine_livello == 1 && !(this.potenza_pallone >= 0.12f))
		{
			this.potenza_pallone = 0.12f;
		}
	}
	/// <summary>
	/// Replaces the scenery with location 1, 2 or 3; only those three are handled.
	/// </summary>
	public virtual void distruggi_locazione(int tipo)
	{
		UnityEngine.Object.DestroyImmediate(this.locazione);
		if (tipo == 1)
		{
			this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/Palestra", typeof(GameObject)));
		}
		if (tipo == 2)
		{
			this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/Street", typeof(GameObject)));
		}
		if (tipo == 3)
		{
			this.locazione = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("Locations/Piedistallo", typeof(GameObject)));
		}
		this.locazione.transform.position = new Vector3(0, 0, 0);
	}
	/// <summary>
	/// Loads the current level from the level file and resets the level state. It swaps the scenery
	/// at levels 10, 20 and 30, clears counters and objective flags, opens the tutorial and puts
	/// the ball back at its rest position.
	/// </summary>
	public virtual void leggi_livello()
	{
		if (this.allenamento == 0 && this.locazione != null)
		{
			if (this.livello == 10 && this.che_locazione != 1)
			{
				this.distruggi_locazione(1);
			}
			if (this.livello == 20 && this.che_locazione != 2)
			{
				this.distruggi_locazione(2);
			}
			if (this.livello == 30 && this.che_locazione != 3)
			{
				this.distruggi_locazione(3);
			}
		}
		// The file holds 100 levels of 66 lines each: one header line, 20 objectives of three
		// lines (type, count, strength) and five total lines. Every level is read and only the one
		// matching livello is kept, so a level of 100 or more keeps the previous values.
		this.asset = (TextAsset) Resources.Load("free_stile_soccer", typeof(TextAsset));
		this.sr = new StreamReader(new MemoryStream(this.asset.bytes));
		this.n = 0;
		while (this.n <= 99)
		{
			this.level_s = this.sr.ReadLine();
			this.k = 0;
			while (this.k <= 19)
			{
				this.level_s0 = this.sr.ReadLine();
				this.level_s1 = this.sr.ReadLine();
				this.level_s2 = this.sr.ReadLine();
				if (this.n == this.livello)
				{
					this.azione_tipo[this.k] = UnityBuiltins.parseInt(this.level_s0);
					this.azione_tipo_numero[this.k] = UnityBuiltins.parseInt(this.level_s1);
					this.azione_tipo_forza[this.k] = UnityBuiltins.parseInt(this.level_s2);
				}
				this.k++;
			}
			this.level_s0 = this.sr.ReadLine();
			this.level_s1 = this.sr.ReadLine();
			this.level_s2 = this.sr.ReadLine();
			this.level_s3 = this.sr.ReadLine();
			this.level_s4 = this.sr.ReadLine();
			this.azione_punti[this.n] = 1;
			if (this.n == this.livello)
			{
				this.azione_tot_palleggi = UnityBuiltins.parseInt(this.level_s0);
				this.azione_tot_punti = UnityBuiltins.parseInt(this.level_s1);
				this.azione_tot_speciali = UnityBuiltins.parseInt(this.level_s2);
				this.azione_tot_stop = UnityBuiltins.parseInt(this.level_s3);
			}
			this.n++;
		}
		// After the loop n is 100, so this stores the last fifth total line in slot 100.
		this.azione_punti[this.n] = UnityBuiltins.parseInt(this.level_s4);
		this.sr.Close();
		for (int i = 0; i <= 119; i++)
		{
			this.azione_tipo_attiva[i] = 0;
		}
		this.inizializza_statistiche();
		this.fatto_testa = 0;
		this.fatto_coscia_generico = 0;
		this.fatto_spalla_destra = 0;
		this.fatto_spalla_sinistra = 0;
		this.fatto_spalla_generico = 0;
		this.fatto_stop_testa = 0;
		this.fatto_speciale_1_dx = 0;
		this.fatto_speciale_2_dx = 0;
		this.fatto_speciale_3_dx = 0;
		this.fatto_speciale_4_dx = 0;
		this.fatto_coscia_sinistra = 0;
		this.fatto_coscia_destra = 0;
		this.tot_generici = 0;
		this.tot_alzate_completato = 0;
		this.tot_piede_generico = 0;
		this.tot_num_forti = 0;
		this.quante_alzate = 0;
		this.quante_coscia_generico = 0;
		this.quante_forti = 0;
		this.quante_colpi_di_tacco = 0;
		for (int j = 0; j <= 19; j++)
		{
			if (this.azione_tipo[j] > 0)
			{
				this.v_int = this.azione_tipo[j];
				this.azione_tipo_attiva[this.v_int] = 1;
				if (this.v_int == 10)
				{
					this.quante_alzate = this.azione_tipo_numero[j];
				}
				if (this.v_int == 93)
				{
					this.quante_coscia_generico = this.azione_tipo_numero[j];
				}
				if (this.v_int == 97)
				{
					this.quante_forti = this.azione_tipo_numero[j];
				}
			}
		}
		// Objectives the level does not ask for start as met, so the end check in
		// controllo_fine_livello depends only on the ones present.
		if (this.azione_tipo_attiva[10] == 0)
		{
			this.tot_alzate_completato = 1;
		}
		if (this.azione_tipo_attiva[82] == 0)
		{
			this.fatto_coscia_destra = 1;
		}
		if (this.azione_tipo_attiva[83] == 0)
		{
			this.fatto_coscia_sinistra = 1;
		}
		if (this.azione_tipo_attiva[95] == 0)
		{
			this.tot_piede_generico = 1;
		}
		if (this.azione_tipo_attiva[97] == 0)
		{
			this.tot_num_forti = 1;
		}
		if (this.azione_tipo_attiva[50] == 0)
		{
			this.fatto_testa = 1;
		}
		if (this.azione_tipo_attiva[93] == 0)
		{
			this.fatto_coscia_generico = 1;
		}
		if (this.azione_tipo_attiva[94] == 0)
		{
			this.fatto_spalla_generico = 1;
		}
		if (this.azione_tipo_attiva[80] == 0)
		{
			this.fatto_spalla_destra = 1;
		}
		if (this.azione_tipo_attiva[81] == 0)
		{
			this.fatto_spalla_sinistra = 1;
		}
		if (this.azione_tipo_attiva[51] == 0)
		{
			this.fatto_stop_testa = 1;
		}
		if (this.azione_tipo_attiva[60] == 0)
		{
			this.fatto_speciale_1_dx = 1;
		}
		if (this.azione_tipo_attiva[61] == 0)
		{
			this.fatto_speciale_2_dx = 1;
		}
		if (this.azione_tipo_attiva[62] == 0)
		{
			this.fatto_speciale_3_dx = 1;
		}
		if (this.azione_tipo_attiva[63] == 0)
		{
			this.fatto_speciale_4_dx = 1;
		}
		if (this.azione_tipo_attiva[96] == 0)
		{
			this.quante_colpi_di_tacco = 1;
		}
		this.ingresso_tutor();
		this.attiva_menu = 0;
		this.fine_livello = 0;
		this.pallone_x = 0.8f;
		this.pallone_z = 6.7f;
		this.pallone_y = 2.2f;
		this.verifica_sblocchi();
	}
	/// <summary>
	/// Opens the tutorial for levels up to 29 outside training, at the page given by the level's
	/// last digit. Level 13 opens page 3 with the scroll at -20 + 400 × 3 × 0.114 = 116.8, so it
	/// slides in from there.
	/// </summary>
	public virtual void ingresso_tutor()
	{
		if (this.allenamento == 0 && this.livello <= 29)
		{
			this.entrato_tutorial = 1;
			this.v_int = this.livello / 10;
			this.che_pagina = this.livello - this.v_int * 10;
			this.che_pagina_x = -20 + this.pos_pagina * this.che_pagina * this.molt_scala;
			this.che_pagina_x2 = 0;
		}
	}
	/// <summary>
	/// Takes the highest-numbered free slot among 0..799 and starts a particle there; nothing
	/// happens when all slots are in use.
	/// </summary>
	public virtual void attiva_particella(int tipo, float ang, float ang2, float xx2, float yy2, float zz2, float velo)
	{
		int num = -1;
		for (int i = 0; i <= 799; i++)
		{
			if (this.particella_attiva[i] == 0)
			{
				num = i;
				this.n = 1000;
			}
		}
		if (num > -1)
		{
			this.particella_tipo[num] = tipo;
			this.particella_x[num] = xx2;
			this.particella_y[num] = yy2;
			this.particella_z[num] = zz2;
			this.particella_attiva[num] = 1;
			this.particella_ang[num] = ang;
			this.particella_ang2[num] = ang2;
			this.particella_frame[num] = 0;
			this.particella_velo[num] = velo;
			this.particella_dime[num] = UnityEngine.Random.Range(0.3f, 0.5f);
			this.particella_alpha[num] = 1;
		}
	}
	/// <summary>
	/// Moves every live particle. Rising pieces that pass 45 respawn at the top falling 0.35-0.55
	/// per frame, so the confetti falls. Falling pieces fade 5% a frame until the level ends, and
	/// faster below 10. Pieces are freed below 0, and the mesh is shown only while any piece is
	/// live.
	/// </summary>
	public virtual void gestione_particelle()
	{
		int num = 0;
		this.n_particella = -1;
		this.n = 0;
		while (this.n <= 799)
		{
			if (this.particella_attiva[this.n] == 1)
			{
				num = 1;
				this.particella_x[this.n] = this.particella_x[this.n] - this.particella_ang[this.n];
				this.particella_z[this.n] = this.particella_z[this.n] - this.particella_ang2[this.n];
				this.particella_y[this.n] = this.particella_y[this.n] + this.particella_velo[this.n];
				if (!(this.particella_velo[this.n] >= 0) && this.fine_livello == 0)
				{
					this.particella_alpha[this.n] = this.particella_alpha[this.n] * 0.95f;
				}
				if (!(this.particella_y[this.n] >= 10) && !(this.particella_velo[this.n] >= 0))
				{
					this.particella_alpha[this.n] = this.particella_alpha[this.n] * 0.93f;
				}
				if (!(this.particella_y[this.n] >= 0))
				{
					this.particella_attiva[this.n] = 0;
				}
				if (!(this.particella_y[this.n] <= 45))
				{
					this.particella_x[this.n] = UnityEngine.Random.Range(-8.15f, 8.15f);
					this.particella_y[this.n] = UnityEngine.Random.Range(39, 44);
					this.particella_z[this.n] = UnityEngine.Random.Range(-5, 7);
					this.particella_velo[this.n] = -UnityEngine.Random.Range(0.35f, 0.55f);
				}
			}
			this.n++;
		}
		this.mesh_particelle.renderer.enabled = false;
		if (num == 1)
		{
			this.mesh_particelle.renderer.enabled = true;
		}
	}
	/// <summary>
	/// Writes one quad per particle slot at vertices 4n..4n+3, so the particle mesh needs at least
	/// 3200 vertices; free slots stay at the origin and draw nothing.
	/// </summary>
	public virtual void aggiorna_mesh_particelle()
	{
		MeshFilter meshFilter = (MeshFilter) this.mesh_particelle.GetComponent(typeof(MeshFilter));
		Mesh mesh = meshFilter.mesh;
		Vector3[] vertici = mesh.vertices;
		Vector3[] vertici2 = new Vector3[vertici.Length];
		Vector2[] uv_val = new Vector2[vertici.Length];
		Color[] colori_val = new Color[vertici.Length];
		this.dimex = 0.125f;
		this.numero = 0;
		this.n = 0;
		while (this.n <= 799)
		{
			if (!(this.particella_attiva[this.n] <= 0))
			{
				this.posx = this.particella_x[this.n];
				this.posy = this.particella_y[this.n];
				this.posz = this.particella_z[this.n];
				this.pp = this.n * 4;
				this.vx = 0;
				this.vy = 0;
				this.vx += this.particella_tipo[this.n];
				this.dimer = this.particella_dime[this.n];
				this.dimerz = this.dimer;
				vertici2[this.pp] = new Vector3(this.dimer + this.posx, this.posy - this.dimerz, this.posz);
				// The top edge leans in z by the height above 20, one corner more than the other,
				// giving each piece a slight twist.
				vertici2[this.pp + 1] = new Vector3(this.dimer + this.posx, this.posy + this.dimerz, this.posz + (this.posy - 20) * 0.01f);
				vertici2[this.pp + 2] = new Vector3(-this.dimer + this.posx, this.posy + this.dimerz, this.posz + (this.posy - 20) * 0.015f);
				vertici2[this.pp + 3] = new Vector3(-this.dimer + this.posx, this.posy - this.dimerz, this.posz);
				// The texture is read as an 8-column strip (0.125 each); the particle type picks
				// the column, and the 0.02 and 0.98 insets keep neighbouring cells from bleeding
				// in.
				uv_val[this.pp] = new Vector2((this.vx + 0.98f) * this.dimex, (this.vy + 0.02f) * this.dimex);
				uv_val[this.pp + 3] = new Vector2((this.vx + 0.98f) * this.dimex, (this.vy + 0.98f) * this.dimex);
				uv_val[this.pp + 2] = new Vector2((this.vx + 0.02f) * this.dimex, (this.vy + 0.98f) * this.dimex);
				uv_val[this.pp + 1] = new Vector2((this.vx + 0.02f) * this.dimex, (this.vy + 0.02f) * this.dimex);
				this.alpha = this.particella_alpha[this.n];
				colori_val[this.pp] = new Color(1, 1, 1, this.alpha);
				colori_val[this.pp + 3] = new Color(1, 1, 1, this.alpha);
				colori_val[this.pp + 2] = new Color(1, 1, 1, this.alpha);
				colori_val[this.pp + 1] = new Color(1, 1, 1, this.alpha);
			}
			this.n++;
		}
		mesh.uv = uv_val;
		mesh.vertices = vertici2;
		mesh.colors = colori_val;
	}
	/// <summary>
	/// Marks the menu as open when the application quits.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		this.attiva_menu = 1;
	}
	/// <summary>
	/// Loads the saved settings; missing keys read as 0, giving the first character, first ball,
	/// story mode and level 0.
	/// </summary>
	public virtual void carica_iphone()
	{
		this.che_personaggio = PlayerPrefs.GetInt("che_personaggio");
		this.audio_disattivo = PlayerPrefs.GetInt("volume_disattivo");
		this.musica_volume = PlayerPrefs.GetFloat("musica_volume");
		this.effetti_volume = PlayerPrefs.GetFloat("effetti_volume");
		this.dettagli_attivi = PlayerPrefs.GetFloat("dettagli_attivi");
		this.che_tipo_palla = PlayerPrefs.GetInt("che_tipo_palla");
		this.allenamento = PlayerPrefs.GetInt("allenamento");
		this.che_livello = PlayerPrefs.GetInt("che_livello");
		this.n = 0;
		while (this.n <= 5)
		{
			this.max_palleggi_record[this.n] = PlayerPrefs.GetInt(RuntimeServices.op_Addition("max_palleggi_record_", this.n));
			this.n++;
		}
		Debug.Log(RuntimeServices.op_Addition("effetti_volume  ", this.effetti_volume));
	}
	/// <summary>
	/// Writes the settings back under the same keys carica_iphone reads, plus the highest level
	/// reached.
	/// </summary>
	public virtual void salva_iphone()
	{
		PlayerPrefs.SetInt("che_personaggio", this.che_personaggio);
		PlayerPrefs.SetInt("volume_disattivo", this.audio_disattivo);
		PlayerPrefs.SetFloat("musica_volume", this.musica_volume);
		PlayerPrefs.SetFloat("effetti_volume", this.effetti_volume);
		PlayerPrefs.SetFloat("dettagli_attivi", this.dettagli_attivi);
		PlayerPrefs.SetInt("che_tipo_palla", this.che_tipo_palla);
		PlayerPrefs.SetInt("allenamento", this.allenamento);
		PlayerPrefs.SetInt("che_livello", this.che_livello);
		PlayerPrefs.SetInt("max_livello_superato", this.max_livello_superato);
	}
	/// <summary>
	/// Adds this run's hits and points to the running totals of the ball type in use (type 0 at
	/// slots 0-1, type 2 at 2-3, type 1 at 4-5) and saves all six.
	/// </summary>
	public virtual void registra_colpi()
	{
		if (this.che_tipo_palla == 0)
		{
			this.max_palleggi_record[0] = this.max_palleggi_record[0] + this.tot_palleggi;
			this.max_palleggi_record[1] = this.max_palleggi_record[1] + this.tot_punti;
		}
		if (this.che_tipo_palla == 1)
		{
			this.max_palleggi_record[4] = this.max_palleggi_record[4] + this.tot_palleggi;
			this.max_palleggi_record[5] = this.max_palleggi_record[5] + this.tot_punti;
		}
		if (this.che_tipo_palla == 2)
		{
			this.max_palleggi_record[2] = this.max_palleggi_record[2] + this.tot_palleggi;
			this.max_palleggi_record[3] = this.max_palleggi_record[3] + this.tot_punti;
		}
		this.n = 0;
		while (this.n <= 5)
		{
			PlayerPrefs.SetInt(RuntimeServices.op_Addition("max_palleggi_record_", this.n), this.max_palleggi_record[this.n]);
			this.n++;
		}
	}
	/// <summary>
	/// Unlocks click areas and markers by level. Areas are indexed like lista_area_nome and markers
	/// like selezione_collisione, so the same body part unlocks at slightly different levels in
	/// each list. Training unlocks indices 0..21 of both.
	/// </summary>
	public virtual void verifica_sblocchi()
	{
		for (int i = 0; i <= 19; i++)
		{
			this.sblocco_click[i] = 0;
		}
		for (int j = 0; j <= 29; j++)
		{
			this.sblocco_click_cerchio[j] = 0;
		}
		if (this.livello > 0)
		{
			this.sblocco_click[3] = 1;
			this.sblocco_click[8] = 1;
		}
		if (this.livello >= 5)
		{
			this.sblocco_click[7] = 1;
		}
		if (this.livello >= 7)
		{
			this.sblocco_click[12] = 1;
		}
		if (this.livello >= 9)
		{
			this.sblocco_click[0] = 1;
		}
		if (this.livello >= 11)
		{
			this.sblocco_click[1] = 1;
		}
		if (this.livello >= 12)
		{
			this.sblocco_click[2] = 1;
		}
		if (this.livello >= 13)
		{
			this.sblocco_click[6] = 1;
		}
		if (this.livello >= 14)
		{
			this.sblocco_click[11] = 1;
		}
		if (this.livello >= 19)
		{
			this.sblocco_click[4] = 1;
		}
		if (this.livello >= 20)
		{
			this.sblocco_click[9] = 1;
		}
		if (this.livello >= 21)
		{
			this.sblocco_click[5] = 1;
		}
		if (this.livello >= 22)
		{
			this.sblocco_click[10] = 1;
		}
		if (this.allenamento == 1)
		{
			for (int k = 0; k <= 21; k++)
			{
				this.sblocco_click[k] = 1;
				this.sblocco_click_cerchio[k] = 1;
			}
		}
		if (this.livello > 0)
		{
			this.sblocco_click_cerchio[0] = 1;
			this.sblocco_click_cerchio[10] = 1;
		}
		if (this.livello >= 5)
		{
			this.sblocco_click_cerchio[2] = 1;
		}
		if (this.livello >= 7)
		{
			this.sblocco_click_cerchio[12] = 1;
		}
		if (this.livello >= 9)
		{
			this.sblocco_click_cerchio[20] = 1;
		}
		if (this.livello >= 10)
		{
			this.sblocco_click_cerchio[3] = 1;
		}
		if (this.livello >= 11)
		{
			this.sblocco_click_cerchio[13] = 1;
		}
		if (this.livello >= 12)
		{
			this.sblocco_click_cerchio[1] = 1;
		}
		if (this.livello >= 13)
		{
			this.sblocco_click_cerchio[11] = 1;
		}
		if (this.livello >= 18)
		{
			this.sblocco_click_cerchio[21] = 1;
		}
		if (this.livello >= 19)
		{
			this.sblocco_click_cerchio[4] = 1;
		}
		if (this.livello >= 21)
		{
			this.sblocco_click_cerchio[5] = 1;
		}
		if (this.livello >= 22)
		{
			this.sblocco_click_cerchio[14] = 1;
			this.sblocco_click_cerchio[15] = 1;
		}
	}
	/// <summary>
	/// Chooses the story-mode lift id for the level. Levels 1 to 9 and 12, 18 and 23 use fixed
	/// lifts, other bands up to 22 pick at random from the lifts unlocked so far, and higher levels
	/// keep the value Update already chose.
	/// </summary>
	public virtual void sblocco_alzate()
	{
		if (this.livello <= 1)
		{
			this.v_int = 1;
		}
		if (this.livello == 2)
		{
			this.v_int = 2;
		}
		if (this.livello == 3)
		{
			this.v_int = 3;
		}
		if (this.livello == 4)
		{
			this.v_int = 4;
		}
		if (this.livello == 5)
		{
			this.v_int = 4;
		}
		if (this.livello == 6)
		{
			this.v_int = 5;
		}
		if (this.livello == 7)
		{
			this.v_int = 5;
		}
		if (this.livello == 8)
		{
			this.v_int = 6;
		}
		if (this.livello == 9)
		{
			this.v_int = 1;
		}
		if (this.livello >= 10 && this.livello <= 11)
		{
			this.v_int = (int) UnityEngine.Random.Range(0, 6.99f);
		}
		if (this.livello == 12)
		{
			this.v_int = 7;
		}
		if (this.livello >= 13 && this.livello <= 17)
		{
			this.v_int = (int) UnityEngine.Random.Range(0, 7.99f);
		}
		if (this.livello == 18)
		{
			this.v_int = 8;
		}
		if (this.livello >= 19 && this.livello <= 22)
		{
			this.v_int = (int) UnityEngine.Random.Range(0, 8.99f);
		}
		if (this.livello == 23)
		{
			this.v_int = 9;
		}
	}
	/// <summary>
	/// Allocates every array the class uses. Start indexes several of them directly, so this must
	/// run first. The particle arrays hold 960 entries though only slots 0..799 are used.
	/// </summary>
	public virtual void Main()
	{
		this.touchPhase = new iPhoneTouchPhase[5];
		this.tapCount = new int[5];
		this.touch_x = new float[15];
		this.touch_y = new float[15];
		this.touch_xo = new float[15];
		this.touch_yo = new float[15];
		this.max_objects = 10;
		this.max_vertex = 18;
		this.max_frames_import = new int[this.max_objects];
		this.partenza_array_anim = new int[this.max_objects];
		this.object_animate = new GameObject[this.max_objects];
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
		this.particella_x = new float[960];
		this.particella_y = new float[960];
		this.particella_z = new float[960];
		this.particella_ang = new float[960];
		this.particella_ang2 = new float[960];
		this.particella_dime = new float[960];
		this.particella_attiva = new float[960];
		this.particella_tipo = new float[960];
		this.particella_frame = new float[960];
		this.particella_framet = new float[960];
		this.particella_framet2 = new float[960];
		this.particella_velo = new float[960];
		this.particella_dire_x = new float[960];
		this.particella_dire_z = new float[960];
		this.particella_alpha = new float[960];
		this.lista_area = new GameObject[15];
		this.lista_area_nome = new string[15];
		this.lista_occhi = new GameObject[20];
		this.pallone = new GameObject[10];
		this.sfere_collisione = new GameObject[50];
		this.sfere_click = new GameObject[50];
		this.selezione_collisione = new GameObject[50];
		this.contatore_premuto_x = new int[20];
		this.contatore_premuto_y = new int[20];
		this.effetti = new AudioClip[25];
		this.associazione_anim_fase = new int[200];
		this.numero_colpi = new int[110];
		this.nome_colpo = new string[110];
		this.azione_tipo = new int[20];
		this.azione_tipo_attiva = new int[120];
		this.azione_tipo_numero = new int[20];
		this.azione_tipo_forza = new int[20];
		this.azione_punti = new int[120];
		this.sblocco_click = new int[30];
		this.sblocco_click_cerchio = new int[30];
		this.pulsante_click = new int[300];
		this.pos_x_click = new float[500];
		this.pos_y_click = new float[500];
		this.valore_num = new int[500];
		this.max_palleggi_record = new int[10];
	}
}
