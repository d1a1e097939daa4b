/*
 * Runs a main menu whose five pages and a looping background are each one mesh of textured quads,
 * with the corners, colors and UVs of every animation frame read from text assets into one shared
 * float array. Main allocates the arrays; Start loads saved settings, sizes and fills that array
 * in two passes, then builds one mesh per page. Each Update reads touches or the mouse and tests
 * them against button rectangles measured in screen pixels on the previous frame. It then applies
 * page changes, volume sliders and toggles, and rewrites the vertices of the current page and the
 * background for the current frame. Fields such as n, v_int, v_float, posx and frames are scratch
 * values shared across methods, so the order of calls within a frame matters.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {
	int max_objects;
	int max_vertex;
	/// <summary>
	/// Last frame index per animation, read from the fourth line of its text asset; frames 0
	/// through this value are stored.
	/// </summary>
	int [] max_frames_import;
	/// <summary>
	/// Start offset of each animation's block inside vertex, set by read_data_pre_anim.
	/// </summary>
	int [] partenza_array_anim;
	/// <summary>
	/// Running total of floats needed by all animations; its final value sizes vertex.
	/// </summary>
	int dimensione_array_anim;
	GameObject [] object_animate;
	int [] numero_objects;
	/// <summary>
	/// Current fractional frame per animation, advanced by anim_mode_velocity in play_object and
	/// truncated to pick the frame.
	/// </summary>
	float [] frames_anim;
	/// <summary>
	/// Flat store of per-quad records: max_vertex floats per quad, numero_objects+1 quads per
	/// frame, frames in order, and animations back to back from partenza_array_anim.
	/// </summary>
	float [] vertex;
	float [] pos_object_x;
	float [] pos_object_y;
	float c_red,c_green,c_blu,alpha;
	string level_s;
	TextAsset asset;
	private int [] anim_mode;
	private int [] anim_numero;
	private int [] anim_mode_start;
	private int [] anim_mode_finish;
	private int [] anim_layers_start;
	private int [] anim_layers_finish;
	private float [] anim_mode_velocity;
	iPhoneTouch touch;
	private int tocchi;
	private iPhoneTouchPhase[] touchPhase;
	private int[] tapCount;
	/// <summary>
	/// Current touch positions in screen pixels, by touch order; -1000 marks an empty slot.
	/// touch_xo and touch_yo keep last frame's values, so a negative old value means a new press
	/// and the difference gives a drag distance.
	/// </summary>
	private float [] touch_x;
	private float [] touch_y;
	private float [] touch_xo;
	private float [] touch_yo;
	private float divisore;
	private float v_float,v_float2;
	private float posx,posy,posz,posz2;
	private System.IO.StreamReader sr;
	private int numero;
	private int max_vert;
	private int frames;
	private int tipo_export;
	private int max_layers;
	/// <summary>
	/// Shared loop counters and scratch values; n and v_int are overwritten by several methods, so
	/// a value does not survive a call to another method.
	/// </summary>
	private int n,k,ff,v_int;
	private float rif_u0,rif_u1,rif_v0,rif_v1;
	private float xx2,yy2;
	private int xm,ym;
	private int inizio;
	private float molt_scala;
	private AudioClip [] effetti;
	private int premuto_pulsante_tempo;
	private int premuto_pulsante;
	private int partenza_anim;
	private int difficolta;
	private int pagina;
	private int [] pulsante_attivo;
	private float risoluzione_x,risoluzione_y;
	private float xx,yy;
	private int aum_anim;
	private float rapporto_risoluzione;
	private float spostamento_sx;
	/// <summary>
	/// Platform flags set by controllo_risoluzione from the screen size; when both are 0 the input
	/// is handled as a desktop mouse.
	/// </summary>
	private int ios_attivo;
	private int android_attivo;
	//ROBA SALVATA
	private int che_personaggio;
	private int audio_disattivo;
	/// <summary>
	/// Slider value kept in [-7.3, 7.3]; Update maps musica_volume to a 0..1 music volume.
	/// </summary>
	private float musica_volume;
	private float effetti_volume;
	private float dettagli_attivi;
	private int allenamento;
	private int che_tipo_palla;
	/// <summary>
	/// Visible page: 0 uses menu0, 1 exit0, 2 options0, 3 records0, 4 scelta0, matching the indices
	/// of object_animate set in Start.
	/// </summary>
	private int che_pagina;
	private string v_string;
	/// <summary>
	/// 1 marks which quad indices of the current page mesh act as buttons; rebuilt every frame by
	/// gestione_click_pulsanti.
	/// </summary>
	private int [] pulsante_click;
	/// <summary>
	/// Screen-pixel bounds of each button: entries n*2 and n*2+1 hold two opposite edges, written
	/// by verifica_click while drawing.
	/// </summary>
	private float [] pos_x_click;
	private float [] pos_y_click;
	/// <summary>
	/// Frame countdown after a press; new presses register only while it is below 0.
	/// </summary>
	private int premuto_pressione,premuto_old;
	int [] max_palleggi_record;
	/// <summary>
	/// Decimal digits of the six records, five per record at offset record*10, most significant
	/// first.
	/// </summary>
	int [] valore_num;
	int quale_pulsante_toccato,quale_pulsante_toccato_num;
	/// <summary>
	/// Queued page switch code (3 to 6) and its frame delay, consumed by controlla_il_click; -1
	/// means none.
	/// </summary>
	int attiva_func,tempo_attiva_func;
	/// <summary>
	/// Order matters: carica_iphone needs the arrays from Main, every read_data_pre_anim must
	/// finish before vertex is allocated because only then is dimensione_array_anim final, and
	/// read_anim must fill vertex before create_static_object reads it.
	/// </summary>
	public void Start () {
		carica_iphone();
		read_data_pre_anim(0,"menu/menu0");
		read_data_pre_anim(1,"menu/exit0");
		read_data_pre_anim(2,"menu/options0");
		read_data_pre_anim(3,"menu/records0");
		read_data_pre_anim(4,"menu/scelta0");
		read_data_pre_anim(5,"menu/sfondo0");

		vertex=new float [dimensione_array_anim]; // ci vuole qua sennò da errori
	
		read_anim(0,"menu/menu0");
		read_anim(1,"menu/exit0");
		read_anim(2,"menu/options0");
		read_anim(3,"menu/records0");
		read_anim(4,"menu/scelta0");
		read_anim(5,"menu/sfondo0");

		//menu
		object_animate[0]=Instantiate(Resources.Load("quad3",typeof(GameObject))) as GameObject;
		object_animate[0].renderer.sharedMaterial=Resources.Load("menu/Materials/menu0",typeof(Material))as Material;
		create_static_object(0);
		// Mode 0 plays frames 0 to 180 once at one frame per Update and then holds the last frame.
		play_anim(0,0,100,0,7,  0,180,1);

		//exit
		object_animate[1]=Instantiate(Resources.Load("quad3",typeof(GameObject))) as GameObject;
		object_animate[1].renderer.sharedMaterial=Resources.Load("menu/Materials/exit0",typeof(Material))as Material;
		create_static_object(1);
		play_anim(1,0,120,0,7,   0,180,1);

		//options
		object_animate[2]=Instantiate(Resources.Load("quad3",typeof(GameObject))) as GameObject;
		object_animate[2].renderer.sharedMaterial=Resources.Load("menu/Materials/options0",typeof(Material))as Material;
		create_static_object(2);
		play_anim(2,0,120,0,7,   0,180,1);

		//records
		object_animate[3]=Instantiate(Resources.Load("quad3",typeof(GameObject))) as GameObject;
		object_animate[3].renderer.sharedMaterial=Resources.Load("menu/Materials/records0",typeof(Material))as Material;
		create_static_object(3);
		play_anim(3,0,121,0,7,   0,180,1);

		//scelta
		object_animate[4]=Instantiate(Resources.Load("quad3",typeof(GameObject))) as GameObject;
		object_animate[4].renderer.sharedMaterial=Resources.Load("menu/Materials/scelta0",typeof(Material))as Material;
		create_static_object(4);
		play_anim(4,0,121,0,7,   0,180,1);

		//sfondo
		object_animate[5]=Instantiate(Resources.Load("quad3",typeof(GameObject))) as GameObject;
		object_animate[5].renderer.sharedMaterial=Resources.Load("menu/Materials/sfondo0",typeof(Material))as Material;
		create_static_object(5);
		// The background uses mode 1, so play_object wraps it back to frame 0 after frame 950, or
		// after the last imported frame if that is lower.
		play_anim(5,1,121,0,7,   0,950,1);

		effetti[0]=Resources.Load("audio/kick1",typeof(AudioClip))as AudioClip;

		premuto_pulsante=-1;
	}

	/// <summary>
	/// Follows the device only between the two portrait orientations; any other orientation leaves
	/// the screen orientation unchanged.
	/// </summary>
	public void orientamento () {
		if(iPhoneInput.orientation==iPhoneOrientation.Portrait)iPhoneSettings.screenOrientation=iPhoneScreenOrientation.Portrait;
		if(iPhoneInput.orientation==iPhoneOrientation.PortraitUpsideDown)iPhoneSettings.screenOrientation=iPhoneScreenOrientation.PortraitUpsideDown;
	}

	public void Update () {
		orientamento();

		v_float=0;
		// Maps the slider range -7.3..7.3 linearly to 0..1, so 0 gives 0.5 and 7.3 gives 1; with
		// audio off the music is silent.
		if(audio_disattivo==0)v_float=( (7.3f+musica_volume)/14.6f);
		Audio_manager2.inst.musica_source.volume=v_float;

		// On desktop the thread sleeps 27 ms each frame; on devices the target frame rate is 30.
		if(ios_attivo==0 && android_attivo==0)System.Threading.Thread.Sleep(27);
		else Application.targetFrameRate=30;

		controllo_risoluzione();

		premuto_pulsante_tempo--;

		xm=(int)Input.mousePosition.x;
		ym=(int)Input.mousePosition.y;

		//fisica_dita
		for(n=0;n<=3;n++) touch_xo[n]=touch_x[n];
		for(n=0;n<=3;n++) touch_yo[n]=touch_y[n];

		for(n=0;n<=3;n++) touch_x[n]=-1000;
		for(n=0;n<=3;n++) touch_y[n]=-1000;

		tocchi=-1;
		for(int i=0;i<iPhoneInput.touchCount;i++)  {
			touch=iPhoneInput.GetTouch(i);
			tocchi=i;
			// Phase and tap count are stored by finger id folded into 0..3, while positions use
			// the loop index i.
			var index=touch.fingerId;
			if(index>=4)index=index % 4;
			touchPhase[index] = touch.phase;
			tapCount[index] = touch.tapCount;
			touch_x[i]=touch.position.x;
			touch_y[i]=touch.position.y;
		}

		// On desktop the mouse always fills slot 0, so touch_x[0] is never -1000 there and the hit
		// test relies on mouse button state instead.
		if(ios_attivo==0 && android_attivo==0)
		for(n=0;n<=0;n++) {
			touch_x[n]=xm;
			touch_y[n]=ym;
		}

		xx2=-200;yy2=-200;
		if(Input.GetMouseButtonDown(0)) {	
			Ray ray=Camera.main.ScreenPointToRay(new Vector3(touch_x[0] ,touch_y[0],0));
			RaycastHit hit;

			if (Physics.Raycast (ray,out hit,100)) {
				xx2=hit.point.x;
				yy2=hit.point.y;
			}			
		}


		molt_scala=0.115f;

		gestione_click_pulsanti();

		// Only the current page is shown; object 5, the background, is redrawn every frame at a
		// fixed position and scale.
		for(n=0;n<=4;n++)object_animate[n].renderer.enabled=false;
		object_animate[che_pagina].renderer.enabled=true;
		play_object(che_pagina);
		object_animate[che_pagina].transform.localScale=new Vector3(molt_scala,molt_scala,molt_scala);

		float molt_scala2=0.115f;
		play_object(5);
		object_animate[5].transform.localScale=new Vector3(molt_scala2,molt_scala2,molt_scala2);
		object_animate[5].transform.position=new Vector3(11.5f,0,-3);
	}

	public void gestione_click_pulsanti() {
		// Clears the button map up to index 140, then marks the current page's buttons; these
		// indices are quad indices in the page mesh, because play_object passes its quad index to
		// verifica_click.
		for(n=0;n<=140;n++) pulsante_click[n]=0;


		premuto_pressione--;

		if(che_pagina==0)		{
			pulsante_click[4]=pulsante_click[5]=pulsante_click[7]=pulsante_click[9]=pulsante_click[11]=1;
		}

		if(che_pagina==1)		{
			pulsante_click[3]=pulsante_click[4]=1;
		}

		if(che_pagina==2)		{
			pulsante_click[3]=pulsante_click[9]=pulsante_click[10]=pulsante_click[13]=pulsante_click[14]=1;
		}

		if(che_pagina==3){
			pulsante_click[1]=1;
		}
		if(che_pagina==4)	{
			pulsante_click[1]=pulsante_click[3]=pulsante_click[5]=1;
		}

		// Checks the first two touch slots; a slot counts only when it holds a real position, lies
		// on screen and the press cooldown has run out.
		for(int i=0;i<=1;i++){
			if(touch_x[i]>0 && premuto_pressione<0 && touch_x[i]<risoluzione_x){
				for(n=0;n<=100;n++)if(pulsante_click[n]==1){
					// Centre and size come from the rectangle stored during the previous frame's
					// play_object; before any draw both bounds are 0, the strict comparison fails
					// and nothing is hit. Example: bounds 100 and 300 give centre 200 and half
					// width 100, so x must lie strictly between 100 and 300.
					xx=pos_x_click[n*2+0] + pos_x_click[n*2+1];
					xx*=0.5f;
					yy=pos_y_click[n*2+0] + pos_y_click[n*2+1];
					yy*=0.5f;

					v_float=Mathf.Abs( pos_x_click[n*2+0]- pos_x_click[n*2+1] );
					v_float2=Mathf.Abs( pos_y_click[n*2+0]- pos_y_click[n*2+1] );

					// Inside the rectangle, a device touch counts when its previous position was
					// empty, and a mouse needs a button-down this frame; on page 2 a held touch or
					// button also counts so the sliders can be dragged.
					if(Mathf.Abs(touch_x[i]-xx)<v_float*0.5f && Mathf.Abs(touch_y[i]-yy)< v_float2*0.5f)						
					// iphone
					if( (ios_attivo==1 || android_attivo==1) && ( (touch_x[i]>0 && ( touch_xo[i]<0 || che_pagina==2 ) ) )  ||

					// computer
					(ios_attivo==0 && ( Input.GetMouseButtonDown(0) || (Input.GetMouseButton(0) && che_pagina==2 ) ) ) ) {

						// Sliders 9 and 10 on page 2 skip the cooldown and click sound so dragging
						// updates every frame; any other button blocks new presses for 5 frames.
						if(che_pagina==2 && (n==9 || n==10) ){}
						else {
							premuto_pressione=5;
							if(audio_disattivo==0)audio.PlayOneShot(effetti[0]);
						}

						premuto_old=n;



						// Main-menu buttons queue a page in attiva_func that controlla_il_click
						// applies five frames later; button 9 loads the help scene directly.
						if(che_pagina==0){
							if(n==4 ){attiva_func=3;tempo_attiva_func=5;} //records
							if(n==5 ){attiva_func=4;tempo_attiva_func=5;} //options
							if(n==7 ){attiva_func=5;tempo_attiva_func=5;} //allenamento
							if(n==9 ){che_pagina=0;Application.LoadLevel("help");}
							if(n==11 ){attiva_func=6;tempo_attiva_func=5;} //exit
						}


						// Returning to page 0 bumps aum_anim so play_anim restarts the menu
						// animation from frame 0. Page blocks run in order 0 to 4, so a page
						// changed to 0 here is not handled again by a later block.
						if(che_pagina==1)		{
							if(n==4 ){che_pagina=0;aum_anim++;play_anim(0,0,aum_anim,0,7, 0,180,1);}
							if(n==3 ){che_pagina=1;Application.Quit();}
						}

						if(che_pagina==2)		{
							// Toggles flip between 0 and 1 and set a longer 15-frame cooldown
							// before the next press registers.
							if(n==3 ){che_pagina=2;dettagli_attivi=1-dettagli_attivi;premuto_pressione=15;if(audio_disattivo==0)audio.PlayOneShot(effetti[0]);}
							if(n==13 ){che_pagina=2;audio_disattivo=1-audio_disattivo;premuto_pressione=15;if(audio_disattivo==0)audio.PlayOneShot(effetti[0]);}

							if(n==10 && touch_x[i]>0 && touch_xo[i]>0){
								// Drag distance in pixels times 0.1 moves the slider, clamped to
								// ±7.3; a 30-pixel drag right adds 3. On desktop touch_xo holds
								// last frame's mouse x, so mouse drags work the same way.
								musica_volume+=(touch_x[i]-touch_xo[i])*0.1f;
								if(musica_volume<-7.3f)musica_volume=-7.3f;
								if(musica_volume>7.3f)musica_volume=7.3f;
							}

							if(n==9 && touch_x[i]>0 && touch_xo[i]>0){
								effetti_volume+=(touch_x[i]-touch_xo[i])*0.1f;
								if(effetti_volume<-7.3f)effetti_volume=-7.3f;
								if(effetti_volume>7.3f)effetti_volume=7.3f;
							}

							// Leaving options stores the settings through salva_iphone.
							if(n==14 ){che_pagina=0;aum_anim++;play_anim(0,0,aum_anim,0,7,   0,180,1);salva_iphone();}
						}

						if(che_pagina==3)		{
							if(n==1 ){che_pagina=0;aum_anim++;play_anim(0,0,aum_anim,0,7, 0,180,1);}
						}

						if(che_pagina==4)		{
							if(n==5 ){che_pagina=0;aum_anim++;play_anim(0,0,aum_anim,0,7, 0,180,1);}
							if(n==1 ){che_pagina=4;Application.LoadLevel("seleziona_livello");}
							// Training mode is written to PlayerPrefs before the selection scene
							// loads.
							if(n==3 ){che_pagina=4;allenamento=1;salva_iphone();Application.LoadLevel("selezione");}
						}


					}
				}
			}
		}
		// Runs every frame, even without a touch, so a queued page switch keeps counting down.
		controlla_il_click();
	}

	/// <summary>
	/// Any portrait-shaped screen sets android_attivo; the four listed portrait sizes also set
	/// ios_attivo. Nothing in this class sets either flag back to 0.
	/// </summary>
	public void controllo_risoluzione() {
		risoluzione_x=Screen.width;
		risoluzione_y=Screen.height;
		if(risoluzione_x<risoluzione_y)android_attivo=1;
		if( (risoluzione_x==768 && risoluzione_y==1024) || (risoluzione_x==320 && risoluzione_y==480) ||
			(risoluzione_x==1536 && risoluzione_y==2048) || (risoluzione_x==640 && risoluzione_y==1136))
			ios_attivo=1;
	}

	public void OnGUI () {
		GUI.color=new Color( 1,0,0);

		if(ios_attivo==0 && android_attivo==0)
		for(n=0;n<=4;n++) {
		}
	}


	//////////////////////////////////////////////
	//funzione animazioni play anim
	///////////////////////////////////////////////

	public void play_anim(int num, int tipo,int number,int start_layers,int finish_layers,int start,int finish,float anim_speed ) {
		// Callers pass a new aum_anim as number to force a restart; tipo 1 loops in play_object,
		// and any other value holds on the finish frame.
		if(anim_numero[num] != number) {
			anim_numero[num]=-5;
			anim_mode[num]  = tipo;
			anim_mode_start[num] = start;
			anim_mode_finish[num] = finish;
			anim_mode_velocity[num] = anim_speed;
			anim_layers_start[num]=start_layers;
			anim_layers_finish[num]=finish_layers;
			// Start and finish are clamped to the last imported frame; the background asks for
			// 950, and with 200 imported frames it stops at 200.
			if(anim_mode_start[num]>=max_frames_import[num])anim_mode_start[num]=max_frames_import[num];
			if(anim_mode_finish[num]>=max_frames_import[num])anim_mode_finish[num]=max_frames_import[num];
			
			frames_anim[num]= start;
		} 
	}

	//////////////////////////////////////////////
	//funzione lettura dati da file
	///////////////////////////////////////////////

	public void read_data_pre_anim(int num, string path2) {//----------------------------------
		// First pass reads only the header: the fourth line is the last frame index and the fifth
		// the last quad index. The reserved size covers every frame plus one extra frame of quads;
		// numero_objects 13 and max_frames_import 200 with max_vertex 18 reserve 14*18*201 + 14*18
		// = 50904 floats.
		asset=Resources.Load(path2,typeof(TextAsset))as TextAsset;
		divisore= 100000;
		sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));	
		level_s=sr.ReadLine();level_s=sr.ReadLine();level_s=sr.ReadLine();level_s=sr.ReadLine();max_frames_import[num]= UnityScript.Lang.UnityBuiltins.parseInt(level_s);
		level_s=sr.ReadLine();numero_objects[num]= UnityScript.Lang.UnityBuiltins.parseInt(level_s); partenza_array_anim[num]=dimensione_array_anim;
		dimensione_array_anim+= (numero_objects[num]+1)*max_vertex* (max_frames_import[num]+1)+(numero_objects[num]+1)*max_vertex;
		
		sr.Close();
	}

	/// <summary>
	/// Second pass over the same asset: skips the same header plus one more line, then reads 17
	/// lines per quad per frame, each record followed by one separator line.
	/// </summary>
	public void read_anim(int num, string path2) {//----------------------------------
		asset=Resources.Load(path2,typeof(TextAsset))as TextAsset;
		divisore= 100000;
		sr=new System.IO.StreamReader(new System.IO.MemoryStream(asset.bytes));	
		level_s=sr.ReadLine();level_s=sr.ReadLine();level_s=sr.ReadLine();level_s=sr.ReadLine();max_frames_import[num]= UnityScript.Lang.UnityBuiltins.parseInt(level_s);
		level_s=sr.ReadLine();numero_objects[num]= UnityScript.Lang.UnityBuiltins.parseInt(level_s);
		level_s=sr.ReadLine();

		divisore=100000;
		for(ff=0;ff<=max_frames_import[num];ff++){
			for(n=0;n<=numero_objects[num];n++) {
				// Offset = quad*max_vertex + frame*quads per frame*max_vertex, plus the
				// animation's start; quad 2 of frame 1 with 14 quads is 36 + 252 = 288 past the
				// start.
				v_int=max_vertex*n+max_vertex*(numero_objects[num]+1)*ff;
				v_int=v_int + partenza_array_anim[num];
				// Values 0-3 are the corner x coordinates, 4-7 the corner y coordinates (negated),
				// 8-11 alpha, red, green and blue, and 12-15 the u0, u1, v0, v1 texture bounds;
				// every value except index 16 is divided by 100000.
				level_s=sr.ReadLine();vertex[v_int+0]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+1]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+2]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+3]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+4]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /-divisore;
				level_s=sr.ReadLine();vertex[v_int+5]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /-divisore;
				level_s=sr.ReadLine();vertex[v_int+6]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /-divisore;
				level_s=sr.ReadLine();vertex[v_int+7]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /-divisore;
				level_s=sr.ReadLine();vertex[v_int+8]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+9]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+10]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+11]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+12]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+13]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+14]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				level_s=sr.ReadLine();vertex[v_int+15]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) /divisore;
				// Index 16 is kept unscaled; play_object uses it only for the background's
				// horizontal offset. Slot 17 of each record is never filled.
				level_s=sr.ReadLine();vertex[v_int+16]=UnityScript.Lang.UnityBuiltins.parseFloat(level_s) ;
				level_s=sr.ReadLine();
			}
		}

		level_s=sr.ReadLine();
		sr.Close();
	}


	//////////////////////////////////////////////
	//funzione creazione static object
	///////////////////////////////////////////////

	public void create_static_object(int num) {//menu sfondo----------------------------------
		// Builds the mesh from the record at the frame in the field frames, offset by the shared
		// posx and posy. play_object later rewrites only vertices, UVs and colors, so the vertex
		// count and triangles set here stay in use.
		MeshFilter filter =(MeshFilter) object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh = filter.mesh;
		mesh.Clear();

		max_vert=(numero_objects[num]+1)*4;

		Vector3[] vertices2 = new Vector3[max_vert];
		Vector2[] uvs = new Vector2[max_vert];
		int[] triangles = new int[max_vert*3];

		numero=0;

		for(var i=0; i<=numero_objects[num];i++) {
	       	v_int=i*max_vertex +(numero_objects[num]+1)*frames*max_vertex + partenza_array_anim[num];

			vertices2[0+numero*4]=new Vector3(posx+vertex[v_int],posy+vertex[v_int+4],0);
			vertices2[1+numero*4]=new Vector3(posx+vertex[v_int+1],posy+vertex[v_int+5],0);
			vertices2[2+numero*4]=new Vector3(posx+vertex[v_int+2],posy+vertex[v_int+6],0);
			vertices2[3+numero*4]=new Vector3(posx+vertex[v_int+3],posy+vertex[v_int+7],0);

			rif_u0=vertex[v_int+12];	rif_u1=vertex[v_int+13];	rif_v0=vertex[v_int+14];	rif_v1=vertex[v_int+15];

			// Corner 0 takes (u0,v0), 1 (u1,v0), 2 (u0,v1) and 3 (u1,v1); triangles 0-1-2 and
			// 1-3-2 cover the quad.
			uvs[0+numero*4]=new Vector2(rif_u0,rif_v0);
			uvs[1+numero*4]=new Vector2(rif_u1,rif_v0);
			uvs[2+numero*4]=new Vector2(rif_u0,rif_v1);
			uvs[3+numero*4]=new Vector2(rif_u1,rif_v1);

			triangles[0+numero*6]=0+numero*4;triangles[1+numero*6]=1+numero*4;	triangles[2+numero*6]=2+numero*4;
			triangles[3+numero*6]=1+numero*4;triangles[4+numero*6]=3+numero*4;	triangles[5+numero*6]=2+numero*4;
			numero++;
	   	}
		mesh.vertices=vertices2;
		mesh.uv = uvs;
		mesh.triangles=triangles;
		mesh.RecalculateNormals();
	}

	//////////////////////////////////////////////
	//funzione play object
	///////////////////////////////////////////////

	public void play_object(int num) {//----------------------------------
		// Advances the frame by anim_mode_velocity; past finish, mode 1 wraps to start and other
		// modes hold at finish. With velocity 1 and finish 180, a mode-0 animation stops on frame
		// 180.
		MeshFilter filter =(MeshFilter) object_animate[num].GetComponent(typeof(MeshFilter));
		Mesh mesh = filter.mesh;
		Vector3[] vertices=mesh.vertices;

		Vector3[] newVertices = new Vector3[vertices.Length];
		Vector2[] uvs = new Vector2[vertices.Length];
		Color[] col=new Color[vertices.Length];

		//anim
		frames_anim[num]=frames_anim[num]+anim_mode_velocity[num];
		if(frames_anim[num]>anim_mode_finish[num]){
			if(anim_mode[num]==1)frames_anim[num]=anim_mode_start[num];
			else frames_anim[num]=anim_mode_finish[num];
		}

		frames=(int)frames_anim[num];

		//anim
		numero=0;
		posz=0;
		// Pixels per mesh unit for verifica_click: screen height/1024*10 at the default scale; a
		// 768-pixel-high screen gives 7.5.
		v_float=risoluzione_y / 1024 * 10 * (molt_scala/0.115f);

		//punteggi
		for(n=0;n<=5;n++) {
			v_int=max_palleggi_record[n];
			if(v_int>99999)v_int=99999;
			valore_num[0+n*10]=v_int/10000;
			valore_num[1+n*10]=(v_int-valore_num[0+n*10]*10000 )/1000;
			valore_num[2+n*10]=(v_int-valore_num[0+n*10]*10000 -valore_num[1+n*10]*1000)/100;
			valore_num[3+n*10]=(v_int-valore_num[0+n*10]*10000 -valore_num[1+n*10]*1000 -valore_num[2+n*10]*100)/10;
			valore_num[4+n*10]=v_int-valore_num[0+n*10]*10000 -valore_num[1+n*10]*1000 -valore_num[2+n*10]*100 -valore_num[3+n*10]*10;
		}


		quale_pulsante_toccato=-1;

		for(var i=0; i<=numero_objects[num];i++) {
			// posz and posz2 are reset here and set by verifica_click when the quad is under touch
			// 0.
			posx=0;posy=0;posz=0;posz2=0;

			// Extra offsets in mesh units for some main-menu quads on iOS; 500 moves quads 11 and
			// 12 far to the side.
			if(num==0 && ios_attivo==1){
				if(i>=11 && i<=12)posx=posx+500;
				if(i>=5 && i<=6)posx=posx+4;
				if(i>=7 && i<=8){posx=posx+7;posy=posy-5.5f;}
				if(i>=9 && i<=10){posx=posx+5;posy=posy-15.5f;}
			}

			// Options slider knobs, quads 12 and 11, move right by their slider value.
			if(num==2){
				if(i==12)posx+=musica_volume;
				if(i==11)posx+=effetti_volume;
			}

			v_int=i*max_vertex +(numero_objects[num]+1)*frames*max_vertex;

			v_int=v_int + partenza_array_anim[num];

			// Background only: the offset is value*100 - 100, so a stored 1 leaves it in place.
			float molti_x=vertex[v_int+16]; 
			if(num==5)
			posx=posx+molti_x*100-100;

			alpha=vertex[v_int+8];
			c_red=vertex[v_int+9];                    
			c_green=vertex[v_int+10];
			c_blu=vertex[v_int+11];
	    
 
			//sistema click
			verifica_click(i,num);
			//sistema click


			newVertices[0+numero*4]=new Vector3(posx+vertex[v_int]+posz,posy+vertex[v_int+4]+posz2,0);
			// A highlighted quad has posz -0.5 and posz2 0.5, shifting corners 0 and 2 by -0.5 in
			// x and corners 1 and 3 by +0.5, with corners 0 and 1 up 0.5 and corners 2 and 3 down
			// 0.5.
			newVertices[1+numero*4]=new Vector3(posx+vertex[v_int+1]-posz,posy+vertex[v_int+5]+posz2,0);
			newVertices[2+numero*4]=new Vector3(posx+vertex[v_int+2]+posz,posy+vertex[v_int+6]-posz2,0);
			newVertices[3+numero*4]=new Vector3(posx+vertex[v_int+3]-posz,posy+vertex[v_int+7]-posz2,0);

			// Toggle icons keep their position but take quad 4's UVs when audio is off (quad 13)
			// or details are on (quad 3).
			if(num==2){
				if(i==13){if(audio_disattivo==0)v_int=13*max_vertex +(numero_objects[num]+1)*frames*max_vertex;else v_int=4*max_vertex +(numero_objects[num]+1)*frames*max_vertex;v_int=v_int + partenza_array_anim[num];}
				if(i==3){if(dettagli_attivi==0)v_int=3*max_vertex +(numero_objects[num]+1)*frames*max_vertex;else v_int=4*max_vertex +(numero_objects[num]+1)*frames*max_vertex;v_int=v_int + partenza_array_anim[num];}
			}

			// Records page: quads 2-31 are six groups of five digits, each taking the UVs of quad
			// digit+2, so quads 2-11 hold the glyphs 0-9 and digit 7 uses quad 9. The groups show
			// records 1, 3, 5, 0, 2 and 4 in that order.
			if(num==3){
				for(k=0;k<=4;k++)
				if(i==2+k){v_int=(valore_num[k+10]+2)*max_vertex +(numero_objects[num]+1)*frames*max_vertex;	v_int=v_int + partenza_array_anim[num];}
				for(k=0;k<=4;k++)
				if(i==7+k){v_int=(valore_num[k+30]+2)*max_vertex +(numero_objects[num]+1)*frames*max_vertex;	v_int=v_int + partenza_array_anim[num];}
				for(k=0;k<=4;k++)
				if(i==12+k){v_int=(valore_num[k+50]+2)*max_vertex +(numero_objects[num]+1)*frames*max_vertex;	v_int=v_int + partenza_array_anim[num];}

				for(k=0;k<=4;k++)
				if(i==17+k){v_int=(valore_num[k+0]+2)*max_vertex +(numero_objects[num]+1)*frames*max_vertex; v_int=v_int + partenza_array_anim[num];}
				for(k=0;k<=4;k++)
				if(i==22+k){v_int=(valore_num[k+20]+2)*max_vertex +(numero_objects[num]+1)*frames*max_vertex;	v_int=v_int + partenza_array_anim[num];}
				for(k=0;k<=4;k++)
				if(i==27+k){v_int=(valore_num[k+40]+2)*max_vertex +(numero_objects[num]+1)*frames*max_vertex;	v_int=v_int + partenza_array_anim[num];}
			}

			rif_u0=vertex[v_int+12];	rif_u1=vertex[v_int+13];	rif_v0=vertex[v_int+14];	rif_v1=vertex[v_int+15];

			uvs[0+numero*4]=new Vector2(rif_u0,rif_v0);
			uvs[1+numero*4]=new Vector2(rif_u1,rif_v0);
			uvs[2+numero*4]=new Vector2(rif_u0,rif_v1);
			uvs[3+numero*4]=new Vector2(rif_u1,rif_v1);

			// Colors come from the quad's own record even when the UVs were swapped, so the tint
			// from verifica_click still applies.
			col[0+numero*4]=new Color(c_red, c_green, c_blu,alpha);
			col[1+numero*4]=new Color(c_red, c_green, c_blu,alpha);
			col[2+numero*4]=new Color(c_red, c_green, c_blu,alpha);
			col[3+numero*4]=new Color(c_red, c_green, c_blu,alpha);

			uvs[0+numero*4]=new Vector2(rif_u0,rif_v0);
			uvs[1+numero*4]=new Vector2(rif_u1,rif_v0);
			uvs[2+numero*4]=new Vector2(rif_u0,rif_v1);
			uvs[3+numero*4]=new Vector2(rif_u1,rif_v1);

			numero++;

			v_int=i*max_vertex +(numero_objects[num]+1)*frames*max_vertex;
			v_int=v_int + partenza_array_anim[num];

		}
		// The new arrays are sized from mesh.vertices, so they match the vertex count set by
		// create_static_object.
		mesh.vertices = newVertices;
		mesh.uv=uvs;		
		mesh.colors=col;
	}

	//////////////////////////////////////////////
	//funzione gestione click sui box
	///////////////////////////////////////////////

	public void verifica_click(int n, int num) {//----------------------------------
		// Parameter n is the quad index and hides the field n. Only button quads on pages 0-4 are
		// measured: the x bounds come from corners 0 and 1, the y bounds from corners 0 and 2,
		// mapped to pixels around the screen centre with v_float; width 1024, x 10 and v_float 7.5
		// give 512 + 75 = 587.
		posz=posz2=0;
		if(pulsante_click[n]==1 && num<5){
			pos_x_click[n*2+0]=risoluzione_x*0.5f + (posx+vertex[v_int+0])*v_float;
			pos_y_click[n*2+0]=risoluzione_y*0.5f + (posy+vertex[v_int+4])*v_float;
				
			pos_x_click[n*2+1]=risoluzione_x*0.5f + (posx+vertex[v_int+1])*v_float;
			pos_y_click[n*2+1]=risoluzione_y*0.5f + (posy+vertex[v_int+6])*v_float;

			xx=pos_x_click[n*2+0] + pos_x_click[n*2+1];
			xx*=0.5f;
			yy=pos_y_click[n*2+0] + pos_y_click[n*2+1];
			yy*=0.5f;

			// When touch 0 lies strictly inside, the quad is highlighted: posz and posz2 move its
			// corners, and green and blue drop to 0.5.
			if(Mathf.Abs(touch_x[0]-xx)<Mathf.Abs(pos_x_click[n*2+0]- pos_x_click[n*2+1] )*0.5f 
			&& Mathf.Abs(touch_y[0]-yy)< Mathf.Abs(pos_y_click[n*2+0]- pos_y_click[n*2+1] )*0.5f) {
				posz=-0.5f;
				posz2=0.5f;
				c_green=0.5f;c_blu=0.5f;
			}
		}
	}

		//////////////////////////////////////////////
	//funzione carica dati iphone
	///////////////////////////////////////////////

	public void carica_iphone() {
		// Missing keys read as 0, so a first run starts with audio on, both sliders at 0 and
		// details off. The audio flag is stored under the key volume_disattivo, and the six
		// records are read here but not written by salva_iphone.
		che_personaggio=PlayerPrefs.GetInt ("che_personaggio");
		audio_disattivo=PlayerPrefs.GetInt ("volume_disattivo");
		musica_volume=PlayerPrefs.GetFloat ("musica_volume");
		effetti_volume=PlayerPrefs.GetFloat ("effetti_volume");
		dettagli_attivi=PlayerPrefs.GetFloat ("dettagli_attivi");
		che_tipo_palla=PlayerPrefs.GetInt ("che_tipo_palla");
		allenamento=PlayerPrefs.GetInt ("allenamento");

		for(n=0;n<=5;n++)max_palleggi_record[n]=PlayerPrefs.GetInt ("max_palleggi_record_"+n);
	}

	//////////////////////////////////////////////
	//funzione salva dati iphone
	///////////////////////////////////////////////

	public void salva_iphone() {
		// Writes the same settings carica_iphone reads, except the records.
		PlayerPrefs.SetInt ("che_personaggio",che_personaggio);
		PlayerPrefs.SetInt ("volume_disattivo",audio_disattivo);
		PlayerPrefs.SetFloat ("musica_volume",musica_volume);
		PlayerPrefs.SetFloat ("effetti_volume",effetti_volume);
		PlayerPrefs.SetFloat ("dettagli_attivi",dettagli_attivi);
		PlayerPrefs.SetInt ("che_tipo_palla",che_tipo_palla);
		PlayerPrefs.SetInt ("allenamento",allenamento);
	}

	public void controlla_il_click() {
		// Counts down every frame; once below 0 it applies the queued page, clears attiva_func to
		// -1 and restarts that page's animation with a new aum_anim. The counter keeps falling
		// while nothing is queued, so each new queue must reset it, as the page 0 handlers do.
		tempo_attiva_func--;

		if(tempo_attiva_func<0) {
			//records
			if(attiva_func==3 ){attiva_func=-1;che_pagina=3;aum_anim++;play_anim(3,0,aum_anim,0,7, 0,180,1);}
			//options
			if(attiva_func==4 ){attiva_func=-1;che_pagina=2;aum_anim++;play_anim(2,0,aum_anim,0,7, 0,180,1);}
			//allenamento
			if(attiva_func==5 ){attiva_func=-1;che_pagina=4;aum_anim++;play_anim(4,0,aum_anim,0,7, 0,180,1);}
			//exit
			if(attiva_func==6 ){attiva_func=-1;che_pagina=1;aum_anim++;play_anim(1,0,aum_anim,0,7, 0,180,1);}
		}
	}

	/// <summary>
	/// Allocates every array the other methods index, so it must run before Start. max_vertex 18 is
	/// the record length in vertex; the touch position arrays have 15 slots, and the input loop
	/// writes one slot per active touch.
	/// </summary>
	public void Main() {
		max_objects=20;
		max_vertex=18;
		max_frames_import=new int [max_objects];
		partenza_array_anim=new int [max_objects];
		object_animate=new GameObject [max_objects];
		numero_objects=new int [max_objects];
		frames_anim=new float [max_objects];
		pos_object_x=new float [max_objects];
		pos_object_y=new float [max_objects];
		anim_mode=new int [max_objects];
		anim_numero=new int [max_objects];
		anim_mode_start=new int [max_objects];
		anim_mode_finish=new int [max_objects];
		anim_layers_start=new int [max_objects];
		anim_layers_finish=new int [max_objects];
		anim_mode_velocity=new float [max_objects];
		touchPhase=new iPhoneTouchPhase [5];
		tapCount=new int [5];
		touch_x=new float [15];
		touch_y=new float [15];
		touch_xo=new float [15];
		touch_yo=new float [15];
		effetti=new AudioClip [20];
		pulsante_attivo=new int [152];
		pulsante_click=new int [400];
		pos_x_click=new float [400];
		pos_y_click=new float [400];
		max_palleggi_record=new int [10];
		valore_num=new int [500];
	}

}
