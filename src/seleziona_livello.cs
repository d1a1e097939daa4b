/*
 * Runs a level-select menu: at start it loads saved settings, reads two text animation files into
 * one shared float buffer, and builds one mesh per file with a textured quad per object. Each
 * frame, Update eases the horizontal page scroll toward che_pagina and collects touch or mouse
 * input into touch_x/touch_y. It then tests that input against the button boxes play_object
 * recorded on the previous frame and redraws both meshes for the current animation frame. A menu
 * button changes che_pagina or loads "menu"; an unlocked level button stores che_livello through
 * salva_iphone and loads "selezione".
 */
using UnityEngine;
using System.IO;

[System.Serializable]
	
	public class seleziona_livello:MonoBehaviour
	{
		/// <summary>
		/// Length of every per-slot array allocated in Main; Start fills only slots 0 and 1.
		/// </summary>
		private int max_objects;
		/// <summary>
		/// Floats per object record in vertex: indices 0..15 hold geometry, colour and UVs, 16 a
		/// page index, and 17 is never written.
		/// </summary>
		private int max_vertex;
		private int[] max_frames_import;
		
		/// <summary>
		/// Start offset of each slot's records inside vertex, set by read_data_pre_anim.
		/// </summary>
		private int[] partenza_array_anim;
		/// <summary>
		/// Running total of floats needed by all slots read so far; its final value sizes vertex.
		/// </summary>
		private int dimensione_array_anim;
		private GameObject[] object_animate;
		
		private int[] numero_objects;
		
		private float[] frames_anim;
		
		/// <summary>
		/// Flat buffer holding all records, grouped by slot, then by frame, then by object.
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
/// Touch positions in pixels, indexed by touch order; -1000 marks an empty entry.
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
		
		private int che_livello;
		
		private int max_livello_superato;
		
		private int che_pagina;
		
		/// <summary>
		/// 1 for the object indices of slot 0 that act as buttons, rebuilt each frame.
		/// </summary>
		private int[] pulsante_click;
		/// <summary>
		/// Screen-space button boxes: entry 2n holds one corner of object n and entry 2n+1 the
		/// opposite corner.
		/// </summary>
		private float[] pos_x_click;
		private float[] pos_y_click;

		/// <summary>
		/// Click cooldown; a press sets it to 10, and input is ignored while it is 0 or above.
		/// </summary>
		private int premuto_pressione;
		private int premuto_old;
		
		private float pos_pagina;
		private float che_pagina_x;
		
		private float posz2;


		
		/// <summary>
		/// Order matters: both pre-passes must finish before vertex is allocated with the summed
		/// size, and read_anim then writes at the offsets the pre-passes recorded.
		/// </summary>
		public void Start() 
		{
		
		
		carica_iphone();
		

read_data_pre_anim(0,"menu/scelta_livello0");

read_data_pre_anim(1,"menu/sfondo0");


vertex=new float[dimensione_array_anim];

read_anim(0,"menu/scelta_livello0");

read_anim(1,"menu/sfondo0");



		
		
		
		che_pagina=0;
		// The page 0 target is 0, so starting at -90 makes the menu slide into place over the
		// first frames.
		che_pagina_x=-90;
		
		
					
				object_animate[0] = (GameObject)Instantiate(Resources.Load("quad3", typeof(GameObject)));
				

				object_animate[0].renderer.sharedMaterial=(Material)Resources.Load("menu/Materials/scelta_livello0", typeof(Material));
				
				// frames is still 0 here, so the mesh is built from frame 0 of the file.
				create_static_object(0);
				
				// Non-looping range from frame 0; play_anim clamps the finish of 180 to the file's
				// frame count.
				play_anim(0,0,100,0,7,0,180,1.0f);
				
				object_animate[1] = (GameObject)Instantiate(Resources.Load("quad3", typeof(GameObject)));
				

				object_animate[1].renderer.sharedMaterial=(Material)Resources.Load("menu/Materials/sfondo0", typeof(Material));
				
				create_static_object(1);
				
				play_anim(1,1,100,0,7,0,950,1.0f);
				
				effetti[0]=(AudioClip)Resources.Load("audio/kick1",typeof(AudioClip));
				
				 premuto_pulsante=-1;
		
	}			


/// <summary>
/// Only the two portrait readings change the screen orientation; any other reading leaves the last
/// setting in place.
/// </summary>
public void orientamento()
{
if(iPhoneInput.orientation==iPhoneOrientation.Portrait)
iPhoneSettings.screenOrientation=iPhoneScreenOrientation.Portrait;


if(iPhoneInput.orientation==iPhoneOrientation.PortraitUpsideDown)
iPhoneSettings.screenOrientation=iPhoneScreenOrientation.PortraitUpsideDown;
}




		public void Update ()
		{
		orientamento();

// Maps musica_volume onto 0..1: -7.3 gives 0, 0 gives 0.5 and 7.3 gives 1. With audio disabled,
// the music volume is forced to 0.
v_float=0;

if(audio_disattivo==0)
v_float=(7.3f+musica_volume)/(14.6f);

Audio_manager2.inst.musica_source.volume=v_float;



molt_scala=0.115f;
pos_pagina=90;
// Each frame covers 16% of the remaining gap to che_pagina*10.35. From page 0 to page 1, the first
// step moves che_pagina_x from 0 to about 1.66.
xx=(che_pagina*pos_pagina*molt_scala)-che_pagina_x;

che_pagina_x=che_pagina_x+(xx*0.16f);


// The platform flags are set by controllo_risoluzione, which runs after this, so the first frame
// sees their default 0 and sleeps.
if((ios_attivo==0)&&(android_attivo==0))
System.Threading.Thread.Sleep(27);
else
Application.targetFrameRate = 30;



controllo_risoluzione();
			
premuto_pulsante_tempo=premuto_pulsante_tempo-1;
			

xm=(int)Input.mousePosition.x;
ym=(int)Input.mousePosition.y;
			
			// Previous positions are kept, then every entry is reset to -1000, which lies off
			// screen, so a lifted finger cannot hit a button.
			for (n=0; n<=3; n++)
		{
		touch_xo[n]= touch_x[n];
		touch_yo[n]= touch_y[n];
		}
			for (n=0; n<=3; n++)
		{
		touch_x[n]=-1000;
		touch_y[n]=-1000;
		}
			
			
			tocchi=-1;
			for (int a=0; a<iPhoneInput.touchCount; a++) 
			{
				touch = iPhoneInput.GetTouch(a);
				
				
				
				tocchi=a;
				int b;
				// Phase and tap count are stored by fingerId wrapped into 0..3, while positions
				// are stored by touch order a.
				b=touch.fingerId;
				if(b>=4)
				b=b%4;
				touchPhase[b] = touch.phase;
				tapCount [b]= touch.tapCount;
			touch_x[a]=touch.position.x;
			touch_y[a]=touch.position.y;


			
			}
			
			// On desktop, touch 0 follows the mouse pointer whether or not a button is held; the
			// click test checks the button separately.
			if(ios_attivo==0)
			{
			if(android_attivo==0)
			{
			for (n=0; n<=0; n++)
			{
			touch_x[n]=xm;
			touch_y[n]=ym;
			}
			
			}
			}
			
		
			
			
			// The hit boxes tested here were written by play_object(0) on the previous frame,
			// because it runs afterwards.
			gestione_click_pulsanti();
			

		play_object(0);

		
	
			
		// Must stay equal to molt_scala, because play_object divides the scroll by it to turn
		// world units into mesh units.
		object_animate[0].transform.localScale=new Vector3(molt_scala,molt_scala,molt_scala);	
		
		

		play_object(1);
		
		float scalatot0;

		scalatot0=0.213f;
		
		object_animate[1].transform.localScale=new Vector3(scalatot0,scalatot0,scalatot0);	
		
		object_animate[1].transform.position=new Vector3(0,0,3);
		
	}


		

		/// <summary>
		/// Rebuilds the button flags, then for touches 0 and 1 runs the action of every flagged
		/// object whose screen box strictly contains the point.
		/// </summary>
		public void gestione_click_pulsanti()
		{
		for (n=0; n<=140; n++)
		{
		pulsante_click[n]=0;
		}



		// After a press sets 10, the next ten calls see 9 down to 0 and ignore input; the eleventh
		// reaches -1 and accepts it.
		premuto_pressione=premuto_pressione-1;
		
			// Marks which object indices of slot 0 are buttons; all other entries stay 0 and are
			// never hit.
			for (n=9; n<=14; n++)
		{
		pulsante_click[n]=1;
		}
		
		for (n=23; n<=31; n++)
		{
		pulsante_click[n]=1;
		}
		
		for (n=34; n<=43; n++)
		{
		pulsante_click[n]=1;
		}
		
		pulsante_click[17]=1;
		pulsante_click[51]=1;
		pulsante_click[49]=1;
		pulsante_click[53]=1;
		pulsante_click[44]=1;
		pulsante_click[21]=1;
		pulsante_click[54]=1;
		pulsante_click[52]=1;
		pulsante_click[19]=1;
		pulsante_click[45]=1;
		pulsante_click[8]=1;
		pulsante_click[15]=1;
		pulsante_click[32]=1;
		pulsante_click[18]=1;
		pulsante_click[16]=1;
		pulsante_click[7]=1;




		
		
			for (int a=0; a<=1; a++)
		{
		v_float=1;

		// A -1000 sentinel, a point at or past either screen edge, or an active cooldown disables
		// this touch.
		if(touch_x[a]<=0)
		v_float=0;
		
		if(touch_x[a]>=risoluzione_x)
		v_float=0;
		
		if(premuto_pressione>=0)
		v_float=0;

		if(v_float>0)
		{
		for (n=0; n<=200; n++)
		{
		if(pulsante_click[n]==1)
		{
		// Centre and half-size come from the two stored corners, so the test works whichever
		// corner is larger.
		xx=(pos_x_click[n*2]+pos_x_click[(n*2)+1])/2;
		yy=(pos_y_click[n*2]+pos_y_click[(n*2)+1])/2;
		
		v_float=Mathf.Abs(pos_x_click[n*2]-pos_x_click[(n*2)+1]);
		v_float2=Mathf.Abs(pos_y_click[n*2]-pos_y_click[(n*2)+1]);
		
		if(Mathf.Abs(touch_x[a]-xx)<(v_float/2))
		{
		
		if(Mathf.Abs(touch_y[a]-yy)<(v_float2/2))
		{
		// On mobile the touch itself counts as the press; on desktop the left mouse button must
		// also be held.
		if((((ios_attivo==1)||(android_attivo==1))&&(touch_x[a]>0))||((ios_attivo==0)&&Input.GetMouseButton(0)))
		{
		premuto_pressione=10;
		if(audio_disattivo==0)
		{
		audio.PlayOneShot(effetti[0]);
		}
		premuto_old=n;
		// Each of these actions is bound to a pair of button indices.
		if((n==54)||(n==52))Application.LoadLevel("menu");
		if((n==19)||(n==45))Application.LoadLevel("menu");
		
		if(n==17)che_pagina=0;
		if((n==51)||(n==49))che_pagina=1;
		
		if((n==53)||(n==44))che_pagina=2;
		
		if(n==21)che_pagina=3;


		
		
		// Every press clears these two values; they reach PlayerPrefs only when a level button
		// below calls salva_iphone.
		allenamento=0;
		che_tipo_palla=0;
		
		// Button 9 opens level 0 without a check; every other level needs max_livello_superato to
		// be at least that level.
		if(n==9)
		{
		che_livello=0;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		
		// Buttons 23..26 give levels 1..4.
		if((n>=23)&&(n<=26)&&(max_livello_superato>=(n-22)))
		{
		che_livello=n-22;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		
		// Runs in reverse: 27 gives 36-27 = 9, and 31 gives 5.
		if((n>=27)&&(n<=31)&&(max_livello_superato>=(31-n+5)))
		{
		che_livello=31-n+5;
		salva_iphone();
		Application.LoadLevel("selezione");
		}

		// Buttons 34..43 give levels 10..19.
		if((n>=34)&&(n<=43)&&(max_livello_superato>=(n-24)))
		{
		che_livello=n-24;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		// Buttons 10..14 give levels 20..24.
		if((n>=10)&&(n<=14)&&(max_livello_superato>=(n+10)))
		{
		che_livello=n+10;
		salva_iphone();
		Application.LoadLevel("selezione");
		}

		// Levels 25 to 30 each have one button: 8, 15, 32, 18, 16 and 7.
		if((n==8)&&(max_livello_superato>=(25)))
		{
		che_livello=25;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		if((n==15)&&(max_livello_superato>=(26)))
		{
		che_livello=26;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		if((n==32)&&(max_livello_superato>=(27)))
		{
		che_livello=27;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		if((n==18)&&(max_livello_superato>=(28)))
		{
		che_livello=28;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		if((n==16)&&(max_livello_superato>=(29)))
		{
		che_livello=29;
		salva_iphone();
		Application.LoadLevel("selezione");
		}
		
		if((n==7)&&(max_livello_superato>=(30)))
		{
		che_livello=30;
		salva_iphone();
		Application.LoadLevel("selezione");
		}

		}
		}
		}
		}
		}
		}
		}

		} 
		
		/// <summary>
		/// Reads the screen size every frame. A width/height ratio inside a listed band sets
		/// rapporto_risoluzione and spostamento_sx; for example, 1024x768 gives 1.333 and takes the
		/// 4:3 branch.
		/// </summary>
		public void controllo_risoluzione()
		{
		risoluzione_x=Screen.width; 
		risoluzione_y=Screen.height;
		
  xx=risoluzione_x;
  yy=xx/risoluzione_y;
 if((yy>1.24f)&&(yy<1.26f))
 {
  rapporto_risoluzione=5.4f;
  spostamento_sx=-3;
  }
  if((yy>1.32f)&&(yy<1.34f))
   {//4:3
  rapporto_risoluzione=4.3f;
  spostamento_sx=0;   
  }
  if((yy>1.49f)&&(yy<1.51f))
  {//3:2
  rapporto_risoluzione=3.2f;
  spostamento_sx=6.8f;
  }
  
  if((yy>1.59f)&&(yy<1.61f))
  {
  rapporto_risoluzione=16.1f;
  spostamento_sx=10;
  }
  if((yy>1.65f)&&(yy<1.67f))
  {//5:3 
  rapporto_risoluzione=5.3f;
  spostamento_sx=13;
  }
  if((yy>1.7f)&&(yy<1.71f))
  {//17:10 
  rapporto_risoluzione=128.75f;
  spostamento_sx=14.5f;
  }
  if((yy>1.75f)&&(yy<1.79f))
  {//16:9
  rapporto_risoluzione=16.9f;
  spostamento_sx=17;
  }
  
  
  // Any portrait screen is first taken as Android, and the four exact sizes below switch it to
  // iOS. ios_attivo is never cleared, and android_attivo is cleared only by those sizes.
  if(risoluzione_x<risoluzione_y)
  android_attivo=1;
  
/*ipad*/ if((risoluzione_x==768)&&(risoluzione_y==1024))
		{
		ios_attivo=1;
		android_attivo=0;
		}
		
/*iphone*/  if((risoluzione_x==320)&&(risoluzione_y==480))
		{
		ios_attivo=1;
		android_attivo=0;
		}
		
		
/*ipad retina*/  if((risoluzione_x==1536)&&(risoluzione_y==2048))
		{
		ios_attivo=1;
		android_attivo=0;
		}
		
/*iphone retina*/  if((risoluzione_x==640)&&(risoluzione_y==1136))
		{
		ios_attivo=1;
		android_attivo=0;
		}
		}
		
		
		/// <summary>
		/// Draws red text only on desktop and only while v_int, the record index that play_object
		/// also uses, equals 6767.
		/// </summary>
		public void OnGUI() 
		{

		GUI.color = new Color(1,0,0); 
		
		if(ios_attivo==0)
		if(android_attivo==0)
		if(v_int==6767)
GUILayout.Label(touch_x[0]+" "+touch_y[0]+" che_pagina "+che_pagina+" max_livello_superato "+max_livello_superato);
 		}
		
		
		
		/// <summary>
		/// Sets slot num's frame range, speed and mode, then rewinds to start. Mode 1 loops; any
		/// other mode holds on the finish frame. anim_numero becomes -5, so a later call is skipped
		/// only when number is -5. Start and finish are capped at max_frames_import.
		/// </summary>
		public void play_anim(int num,int tipo,int number,int start_layers,int finish_layers,int start,int finish,float anim_speed)
		{
		if(anim_numero[num]!=number)
		{
		anim_numero[num]=-5;
		
		anim_mode[num]=tipo;
		anim_mode_start[num]=start;
		anim_mode_finish[num]=finish;
		anim_mode_velocity[num]=anim_speed;
		anim_layers_start[num]=start_layers;
		anim_layers_finish[num]=finish_layers;
		
		
		if(anim_mode_start[num]>=max_frames_import[num])
		anim_mode_start[num]=max_frames_import[num];
		
		if(anim_mode_finish[num]>=max_frames_import[num])
		anim_mode_finish[num]=max_frames_import[num];
		
		frames_anim[num]=start;
		
		}
		
		}
		
		
		public void read_data_pre_anim(int num,string path2)
		{
		asset = (TextAsset)Resources.Load(path2, typeof(TextAsset));
		
		
		
		divisore=100000;
		
		sr = new StreamReader( new MemoryStream(asset.bytes));


		level_s=sr.ReadLine();
		
		
		level_s=sr.ReadLine();
		level_s=sr.ReadLine();
		level_s=sr.ReadLine();
		
		max_frames_import[num]=int.Parse(level_s);
		
		
		level_s=sr.ReadLine();
		numero_objects[num]=int.Parse(level_s);
		
		partenza_array_anim[num]=dimensione_array_anim;
		
		dimensione_array_anim=dimensione_array_anim+(numero_objects[num]+1)*max_vertex*(max_frames_import[num]+1)+(numero_objects[num]+1)*max_vertex;
		
		
		sr.Close();
		
		}
		public void read_anim(int num,string path2)
		{
		
		asset = (TextAsset)Resources.Load(path2, typeof(TextAsset));
		
		
		
		divisore=100000;
		
		sr = new StreamReader( new MemoryStream(asset.bytes));


		level_s=sr.ReadLine();
		
		
		level_s=sr.ReadLine();
		level_s=sr.ReadLine();
		level_s=sr.ReadLine();
		
		max_frames_import[num]=int.Parse(level_s);
		
		
		level_s=sr.ReadLine();
		numero_objects[num]=int.Parse(level_s);
		
		
		
		level_s=sr.ReadLine();
		
		divisore=100000;
		
		
		for (ff=0; ff<=max_frames_import[num]; ff++)
		{
		for (n=0; n<=numero_objects[num]; n++)
		{
		// Record index example: object 3 of frame 2, with 10 as the object count, sits at 18*3 +
		// 18*11*2 = 450 past the slot's offset.
		v_int=max_vertex*n+max_vertex*(numero_objects[num]+1)*ff+partenza_array_anim[num];


		
		level_s=sr.ReadLine();
		// Indices 0..3 are corner x values and 4..7 corner y values, stored as integers over
		// 100000, so 250000 becomes 2.5.
		vertex[v_int+0]=float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		vertex[v_int+1]=float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		vertex[v_int+2]=float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		vertex[v_int+3]=float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		// The y values are negated on load, so a stored 250000 becomes -2.5.
		vertex[v_int+4]=-float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		vertex[v_int+5]=-float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		vertex[v_int+6]=-float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		vertex[v_int+7]=-float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		// Index 8 is alpha; 9..11 are red, green and blue.
		vertex[v_int+8]=float.Parse(level_s)/divisore;
		level_s=sr.ReadLine();
		vertex[v_int+9]=float.Parse(level_s)/divisore;
		level_s=sr.ReadLine();
		vertex[v_int+10]=float.Parse(level_s)/divisore;
		level_s=sr.ReadLine();
		vertex[v_int+11]=float.Parse(level_s)/divisore;

		level_s=sr.ReadLine();
		// Indices 12..15 are u0, u1, v0 and v1 of the quad's texture area.
		vertex[v_int+12]=float.Parse(level_s)/divisore;
		level_s=sr.ReadLine();
		vertex[v_int+13]=float.Parse(level_s)/divisore;
		level_s=sr.ReadLine();
		vertex[v_int+14]=float.Parse(level_s)/divisore;
		level_s=sr.ReadLine();
		vertex[v_int+15]=float.Parse(level_s)/divisore;
		
		
		level_s=sr.ReadLine();
		// The page index is read unscaled; play_object multiplies it by 90 to place the object on
		// its page.
		vertex[v_int+16]=float.Parse(level_s);
		
		// The eighteenth line of each record is read and discarded.
		level_s=sr.ReadLine();
		}
		}
		level_s=sr.ReadLine();
		
		sr.Close();
		
		}
		

		/// <summary>
		/// Builds slot num's initial mesh with four vertices per object at frame frames. Vertices
		/// 0..3 get UVs (u0,v0), (u1,v0), (u0,v1) and (u1,v1), matching corners 0..3 of the record.
		/// </summary>
		public void create_static_object(int num)
		{

				MeshFilter meshFilter =(MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));

				Mesh mesh = meshFilter.mesh;
				
				max_vert=(numero_objects[num]+1)*4;


				
				mesh.Clear();
				
				Vector3[] vertici    = new Vector3[max_vert];
				Vector2[] uv_val     = new Vector2[max_vert];
				int[] triangoli      = new int[max_vert*3];
				
				numero=0;
				
				

for (int n=0; n<=numero_objects[num]; n++)
{
v_int=n*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
				
				vertici[ 0+numero*4].x = posx+vertex[v_int+0];
				vertici[ 0+numero*4].y = posy+vertex[v_int+4];
				vertici[ 0+numero*4].z = 0;
				
				vertici[ 1+numero*4].x = posx+vertex[v_int+1];
				vertici[ 1+numero*4].y = posy+vertex[v_int+5];
				vertici[ 1+numero*4].z = 0;
				
				vertici[ 2+numero*4].x = posx+vertex[v_int+2];
				vertici[ 2+numero*4].y = posy+vertex[v_int+6];
				vertici[ 2+numero*4].z = 0;
				
				vertici[ 3+numero*4].x = posx+vertex[v_int+3];
				vertici[ 3+numero*4].y = posy+vertex[v_int+7];
				vertici[ 3+numero*4].z = 0;
			
				rif_u0=vertex[v_int+12];
				rif_u1=vertex[v_int+13];
				rif_v0=vertex[v_int+14];
				rif_v1=vertex[v_int+15];

				uv_val[ 0+numero*4]   = new Vector2(rif_u0, rif_v0);
				uv_val[ 1+numero*4]   = new Vector2(rif_u1, rif_v0);
				uv_val[ 2+numero*4]   = new Vector2(rif_u0, rif_v1);
				uv_val[ 3+numero*4]   = new Vector2(rif_u1, rif_v1);
				
				// Triangles (0,1,2) and (1,3,2) cover the quad with the same winding.
				triangoli[ 0+numero*6] = 0+numero*4;
				triangoli[ 1+numero*6] = 1+numero*4;
				triangoli[ 2+numero*6] = 2+numero*4;
				triangoli[ 3+numero*6] = 1+numero*4;
				triangoli[ 4+numero*6] = 3+numero*4;
				triangoli[ 5+numero*6] = 2+numero*4;
				
			numero++;
}

				
				mesh.vertices  = vertici;
				mesh.uv        = uv_val;
				mesh.triangles = triangoli;
				
				
				mesh.RecalculateNormals();

				
		}
		
		
		
		/// <summary>
		/// Advances slot num's animation and rewrites its vertex positions, UVs and colours.
		/// Triangles from create_static_object are reused, so the object count must not change
		/// after that call.
		/// </summary>
		public void play_object(int num)
		{
				MeshFilter meshFilter =(MeshFilter)object_animate[num].GetComponent(typeof(MeshFilter));

				Mesh mesh = meshFilter.mesh;
				Vector3[] vertici = mesh.vertices;
				Vector3[] vertici2 = new Vector3[vertici.Length];
				Vector2[] uv_val = new Vector2[vertici.Length];
				Color[] colori_val = new Color[vertici.Length];
				
				// With speed 1 and finish clamped to 7, frames 1..7 play; after that, mode 1 jumps
				// back to start and any other mode stays at 7.
				frames_anim[num]=frames_anim[num]+anim_mode_velocity[num];
				if(frames_anim[num]>anim_mode_finish[num])
				{
				if(anim_mode[num]==1)
				frames_anim[num]=anim_mode_start[num];
				else
				frames_anim[num]=anim_mode_finish[num];
				
				}
				frames=Mathf.RoundToInt(frames_anim[num]);
				
int n;
numero=0;
posz=0;
// Pixels per mesh unit for the click boxes: a 1024-pixel-high screen gives 10, a 768-pixel one
// 7.5.
v_float=(risoluzione_y)/(1024);
v_float=v_float*10;

			for (n=0; n<=numero_objects[num]; n++)
			{
			v_int=n*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			
			
					// Converts the world-space scroll into mesh units and adds 90 per page. With
					// che_pagina_x settled at 10.35, page 1 objects get posx 0 and page 0 objects
					// -90.
					posx = -(che_pagina_x)*(1);

					posx = posx/molt_scala;
					
					float pagina_oggetto=vertex[v_int+16];
					posx=posx+pagina_oggetto*pos_pagina;
			
			
			
			// The background slot ignores paging.
			if(num==1)
			posx=0;
			
			alpha=vertex[v_int+8];
			
			c_red=vertex[v_int+9];
			c_green=vertex[v_int+10];
			c_blu=vertex[v_int+11];
			
			
			// Must run after posx and the colours are set, because it reads posx and may overwrite
			// c_green, c_blu, posz and posz2 for this object.
			verifica_click(n,num);




				// posz and posz2 shift corners 0 and 2 left and corners 1 and 3 right by 0.5, and
				// move corners 0/1 and 2/3 apart vertically by 0.5 each.
				vertici2[ 0+numero*4].x = posx+vertex[v_int+0]+posz;
				vertici2[ 0+numero*4].y = posy+vertex[v_int+4]+posz2;
				vertici2[ 0+numero*4].z = 0;
				
				vertici2[ 1+numero*4].x = posx+vertex[v_int+1]-posz;
				vertici2[ 1+numero*4].y = posy+vertex[v_int+5]+posz2;
				vertici2[ 1+numero*4].z = 0;
				
				vertici2[ 2+numero*4].x = posx+vertex[v_int+2]+posz;
				vertici2[ 2+numero*4].y = posy+vertex[v_int+6]-posz2;
				vertici2[ 2+numero*4].z = 0;
				
				vertici2[ 3+numero*4].x = posx+vertex[v_int+3]-posz;
				vertici2[ 3+numero*4].y = posy+vertex[v_int+7]-posz2;
				vertici2[ 3+numero*4].z = 0;
			
			
			
				
			// An unlocked level button takes its UVs from object 9's record, using the unlock
			// rules of gestione_click_pulsanti; position and colour still come from its own
			// record.
			if((n>=23)&&(n<=26))
			{
			if(max_livello_superato>=(n-22))
			v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			}
			
			if((n>=27)&&(n<=31))
			{
			if(max_livello_superato>=(31-n+5))
			v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			if((n>=34)&&(n<=38))
			{
			if(max_livello_superato>=(n-24))
			v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			if((n>=39)&&(n<=43))
			{
			if(max_livello_superato>=(n-24))
			v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			
			if((n>=10)&&(n<=14))
			{
						if(max_livello_superato>=(n+10))
						v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			if((n==8))
			{
						if(max_livello_superato>=(25))
						v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			if((n==15))
			{
						if(max_livello_superato>=(26))
						v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			if((n==32))
			{
						if(max_livello_superato>=(27))
						v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			if((n==18))
			{
						if(max_livello_superato>=(28))
						v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			
			if((n==16))
			{
						if(max_livello_superato>=(29))
						v_int=9*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
			// Level 30's button takes its UVs from object 55 instead.
			if((n==7))
			{
					if(max_livello_superato>=(30))
					v_int=55*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			}
				rif_u0=vertex[v_int+12];
				rif_u1=vertex[v_int+13];
				rif_v0=vertex[v_int+14];
				rif_v1=vertex[v_int+15];
				

				uv_val[ 0+numero*4]   = new Vector2(rif_u0, rif_v0);
				uv_val[ 1+numero*4]   = new Vector2(rif_u1, rif_v0);
				uv_val[ 2+numero*4]   = new Vector2(rif_u0, rif_v1);
				uv_val[ 3+numero*4]   = new Vector2(rif_u1, rif_v1);
				
				colori_val[ 0+numero*4]   = new Color(c_red,c_green,c_blu,alpha);
				colori_val[ 1+numero*4]   = new Color(c_red,c_green,c_blu,alpha);
				colori_val[ 2+numero*4]   = new Color(c_red,c_green,c_blu,alpha);
				colori_val[ 3+numero*4]   = new Color(c_red,c_green,c_blu,alpha);
				
				uv_val[ 0+numero*4]   = new Vector2(rif_u0, rif_v0);
				uv_val[ 1+numero*4]   = new Vector2(rif_u1, rif_v0);
				uv_val[ 2+numero*4]   = new Vector2(rif_u0, rif_v1);
				uv_val[ 3+numero*4]   = new Vector2(rif_u1, rif_v1);
				
			
				numero++;
				
				
				// Restores this object's own index before recording its click box.
				v_int=n*max_vertex+(numero_objects[num]+1)*frames*max_vertex+partenza_array_anim[num];
			
			
			// The box spans corner 0, corner 1's x and corner 2's y, without the highlight
			// offsets; gestione_click_pulsanti reads it on the next frame.
			if((pulsante_click[n]==1)&&(num<1))
			{
			pos_x_click[n*2]=risoluzione_x/2+((posx + vertex[v_int])*v_float);
			pos_y_click[n*2]=risoluzione_y/2+((posy + vertex[v_int+4])*v_float);

			pos_x_click[(n*2)+1]=risoluzione_x/2+((posx + vertex[v_int+1])*v_float);
			pos_y_click[(n*2)+1]=risoluzione_y/2+((posy + vertex[v_int+6])*v_float);
			}

			}

				


				mesh.vertices  = vertici2;
				mesh.uv = uv_val;
		mesh.colors=colori_val;
				
		}
		
		
		/// <summary>
		/// Hover test for a slot 0 button: rebuilds its box from the current posx and v_int. If
		/// touch 0 (the mouse on desktop) lies inside, it sets the grow offsets and halves green
		/// and blue. No press is needed, so on desktop it follows the pointer.
		/// </summary>
		public void verifica_click(int n,int num)
		{
		// Cleared for every object so only the hovered one grows.
		posz=0;
		posz2=0;
		if((pulsante_click[n]==1)&&(num==0))
		{
		 
		 pos_x_click[n*2]=((risoluzione_x/2)+((posx + vertex[v_int])*v_float));
		 pos_y_click[n*2]=((risoluzione_y/2)+((posy + vertex[v_int+4])*v_float));

		 pos_x_click[(n*2)+1]=((risoluzione_x/2)+((posx + vertex[v_int+1])*v_float));
		 pos_y_click[(n*2)+1]=((risoluzione_y/2)+((posy + vertex[v_int+6])*v_float));
		 
		
		xx=(pos_x_click[n*2]+pos_x_click[(n*2)+1])/2;
		yy=(pos_y_click[n*2]+pos_y_click[(n*2)+1])/2;
		
		
		if(Mathf.Abs(touch_x[0]-xx)<Mathf.Abs(pos_x_click[n*2]-pos_x_click[(n*2)+1])/2)
		{
		
		if(Mathf.Abs(touch_y[0]-yy)<Mathf.Abs(pos_y_click[n*2]-pos_y_click[(n*2)+1])/2)
		{
		posz=-0.5f;
		posz2=0.5f;
		c_green=0.5f;
		c_blu=0.5f;
		Debug.Log("sele  "+n);
		}
		
		}


		}
		}
		
		
		/// <summary>
		/// Missing PlayerPrefs keys read as 0, so with no saved data max_livello_superato is 0 and
		/// only level 0 is selectable.
		/// </summary>
		public void carica_iphone()
		{
		
		
che_personaggio=PlayerPrefs.GetInt("che_personaggio");
		 audio_disattivo=PlayerPrefs.GetInt("volume_disattivo");
		 musica_volume=PlayerPrefs.GetFloat("musica_volume");
		
		 effetti_volume=PlayerPrefs.GetFloat("effetti_volume");
		 dettagli_attivi=PlayerPrefs.GetFloat("dettagli_attivi");
		 che_tipo_palla=PlayerPrefs.GetInt("che_tipo_palla");
		 
		 allenamento=PlayerPrefs.GetInt("allenamento");
		 
		 che_livello=PlayerPrefs.GetInt("che_livello");
		 
		 max_livello_superato=PlayerPrefs.GetInt("max_livello_superato");
		}
		
		/// <summary>
		/// Writes back everything carica_iphone loads except max_livello_superato, which this class
		/// only reads.
		/// </summary>
		public void salva_iphone()
		{
		
		PlayerPrefs.SetInt("che_personaggio",che_personaggio);
		PlayerPrefs.SetInt("volume_disattivo",audio_disattivo);
		PlayerPrefs.SetFloat("musica_volume",musica_volume);
		
		PlayerPrefs.SetFloat("effetti_volume",effetti_volume);
		PlayerPrefs.SetFloat("dettagli_attivi",dettagli_attivi);
		PlayerPrefs.SetInt("che_tipo_palla",che_tipo_palla);
		
PlayerPrefs.SetInt("allenamento",allenamento);
		PlayerPrefs.SetInt("che_livello",che_livello);
		
		}
		
				
     		/// <summary>
     		/// Allocates every array used by Start and Update, so it must run before them.
     		/// touchPhase and tapCount need only indices 0..3 because fingerId is wrapped.
     		/// </summary>
     		public void Main()
		{
max_objects=20;
max_vertex=18;

max_frames_import=new int[max_objects];

partenza_array_anim=new int[max_objects];
object_animate=new GameObject[max_objects];

numero_objects=new int[max_objects];

frames_anim=new float[max_objects];


pos_object_x=new float[max_objects];
pos_object_y=new float[max_objects];


anim_mode=new int[max_objects];
anim_numero=new int[max_objects];
anim_mode_start=new int[max_objects];
anim_mode_finish=new int[max_objects];
anim_layers_start=new int[max_objects];
anim_layers_finish=new int[max_objects];
anim_mode_velocity=new float[max_objects];


touchPhase = new iPhoneTouchPhase[5];

		tapCount = new int[5];

		touch_x = new float[15];
		touch_y = new float[15];
		
		touch_xo = new float[15];
		touch_yo = new float[15];
		
effetti=new AudioClip[20];

pulsante_attivo=new int[152];

// Two position entries per object, so 300 covers objects 0..149.
pulsante_click=new int[300];
pos_x_click=new float[300];
pos_y_click=new float[300];
		}
		
		
}
