/*
 * Runs a character-selection screen. Two text resources of per-frame quad data are read into one
 * flat float array and turned into two flat meshes, which are re-posed every Update. Over the
 * first three Updates a structure model and three animated characters are loaded. After that,
 * LateUpdate reads touches or the mouse into shared arrays and hit-tests two screen buttons whose
 * rectangles play_object worked out earlier in the frame; swipes or scroll-wheel steps choose a
 * platform from 1 to 3, and a tap on button 2 plays a random pick animation that ends in saving
 * the choice and loading another level. Many fields are scratch values shared between methods, so
 * the order of calls matters.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class selezione : MonoBehaviour {

/// <summary>
/// Set in Main: max_objects (20) sizes every per-object array, and max_vertex (16) is the number of
/// floats stored for one quad in one frame.
/// </summary>
private int max_objects;
private int max_vertex;

private int[] max_frames_import;

/// <summary>
/// Start index of each object's block inside vertex. read_data_pre_anim sets it to the running
/// total dimensione_array_anim before adding that file's size, so the blocks follow one another in
/// load order.
/// </summary>
private int[] partenza_array_anim;
private int dimensione_array_anim;

private GameObject[] 	object_animate;
private int[] 			numero_objects;

/// <summary>
/// Current fractional frame of each object; play_object adds anim_mode_velocity every Update and
/// truncates the result into frames.
/// </summary>
private float[] frames_anim;

/// <summary>
/// Flat store of all loaded frames, 16 floats per quad per frame: 0–3 corner x, 4–7 corner y, 8–11
/// alpha, red, green, blue, and 12–15 u0, u1, v0, v1. Index = 16*quad + 16*(quads+1)*frame +
/// partenza_array_anim[object].
/// </summary>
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
/// With anim_mode 1, play_object loops back to anim_mode_start after anim_mode_finish; any other
/// value holds on the finish frame.
/// </summary>
private int[] anim_mode;
/// <summary>
/// play_anim compares its number argument against this slot.
/// </summary>
private int[] anim_numero;

private int[] anim_mode_start;
private int[] anim_mode_finish;

private int[] anim_layers_start;
private int[] anim_layers_finish;

private float[] anim_mode_velocity;

private float divisore;

private float v_float2;

private float posx; 
private float posy; 
private float posz;

private System.IO.StreamReader sr;

private int numero;

private int max_vert;
private int frames;

private int tipo_export;
private int max_layers;

private int k;
private int ff;

private float rif_u0;
private float rif_u1;
private float rif_v0;
private float rif_v1;

private float xx2;
private float yy2;


private iPhoneTouch 		touch;
private int 				tocchi;
private iPhoneTouchPhase[] 	touchPhase;
private int[]				tapCount;

/// <summary>
/// Contact positions in screen pixels for this frame (touch_x, touch_y) and for the previous one
/// (touch_xo, touch_yo). Every frame click_mouse resets slots 0–3 to -1000, so a negative value
/// means no contact, and the checks test &gt; 0 or &lt; 0.
/// </summary>
private float[]				touch_x;
private float[]				touch_y;
private float[]				touch_xo;
private float[]				touch_yo;

private GameObject struttura;
private float velo_struttura;


private GameObject[] lista_piazzole;
/// <summary>
/// Selected platform. It starts at 0 and, once changed, stays within 1..3. It names the structure
/// animation "idle"+value and is saved as che_personaggio.
/// </summary>
private int fase_piazzola;


/// <summary>
/// Platform for which animazione_struttura last started an animation, so the animation restarts
/// only when the platform changes.
/// </summary>
private int attiva_anim_piazzola;

private GameObject[] personaggio_sele;

private string nome_anim;

private float cross_fade;

/// <summary>
/// Child objects of the characters. Each crea_personaggio call finds slots 0–13 again, so those end
/// up pointing at the last character made; slot 14+num keeps each character's ball.
/// </summary>
private GameObject[] lista_area;
private string[] lista_area_nome;
private int max_area;

private GameObject[] dummy;

private float frames_animazione_struttura;
private float frames_animazione;
private int attivata_scelta_anim;
/// <summary>
/// -1 while nothing is picked (set in Start); otherwise the personaggio_sele index of the character
/// playing its pick animation, whose variant is attivata_scelta_anim.
/// </summary>
private int attivata_scelta;

/// <summary>
/// Counts Update calls. Values 1, 2 and 3 run the three loading steps in Update, and LateUpdate
/// waits until it is above 3.
/// </summary>
private int carica;

private int n;

/// <summary>
/// Shared scratch int. read_anim, create_static_object and play_object store vertex indices in it;
/// verifica_click reads the one play_object has just set; animazione_scelta stores its random
/// variant here; OnGUI tests it for 6767.
/// </summary>
private int v_int;

private float v_float;


/// <summary>
/// controllo_risoluzione sets the platform flags every Update; when both are 0, LateUpdate takes
/// the mouse and scroll-wheel path.
/// </summary>
private int ios_attivo;
  

private float risoluzione_x;
private float risoluzione_y;

private int xm, ym;

private float xx;
private float yy;
private float zz;

private float diff_x;
private float pos_reg_x;
private float registrazione_x;

/// <summary>
/// 1 on frames where click_mouse saw a short, nearly still press that has ended.
/// </summary>
private int cliccato_attivo;

private float ultimo_x;

private string nome_personaggio;

/// <summary>
/// Per-frame flags marking which button indices are live. gestione_click_pulsanti clears them and
/// sets 0 and 2; verifica_click reads them while play_object runs in the next Update.
/// </summary>
private int[] pulsante_click;
/// <summary>
/// Screen rectangle of button n, stored as two corners at indices n*2 and n*2+1 and written by
/// verifica_click.
/// </summary>
private float[] pos_x_click;
private float[] pos_y_click;

/// <summary>
/// Cooldown in frames. A hit sets it to 10 and each LateUpdate lowers it by one; new hits count
/// only once it drops below 0, eleven frames later.
/// </summary>
private int premuto_pressione;
/// <summary>
/// Index of the last button hit. click_mouse resets it to -1 when a press starts, and the mobile
/// pick requires it to be 2.
/// </summary>
private int premuto_old;

private float molt_scala;


private int che_personaggio;
private int audio_disattivo;
private float musica_volume;
private float effetti_volume;
private float dettagli_attivi;
private int che_tipo_palla;
private int allenamento;

private int android_attivo;

private AudioClip[]			effetti;

/// <summary>
/// 1 only during a frame in which button 2 was hit.
/// </summary>
private int zona_2;

/// <summary>
/// Vertical grow applied to the quad being built; verifica_click sets it together with posz.
/// </summary>
private float posz2;




public selezione()
{

}



/// <summary>
/// Allocates the fixed-size arrays the rest of the class indexes. It has to run before Start, which
/// writes into dummy, object_animate and effetti. vertex is allocated later in Start, once its size
/// is known.
/// </summary>
public virtual void Main () 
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


touchPhase =  new iPhoneTouchPhase[5];
tapCount = new int[5];

touch_x = new float[15];
touch_y = new float[15];

touch_xo = new float[15];
touch_yo = new float[15];

lista_piazzole = new GameObject[4];


personaggio_sele = new GameObject[4];

lista_area = new GameObject[25];
lista_area_nome = new string[25];

dummy = new GameObject[4];


pulsante_click = new int[300];
pos_x_click = new float[200];
pos_y_click = new float[200];

//audio
effetti = new AudioClip[20];

}


public virtual void Start () 
{
carica_iphone ();



	// Fills dummy[0..2] only; slot 3 stays null.
	for(n = 0; n <= 3-1; n++)
	dummy[n] = ((GameObject)GameObject.Instantiate(Resources.Load("dummy", typeof(GameObject))));

QualitySettings.blendWeights = BlendWeights.FourBones;
// dettagli_attivi, which carica_iphone read from PlayerPrefs just above, gives anti-aliasing 2 at
// 0 and 0 at 1.
QualitySettings.antiAliasing = (int)((1 - dettagli_attivi) * 2);

attivata_scelta = -1;

// Each file is read in two passes. The first reads only headers, to set each file's offset and add
// up dimensione_array_anim, so vertex can be sized once before read_anim fills it. Calling
// read_anim before vertex is allocated would index a null array.
read_data_pre_anim (0, "menu/selezione0");
read_data_pre_anim (1, "menu/sfondo0");


vertex = new float[dimensione_array_anim];

read_anim (0, "menu/selezione0");
read_anim (1, "menu/sfondo0");


object_animate[0] = ((GameObject)GameObject.Instantiate(Resources.Load("quad3", typeof(GameObject))));
object_animate[0].renderer.sharedMaterial = ((Resources.Load("menu/Materials/selezione0", typeof(Material))) as Material);
// frames is still 0 here, so the mesh is built from frame 0 of each object.
create_static_object (0);
// Object 0 plays frames 0 to 180 (clamped to its file's frame count) at one frame per Update and,
// in mode 0, holds on the last frame.
play_anim (0, 0, 100, 0, 7, 0, 180, 1f);


object_animate[1] = ((GameObject)GameObject.Instantiate(Resources.Load("quad3", typeof(GameObject))));
object_animate[1].renderer.sharedMaterial = ((Resources.Load("menu/Materials/sfondo0", typeof(Material))) as Material);
create_static_object (1);
// Mode 1: the background loops over frames 0 to 950, clamped to its file's frame count.
play_anim (1, 1, 100, 0, 7, 0, 950, 1f);




//posizioni
 object_animate[0].transform.parent = transform;
 object_animate[0].transform.position = new Vector3(0, 0, 10);
 
  object_animate[1].transform.parent = transform;
 object_animate[1].transform.position = new Vector3(0, 0, 300);



//audio
effetti[0] = ((Resources.Load("audio/kick1", typeof(AudioClip))) as AudioClip);
effetti[1] = ((Resources.Load("audio/pas_menu", typeof(AudioClip))) as AudioClip);


// No button has been hit yet.
premuto_old = -1;
}


/// <summary>
/// When the device reports a portrait orientation, the screen is locked to that same orientation;
/// other orientations leave the setting unchanged.
/// </summary>
public virtual void orientamento () 
{
//verticale
if(iPhoneInput.orientation == iPhoneOrientation.Portrait)
{
iPhoneSettings.screenOrientation = iPhoneScreenOrientation.Portrait;
}
//verticale
if(iPhoneInput.orientation == iPhoneOrientation.PortraitUpsideDown)
{
iPhoneSettings.screenOrientation = iPhoneScreenOrientation.PortraitUpsideDown;
}



}




public virtual void Update () 
{

orientamento ();
controllo_risoluzione ();

//volume musica
v_float = 0;
// Maps musica_volume linearly: -7.3 gives 0, 0 gives 0.5 and 7.3 gives 1. With audio disabled the
// music volume is 0.
if(audio_disattivo == 0)
v_float = (((7.3f) + musica_volume)  / 14.6f) ;

Audio_manager2.inst.musica_source.volume = v_float;



// Position and angles are rewritten every Update, so any change made elsewhere to this transform
// lasts one frame.
transform.position = new Vector3(0, 20.33f, 45);
transform.localEulerAngles = new Vector3(9.3f, 180 ,0);

molt_scala = 0.115f;

// play_object advances the animation and rebuilds vertex positions, UVs and colours. For object 0
// it also refreshes the button rectangles that LateUpdate hit-tests later in this frame.
play_object(0);
object_animate[0].transform.localScale = new Vector3(molt_scala ,molt_scala ,molt_scala ); 

float moltip_1;
moltip_1 = 4.9203f;

play_object(1);
object_animate[1].transform.localScale = new Vector3(moltip_1 ,moltip_1 ,moltip_1 );






// Loading is spread over three Updates. carica keeps counting afterwards, but only values 1–3 do
// anything here.
carica++;


//struttura
if(carica == 1)
{
struttura = ((GameObject)GameObject.Instantiate(Resources.Load("selezione/Struttura_Motions_007", typeof(GameObject))));
struttura.name = "struttura";

// The paths start at the name "struttura" given just above. GameObject.Find returns null for a
// missing path, and that null fails on first use.
lista_piazzole[0] = (GameObject.Find("struttura/Base/gancio_1/rampa_1/Piazzola_1"));
lista_piazzole[1] = (GameObject.Find("struttura/Base/gancio_2/rampa_2/Piazzola_2"));
lista_piazzole[2] = (GameObject.Find("struttura/Base/gancio_3/rampa_3/Piazzola_3"));
}

//personaggio sele
if(carica == 2)
{
crea_personaggio (0);
crea_personaggio (1);
crea_personaggio (2);
}

//posiziona
if(carica == 3)
{
//idle per tutti
for(n = 0; n <= 3-1; n++)
{
// Each character loops idle0 at a slightly different random speed, so the three are not in step.
personaggio_sele[n].animation.CrossFade("idle0", 0.3f);



personaggio_sele[n].animation.wrapMode =  WrapMode.Loop;
personaggio_sele[n].animation["idle0"].speed = Random.Range(0.120f, 0.125f);
}

//position
personaggio_sele[0].transform.position = lista_piazzole[0].transform.position;
// This places character 0 on Piazzola_1, character 1 on Piazzola_3 and character 2 on Piazzola_2.
personaggio_sele[1].transform.position = lista_piazzole[2].transform.position;
personaggio_sele[2].transform.position = lista_piazzole[1].transform.position;



//angoli
personaggio_sele[1].transform.localEulerAngles = new Vector3(0, 240 ,0);
personaggio_sele[2].transform.localEulerAngles = new Vector3(0, 120 ,0);


//padre
personaggio_sele[0].transform.parent = lista_piazzole[0].transform.parent;
// Each character is parented to its platform's parent, so it follows that object's animation.
personaggio_sele[1].transform.parent = lista_piazzole[2].transform.parent;
personaggio_sele[2].transform.parent = lista_piazzole[1].transform.parent;

}


}




public virtual void OnGUI ()
{

// These labels show only on the PC path, and only while the shared v_int happens to hold 6767.
if(ios_attivo == 0 && android_attivo == 0 && v_int == 6767)
{
GUI.color = new Color(1, 0, 0);
GUILayout.Label ("       frames_animazione_struttura" + touch_y[0] + "  fase_piazzola  " + fase_piazzola);
GUILayout.Label ("" + pos_reg_x + "       registrazione_x" + registrazione_x + 
" android  " + android_attivo + "  touch_x[n]  " +  touch_x[0] + "  " + zona_2);
}


}




public virtual void LateUpdate () 
{



// Nothing here runs until Update has finished its three loading steps.
if(carica > 3)
{


// click_mouse must run first, because it fills touch_x and touch_y, which gestione_click_pulsanti
// tests.
click_mouse ();
gestione_click_pulsanti ();

// fase_piazzola is 0 until the first change, so this first reads the structure's idle0 state.
frames_animazione_struttura = struttura.animation["idle" + fase_piazzola].normalizedTime;



//personaggio attivo
if(attivata_scelta > -1)
{
// The pick animation was started with ClampForever, and the code waits until its normalized time
// exceeds 1.09 before saving and loading palleggio, or training when allenamento is nonzero.
frames_animazione = personaggio_sele[attivata_scelta].animation["scelta" + attivata_scelta_anim].normalizedTime;

//cambia livello
if(frames_animazione > 1.09f)
{
// The saved value is the platform number 1..3, not the personaggio_sele index.
che_personaggio = fase_piazzola;
salva_iphone ();

if(allenamento == 0)
Application.LoadLevel("palleggio");
else
Application.LoadLevel("training");

}

}


// This is set before animazione_struttura below reads it, so structure animations play at speed
// 0.1.
velo_struttura = 0.1f;



//******************
//iPhone
//******************
if(ios_attivo == 1 || android_attivo == 1)
{
//destra sinistra
if(diff_x > risoluzione_x / 40 || diff_x < -(risoluzione_x / 40)) if(attivata_scelta == -1) if(frames_animazione_struttura > 1 || frames_animazione_struttura == 0)
{
//audio
if(audio_disattivo == 0)
audio.PlayOneShot(effetti[1]);

//++
fase_piazzola++;
// A swipe counts when the finger moved more than a fortieth of the screen width since the last
// frame (19.2 px on a 768 px wide screen), nothing is picked, and the structure animation reads 0
// or more than 1. Either direction advances one step. The value then wraps: 3 goes to 1, and the
// first step from 0 gives 1.
if(fase_piazzola < 1)
fase_piazzola = 3;
if(fase_piazzola > 3)
fase_piazzola = 1;

animazione_struttura ();
}

//click
if(cliccato_attivo == 1 && premuto_old == 2)
if(frames_animazione_struttura > 1 || frames_animazione_struttura == 0) 
if(attivata_scelta == -1)
{
// The pick needs a finished tap whose last button hit was button 2. On PC the equivalent needs the
// left button pressed down in a frame in which zona_2 was set.
animazione_scelta ();
//audio
if(audio_disattivo == 0)
audio.PlayOneShot(effetti[0]);
}



}



//******************
//PC
//******************
if(ios_attivo == 0 && android_attivo == 0)
{
//sinistra destra
if(Input.GetAxis("Mouse ScrollWheel") != 0 && attivata_scelta == -1)
if(frames_animazione_struttura > 1 || frames_animazione_struttura == 0)
{
//audio
if(audio_disattivo == 0)
audio.PlayOneShot(effetti[1]);

//++
fase_piazzola += (int)Mathf.Sign(Input.GetAxis("Mouse ScrollWheel"));
// Each wheel event moves one platform in the wheel's direction: 1 minus 1 wraps to 3, and 3 plus 1
// wraps to 1.
if(fase_piazzola < 1)
fase_piazzola = 3;
if(fase_piazzola > 3)
fase_piazzola = 1;

animazione_struttura ();
}

//click
if(Input.GetMouseButtonDown(0) && zona_2 == 1) 
if(frames_animazione_struttura > 1 || frames_animazione_struttura == 0)
if(attivata_scelta == -1)
animazione_scelta ();

}

}





}




/// <summary>
/// Marks the live buttons, then tests the first two contacts against each live button's rectangle
/// as computed by the last play_object. A hit plays the click sound, starts the cooldown, records
/// premuto_old and acts by index: 0 loads the menu level, 2 sets zona_2 for this frame. Until
/// play_object has run once after the first call, the rectangles have zero size and cannot be hit.
/// </summary>
public virtual void gestione_click_pulsanti () 
{
//azzera
for(n = 0; n <= 140; n++)
pulsante_click[n] = 0;

//timer
premuto_pressione--;


//indica dove sta il pulsante da controllare
pulsante_click[0] = 1;
// Only buttons 0 and 2 are live; the loop above cleared indices 0–140 of the 300 slots.
pulsante_click[2] = 1;
zona_2 = 0;


//click
for(int a = 0; a <= 2-1; a++)
if(touch_x[a] > 0 && premuto_pressione < 0)
if(touch_x[a] < risoluzione_x)
{

// Reached only for x inside (0, screen width), which excludes the -1000 empty slots, and only
// while the cooldown is below 0.
for(n = 0; n <= 100; n++)
if(pulsante_click[n] == 1)
{

xx = (pos_x_click[n*2+0] + pos_x_click[n*2+1]) * 0.5f;
yy = (pos_y_click[n*2+0] + pos_y_click[n*2+1]) * 0.5f;

v_float = Mathf.Abs(pos_x_click[n*2+0] - pos_x_click[n*2+1]);
v_float2 = Mathf.Abs(pos_y_click[n*2+0] - pos_y_click[n*2+1]);


// A hit means the contact lies strictly within half the width and half the height of the
// rectangle's centre. On mobile it also needs a live touch; on the PC path the left button must
// still be held.
if(Mathf.Abs(touch_x[a] - xx) < v_float * 0.5f && Mathf.Abs(touch_y[a] - yy) < v_float2 * 0.5f)
if((touch_x[a] > 0 && (ios_attivo == 1 || android_attivo == 1)) || (ios_attivo == 0 && Input.GetMouseButton(0)))
{
//audio
if(audio_disattivo == 0)
audio.PlayOneShot(effetti[0]);

premuto_pressione = 10;

//menu
if(n == 0)
Application.LoadLevel("menu");

//zona 2
if(n == 2)
zona_2 = 1;

premuto_old = n;
}

}

}

}



/// <summary>
/// Saves last frame's contacts and clears slots 0–3 to -1000. It then writes this frame's touches
/// in touch order, or on PC the held mouse into slot 0. From slot 0 it derives the swipe distance
/// diff_x and whether a short tap has just ended.
/// </summary>
public virtual void click_mouse () 
{

//mouse
xm = ((int)Input.mousePosition.x);
ym = ((int)Input.mousePosition.y);


//ripulitura
for(n = 0; n <= 3; n++)
{
touch_xo[n] = touch_x[n];
touch_yo[n] = touch_y[n];
}


for(n = 0; n <= 3; n++)
{
touch_x[n] = -1000;
touch_y[n] = -1000;
}


int a, b;

//touch
for(a = 0; a < iPhoneInput.touchCount; a++)
{
touch = iPhoneInput.GetTouch(a);

b = touch.fingerId;
// fingerId is folded into 0..3 only for the phase and tap-count arrays; positions use the touch
// order a.
if(b >= 4) b = b % 4;

touchPhase[b] = touch.phase;
tapCount[b] = touch.tapCount;

touch_x[a] = touch.position.x;
touch_y[a] = touch.position.y;
}


//pc
if(ios_attivo == 0 && android_attivo == 0) 
if(Input.GetMouseButton(0))
{
for(n = 0; n <= 1-1; n++)
{
touch_x[n] = xm;
touch_y[n] = ym;
}
}









//++++++++++++++++++++
//swipe 
//++++++++++++++++++++

diff_x = 0;

// Press start: contact now and none last frame. Records where the press began and restarts the
// frame counter.
if(touch_x[0] > 0 && touch_xo[0] < 0)
{
pos_reg_x = touch_x[0];
ultimo_x = touch_x[0];
registrazione_x = 0;
premuto_old = -1;
}

if(touch_x[0] > 0 && touch_xo[0] > 0)
{
// Negated, so moving left gives a positive diff_x. LateUpdate uses only its size, and only on
// mobile.
diff_x = (touch_x[0] - touch_xo[0]) * -1;
ultimo_x = touch_x[0];
}


registrazione_x += 1;


//evita click
cliccato_attivo = 0;
// A tap needs no contact this frame or the last, fewer than 15 frames since the press began, and
// under 5 px between the first and last x. For a press held 4 frames, the check passes from the
// second frame after release (registrazione_x 6) until registrazione_x reaches 15.
if(touch_x[0] < 0 && touch_xo[0] < 0 && registrazione_x < 15 && Mathf.Abs(pos_reg_x - ultimo_x) < 5 && ultimo_x > 0)
cliccato_attivo = 1;

}



/// <summary>
/// Starts the structure animation for fase_piazzola only when it differs from the one last started;
/// ClampForever holds the final pose.
/// </summary>
public virtual void animazione_struttura () 
{
if(attiva_anim_piazzola != fase_piazzola)
{
attiva_anim_piazzola = fase_piazzola;
nome_anim = "idle"+ fase_piazzola;
cross_fade = (Random.Range(0.2f, 0.24f));

struttura.animation.Play(nome_anim);
struttura.animation.wrapMode = WrapMode.ClampForever; 
struttura.animation[nome_anim].speed = velo_struttura;
}
}







public virtual void animazione_scelta () 
{
// Truncating 0..2.99 gives variant 0, 1 or 2. Variant 0 then plays at speed 1.70–1.80, variants 1
// and 2 at 0.35.
v_int = (int)(Random.Range(0.00f, 2.99f));
nome_anim = "scelta"+ v_int;
attivata_scelta_anim = v_int;



v_float = (Random.Range(1.70f, 1.80f));
if(v_int == 1)
v_float = 0.35f;
if(v_int == 2)
v_float = 0.35f;



// This local hides the field numero. Platform 1 picks character 1, platform 2 picks character 2,
// and platform 3 (or any other value) picks character 0. The character's ball in
// lista_area[14+numero] is then shown.
int numero;
numero = 0;
if(fase_piazzola == 1)
numero = 1;
if(fase_piazzola == 2)
numero = 2;

attivata_scelta = numero;
personaggio_sele[numero].animation.CrossFade(nome_anim, 0.3f);
personaggio_sele[numero].animation.wrapMode = WrapMode.ClampForever; 
personaggio_sele[numero].animation[nome_anim].speed = v_float;



//x
lista_area[14 + numero].renderer.enabled = true;
}



/// <summary>
/// Instantiates the prefab for character num and renames it personaggio_anim+num so the Find paths
/// below resolve. It then hides that character's marker objects and balls.
/// </summary>
public virtual void crea_personaggio (int num) 
{
nome_personaggio = "Andy";
if(num == 1)
nome_personaggio = "John";
if(num == 2)
nome_personaggio = "Nicky";


personaggio_sele[num] = ((GameObject)GameObject.Instantiate(Resources.Load("anim/"+ nome_personaggio +"_Motions_001", typeof(GameObject))));
personaggio_sele[num].name = "personaggio_anim" + num;

lista_area_nome[0] = "ShootArea_Testa";
lista_area_nome[1] = "ShootArea_SpallaSN";
lista_area_nome[2] = "ShootArea_SpallaDX";
lista_area_nome[3] = "ShootArea_PiedeDX";
lista_area_nome[4] = "ShootArea_Special1DX";
lista_area_nome[5] = "ShootArea_Special2DX";
lista_area_nome[6] = "ShootArea_TaccoDX";
lista_area_nome[7] = "ShootArea_CosciaDX";
lista_area_nome[8] = "ShootArea_PiedeSN";
lista_area_nome[9] = "ShootArea_Special1SN";
lista_area_nome[10] = "ShootArea_Special2SN";
lista_area_nome[11] = "ShootArea_TaccoSN";
lista_area_nome[12] = "ShootArea_CosciaSN";
lista_area_nome[13] = "pCube3";


// Inclusive bound: the loop below hides slots 0 to 13.
max_area = 13;



lista_area[0] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/Spine/Spine01/Spine02/NeckBase/Neck/Head/" + lista_area_nome[0]));
lista_area[1] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/Spine/Spine01/Spine02/L_Clavicle/" + lista_area_nome[1]));
lista_area[2] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/Spine/Spine01/Spine02/R_Clavicle/" + lista_area_nome[2]));
lista_area[3] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/R_Leg/R_Knee/R_Ankle/" + lista_area_nome[3]));
lista_area[4] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/R_Leg/R_Knee/" + lista_area_nome[4]));
lista_area[5] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/R_Leg/R_Knee/R_Ankle/" + lista_area_nome[5]));
lista_area[6] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/R_Leg/R_Knee/" + lista_area_nome[6]));
lista_area[7] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/R_Leg/" + lista_area_nome[7]));
lista_area[8] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/L_Leg/L_Knee/L_Ankle/" + lista_area_nome[8]));
lista_area[9] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/L_Leg/L_Knee/" + lista_area_nome[9]));
lista_area[10] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/L_Leg/L_Knee/L_Ankle/" + lista_area_nome[10]));
lista_area[11] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/L_Leg/L_Knee/" + lista_area_nome[11]));
lista_area[12] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/L_Leg/" + lista_area_nome[12]));
lista_area[13] = (GameObject.Find("personaggio_anim" + num + "/Pelvis1/Spine/Spine01/Spine02/" + lista_area_nome[13]));



// Any path that was not found leaves a null slot, and the renderer access then throws.
for(n = 0; n <= max_area; n++)
lista_area[n].renderer.enabled = false;




// Slot 14+num keeps this character's ball, which animazione_scelta shows when the character is
// picked.
lista_area[14 + num] = (GameObject.Find("personaggio_anim" + num + "/Soccer_Ball"));
lista_area[14 + num].renderer.enabled = false;

// Slot 13 is reused for two more objects, each hidden right after it is found.
lista_area[13] = (GameObject.Find("personaggio_anim" + num + "/TennisBall"));
lista_area[13].renderer.enabled = false;

lista_area[13] = (GameObject.Find("personaggio_anim" + num + "/Orange_Ball1"));
lista_area[13].renderer.enabled = false;
}






/// <summary>
/// A portrait screen (width &lt; height) sets android_attivo. The four listed exact sizes switch to
/// ios_attivo instead; for example 640x1136 gives ios 1 and android 0. A landscape size leaves both
/// flags as they were.
/// </summary>
public virtual void controllo_risoluzione ()
{	
risoluzione_x = Screen.width;
risoluzione_y = Screen.height;


xx = risoluzione_x;
yy = xx / risoluzione_y;

if(risoluzione_x < risoluzione_y)
android_attivo = 1;

if((risoluzione_x == 768 && risoluzione_y == 1024) || (risoluzione_x == 320 && risoluzione_y == 480) || (risoluzione_x == 1536 && risoluzione_y == 2048) || (risoluzione_x == 640 && risoluzione_y == 1136))
{
ios_attivo = 1;
android_attivo = 0;
}

}



public virtual void OnApplicationPause () 
{

}
		
public virtual void OnApplicationQuit () 
{

}









/// <summary>
/// Sets object num's mode, frame range, speed and layer range and rewinds it to start, unless
/// number equals anim_numero[num]. Because the slot is set to -5 and not to number, a repeat call
/// with the same number runs again. Start and finish are clamped to the file's frame count; for
/// example, finish 950 on a 300-frame file becomes 300.
/// </summary>
public virtual void play_anim (int num, int tipo, int number, int start_layers, int finish_layers, int start, int finish, float anim_speed) 
{
if(anim_numero[num] != number)
{
anim_numero[num] = -5;

anim_mode[num] = tipo;
anim_mode_start[num] = start;
anim_mode_finish[num] = finish;
anim_mode_velocity[num] = anim_speed;
anim_layers_start[num] = start_layers;
anim_layers_finish[num] = finish_layers;

if(anim_mode_start[num] >= max_frames_import[num])
anim_mode_start[num] = max_frames_import[num];

if(anim_mode_finish[num] >= max_frames_import[num])
anim_mode_finish[num] = max_frames_import[num];



//reset frames
frames_anim[num] = start;
}
}


/// <summary>
/// Header pass. It skips three lines, reads the frame count from the fourth line and the object
/// count from the fifth, then reserves this file's block in vertex.
/// </summary>
public virtual void read_data_pre_anim (int num, string path2) 
{
//apre il test
asset = ((TextAsset)Resources.Load(path2, typeof(TextAsset)));
divisore = 100000;
sr  = new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));	


//salta i primi 3 export Blender
level_s = sr.ReadLine();
level_s = sr.ReadLine();
level_s = sr.ReadLine();
level_s = sr.ReadLine();

max_frames_import[num] = UnityBuiltins.parseInt(level_s);
level_s = sr.ReadLine();
numero_objects[num] = UnityBuiltins.parseInt(level_s);




//conta l'esatta dimensione dell'array
partenza_array_anim[num] = dimensione_array_anim;
// Both counts are inclusive, which is why 1 is added to each; one extra frame block is also
// reserved. For 7 objects and 180 frames: 8*16*181 + 8*16 = 23296 floats.
dimensione_array_anim += (numero_objects[num] + 1) * max_vertex * (max_frames_import[num] + 1) + (numero_objects[num] + 1) * max_vertex;


//**********************
//chiude il file
//**********************
sr.Close ();
}





/// <summary>
/// Second pass over the same file. It repeats the header and skips one more line. Then, for every
/// frame and object from 0 to their counts, it reads 16 lines into that quad's block and skips two
/// separator lines.
/// </summary>
public virtual void read_anim (int num, string path2) 
{
//apre il test
asset = ((TextAsset)Resources.Load(path2, typeof(TextAsset)));
divisore = 100000;
sr  = new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));	


//salta i primi 3 export Blender
level_s = sr.ReadLine();
level_s = sr.ReadLine();
level_s = sr.ReadLine();
level_s = sr.ReadLine();

max_frames_import[num] = UnityBuiltins.parseInt(level_s);
level_s = sr.ReadLine();
numero_objects[num] = UnityBuiltins.parseInt(level_s);
level_s = sr.ReadLine();
divisore = 100000;





//++++++++++++++++++++++++++++++++
//import animations
//++++++++++++++++++++++++++++++++

for(ff = 0; ff <= max_frames_import[num]; ff++)
{
// For object 2 in frame 3 of a file with object count 7 and offset 0, the block starts at 16*2 +
// 16*8*3 = 416.
for(n = 0; n <= numero_objects[num]; n++)
{
//riparte array
v_int = max_vertex * n + max_vertex * (numero_objects[num] + 1) * ff + partenza_array_anim[num];

//vertici quad
level_s = sr.ReadLine();
vertex[v_int + 0] = UnityBuiltins.parseFloat(level_s) / divisore;
level_s = sr.ReadLine();
vertex[v_int + 1] = UnityBuiltins.parseFloat(level_s) / divisore;
level_s = sr.ReadLine();
vertex[v_int + 2] = UnityBuiltins.parseFloat(level_s) / divisore;
level_s = sr.ReadLine();
vertex[v_int + 3] = UnityBuiltins.parseFloat(level_s) / divisore;


level_s = sr.ReadLine();
// Values are fixed-point numbers divided by 100000; the y corners are divided by -100000, which
// flips their sign.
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





//salta le linee vuote
level_s = sr.ReadLine();
level_s = sr.ReadLine();

}
}




level_s = sr.ReadLine();


//**********************
//chiude il file
//**********************
sr.Close ();




}







/// <summary>
/// Builds object num's initial mesh from frame `frames`, one quad of four vertices per object. UVs
/// are (u0,v0), (u1,v0), (u0,v1), (u1,v1); triangles 0-1-2 and 1-3-2 split each quad along the 1–2
/// diagonal. play_object later rewrites only vertices, UVs and colours, so the vertex count set
/// here must not change.
/// </summary>
public virtual void create_static_object (int num) 
{
MeshFilter filter = ((MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter)));
Mesh mesh = filter.mesh;
// The object count is inclusive, so 7 gives 8 quads and 32 vertices.
max_vert = (numero_objects[num] + 1) * 4;


mesh.Clear();


//array degli oggetti che vengono passati alla mesh
Vector3[] vertices2 = new Vector3[max_vert];
Vector2[] uvs2 = new Vector2[max_vert];
int[] triangles2 = new int[max_vert * 3];





//++++++++++++++++++++++++++++
//quad layers animation
//++++++++++++++++++++++++++++
numero = 0;
for(int a = 0; a <= numero_objects[num]; a++)
{
//inizializzo posizione array e azzero i pos a 0

	v_int = a * max_vertex + (numero_objects[num] + 1) * frames * max_vertex + partenza_array_anim[num]; 


posx = 0;
posz = 0;
posy = 0;



//vertici quad(+ z)
vertices2[0 + numero*4] = new Vector3(posx + vertex[v_int + 0],posy + vertex[v_int + 4],0);
vertices2[1 + numero*4] = new Vector3(posx + vertex[v_int + 1],posy + vertex[v_int + 5],0);
vertices2[2 + numero*4] = new Vector3(posx + vertex[v_int + 2],posy + vertex[v_int + 6],0);
vertices2[3 + numero*4] = new Vector3(posx + vertex[v_int + 3],posy + vertex[v_int + 7],0);

        
rif_u0 = vertex[v_int + 12];
rif_u1 = vertex[v_int + 13];
rif_v0 = vertex[v_int + 14];
rif_v1 = vertex[v_int + 15];

       
uvs2[0 + numero*4] = new Vector2(rif_u0,rif_v0);
uvs2[1 + numero*4] = new Vector2(rif_u1,rif_v0);
uvs2[2 + numero*4] = new Vector2(rif_u0,rif_v1);
uvs2[3 + numero*4] = new Vector2(rif_u1,rif_v1);

      
triangles2[0 + numero*6] = 0 + numero*4;
triangles2[1 + numero*6] = 1 + numero*4;
triangles2[2 + numero*6] = 2 + numero*4;
triangles2[3 + numero*6] = 1 + numero*4;
triangles2[4 + numero*6] = 3 + numero*4;
triangles2[5 + numero*6] = 2 + numero*4;

numero++;

}







//++++++++++++
//aggiorna mesh
//++++++++++++
mesh.vertices = vertices2;
mesh.uv = uvs2;
mesh.triangles = triangles2;
mesh.RecalculateNormals ();

}







/// <summary>
/// Advances object num by its speed, takes the integer frame, and rewrites every quad's corners,
/// UVs and colours from that frame's block.
/// </summary>
public virtual void play_object (int num) 
{
MeshFilter filter = ((MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter)));
Mesh  mesh = filter.mesh;


//verifica check di effetto anim se on/off
Vector3[] vertices = mesh.vertices;
Vector3[] vertices2 = new Vector3[vertices.Length];
Vector2[]  uvs2 = new Vector2[vertices.Length];
Color[] colori_new = new Color[((System.Array)(vertices)).Length];



//++++++++++++++++++++++++++++
//velocità speed
//++++++++++++++++++++++++++++
frames_anim[num] = frames_anim[num] + anim_mode_velocity[num];

// Past finish, mode 1 jumps back to start and other modes stay on finish. With speed 1 and finish
// 180, frame 180 becomes 181, then goes back to 180 in mode 0 or to start in mode 1.
if(frames_anim[num] > anim_mode_finish[num])
{
if(anim_mode[num] == 1)
frames_anim[num] = anim_mode_start[num]; else frames_anim[num] = anim_mode_finish[num];
}


frames = (int)(frames_anim[num]);



//++++++++++++++++++++++++++++
//quad + testo layers animation
//++++++++++++++++++++++++++++
numero = 0;
posz = 0;

// Screen pixels per mesh unit for the hit rectangles, scaled by screen height: 1024 px gives 10,
// 480 px gives 4.6875.
v_float = (risoluzione_y / 1024) * 10;

for(int a = 0; a <= numero_objects[num]; a++)
{
//inizializzo posizione array e azzero i pos a 0
posx = 0;

v_int = a * max_vertex + (numero_objects[num] + 1) * frames * max_vertex + partenza_array_anim[num]; 


alpha	= vertex[v_int + 8];
c_red	= vertex[v_int + 9];
c_green	= vertex[v_int + 10];
c_blu	= vertex[v_int + 11];


// Must come after v_int and v_float are set for this quad, since verifica_click reads them, and
// before the corners are built, since they use the posz and posz2 it sets.
verifica_click (a, num);


// posz and posz2 are 0 unless this quad is a hovered button. Then corners 0 and 2 move -0.5 in x
// and corners 1 and 3 move +0.5; corners 0 and 1 move +0.5 in y and corners 2 and 3 move -0.5.
vertices2[0 + numero*4] = new Vector3(posx + vertex[v_int + 0] + posz,posy + vertex[v_int + 4] + posz2,0);
vertices2[1 + numero*4] = new Vector3(posx + vertex[v_int + 1] - posz,posy + vertex[v_int + 5] + posz2,0);
vertices2[2 + numero*4] = new Vector3(posx + vertex[v_int + 2] + posz,posy + vertex[v_int + 6] - posz2,0);
vertices2[3 + numero*4] = new Vector3(posx + vertex[v_int + 3] - posz,posy + vertex[v_int + 7] - posz2,0);


        
rif_u0 = vertex[v_int + 12];
rif_u1 = vertex[v_int + 13];
rif_v0 = vertex[v_int + 14];
rif_v1 = vertex[v_int + 15];


uvs2[0 + numero*4] = new Vector2(rif_u0,rif_v0);
uvs2[1 + numero*4] = new Vector2(rif_u1,rif_v0);
uvs2[2 + numero*4] = new Vector2(rif_u0,rif_v1);
uvs2[3 + numero*4] = new Vector2(rif_u1,rif_v1);

colori_new[0 + numero*4] = new Color(c_red,c_green, c_blu, alpha);
colori_new[1 + numero*4] = new Color(c_red,c_green, c_blu, alpha);
colori_new[2 + numero*4] = new Color(c_red,c_green, c_blu, alpha);
colori_new[3 + numero*4] = new Color(c_red,c_green, c_blu, alpha);



uvs2[0 + numero*4] = new Vector2(rif_u0,rif_v0);
uvs2[1 + numero*4] = new Vector2(rif_u1,rif_v0);
uvs2[2 + numero*4] = new Vector2(rif_u0,rif_v1);
uvs2[3 + numero*4] = new Vector2(rif_u1,rif_v1);
		
numero++;


}





//aggiorna mesh
//++++++++++++
mesh.vertices = vertices2;
mesh.uv = uvs2;
mesh.colors = colori_new;
}






/// <summary>
/// n is the quad index from play_object and hides the field n. The method resets the grow offsets,
/// then, for live buttons of object 0, stores the quad's screen rectangle: mesh coordinates times
/// v_float, plus the screen centre. For example, on a 768x1024 screen a corner at x -5 maps to 384
/// - 50 = 334.
/// </summary>
public virtual void verifica_click (int n, int num) 
{
posz = 0;
posz2 = 0;
if(pulsante_click[n] == 1 && num == 0)
{
pos_x_click[n*2 + 0] = (risoluzione_x * 0.5f) + (posx + vertex[v_int + 0]) * v_float;
pos_y_click[n*2 + 0] = (risoluzione_y * 0.5f) + (posy + vertex[v_int + 4]) * v_float;


pos_x_click[n*2 + 1] = (risoluzione_x * 0.5f) + (posx + vertex[v_int + 1]) * v_float;
// Index 6 is the y of corner 2, so vertically the rectangle spans corners 0 to 2.
pos_y_click[n*2 + 1] = (risoluzione_y * 0.5f) + (posy + vertex[v_int + 6]) * v_float;


xx = (pos_x_click[n*2+0] + pos_x_click[n*2+1]) * 0.5f;
yy = (pos_y_click[n*2+0] + pos_y_click[n*2+1]) * 0.5f;


// touch_x[0] still holds the previous LateUpdate's value, which is -1000 with no contact, so
// nothing is highlighted then. A hit sets the grow offsets and sets green and blue to 0.5.
if(Mathf.Abs(touch_x[0] - xx) < Mathf.Abs(pos_x_click[n*2+0] - pos_x_click[n*2+1]) * 0.5f 
&& Mathf.Abs(touch_y[0] - yy) < Mathf.Abs(pos_y_click[n*2+0] - pos_y_click[n*2+1]) * 0.5f )
{
posz = -0.5f;
posz2 = 0.5f;
c_green = .5f;
c_blu = .5f;



}

}
}


/// <summary>
/// PlayerPrefs returns 0 for missing keys. On a first run this means audio is on, Update maps the
/// music volume to 0.5, anti-aliasing is 2 and the target level is palleggio.
/// </summary>
public virtual void carica_iphone () 
{
che_personaggio = PlayerPrefs.GetInt ("che_personaggio");
audio_disattivo = PlayerPrefs.GetInt ("volume_disattivo");
musica_volume = PlayerPrefs.GetFloat ("musica_volume");
effetti_volume = PlayerPrefs.GetFloat ("effetti_volume");
dettagli_attivi = PlayerPrefs.GetFloat ("dettagli_attivi");
che_tipo_palla = PlayerPrefs.GetInt ("che_tipo_palla");
allenamento = PlayerPrefs.GetInt ("allenamento");
}


/// <summary>
/// Writes all seven settings back. In this class only che_personaggio changes before the call; the
/// others keep the values carica_iphone read.
/// </summary>
public virtual void salva_iphone () 
{
PlayerPrefs.SetInt ("che_personaggio", che_personaggio);
PlayerPrefs.SetInt ("volume_disattivo", audio_disattivo);
PlayerPrefs.SetFloat ("musica_volume", musica_volume);
PlayerPrefs.SetFloat ("effetti_volume", effetti_volume);
PlayerPrefs.SetFloat ("dettagli_attivi", dettagli_attivi);
PlayerPrefs.SetInt ("che_tipo_palla", che_tipo_palla);
PlayerPrefs.SetInt ("allenamento", allenamento);

}

}
