// The host's part of Unity, with the stand-in: it sets the screen and the frame time, runs the
// loading scene, builds the level scene and calls its scripts each frame with the touches typed on
// standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// The level scene as the scripts expect it: the ball with its joystick, the camera pivot with its
// floating one, and the main camera as the pivot's child.
public class Seviye {
	public Rigidbody kup;
	public Joystick solJoystick, sagJoystick;
	public KupHareket kupHareket;
	public KameraHareket kameraHareket;
	public Transform kamera;

	public Seviye () {
		GameObject kupObjesi=new GameObject();
		kup=kupObjesi.AddComponent<Rigidbody>();
		solJoystick=kupObjesi.AddComponent<Joystick>();
		solJoystick.joystickTexture=new Texture2D();
		kupHareket=kupObjesi.AddComponent<KupHareket>();

		GameObject pivot=new GameObject();
		sagJoystick=pivot.AddComponent<Joystick>();
		sagJoystick.id=1;
		sagJoystick.dinamikKonumlandir=true;
		sagJoystick.joystickTexture=new Texture2D();
		kameraHareket=pivot.AddComponent<KameraHareket>();
		kameraHareket.kupObjesi=kupObjesi.transform;

		GameObject kameraObjesi=new GameObject();
		Camera.main=kameraObjesi.AddComponent<Camera>();
		kamera=kameraObjesi.transform;
		kamera.position=new Vector3(0,3,-6);
		kamera.parent=pivot.transform;

		solJoystick.Start();
		sagJoystick.Start();
		kupHareket.Start();
		kameraHareket.Start();
	}

	// One frame in Unity's order: FixedUpdate and the physics step, then Update, then OnGUI.
	public void Kare () {
		kupHareket.FixedUpdate();
		kup.transform.position+=kup.velocity*Time.deltaTime;
		kupHareket.Update();
		solJoystick.Update();
		sagJoystick.Update();
		kameraHareket.Update();
		solJoystick.OnGUI();
		sagJoystick.OnGUI();
	}
}

public class Program {
	// The loading scene: frames until a level is asked for, at most 100; null when none is.
	public static string Yukle () {
		LoadingSystemTimer zamanlayici=new GameObject().AddComponent<LoadingSystemTimer>();
		zamanlayici.newStyle=new GUIStyle();
		zamanlayici.Start();
		for(int kare=0;kare<100 && Application.loadedLevelName==null;kare++){
			zamanlayici.Update();
			zamanlayici.OnGUI();
		}
		return Application.loadedLevelName;
	}

	// Each argument is a level flag saved as a finished level leaves it; each input line is a frame,
	// its touches "finger:phase:x:y" and the word Escape where that key is pressed.
	public static int Main (string[] args) {
		Screen.width=1280;
		Screen.height=800;
		Time.deltaTime=0.02f;
		foreach(string bayrak in args)
			PlayerPrefs.SetInt(bayrak,1);

		string bolum=Yukle();
		if(bolum==null){
			Console.WriteLine("no level loaded");
			return 1;
		}
		Console.WriteLine("loaded "+bolum);

		Seviye seviye=new Seviye();
		string satir;
		for(int kare=1;(satir=Console.ReadLine())!=null;kare++){
			List<Touch> parmaklar=new List<Touch>();
			Input.keysDown.Clear();
			foreach(string parca in satir.Split(' ',StringSplitOptions.RemoveEmptyEntries)){
				if(parca=="Escape"){
					Input.keysDown.Add(KeyCode.Escape);
					continue;
				}
				string[] alanlar=parca.Split(':');
				parmaklar.Add(new Touch{fingerId=int.Parse(alanlar[0]),phase=Enum.Parse<TouchPhase>(alanlar[1]),
					position=new Vector2(float.Parse(alanlar[2],CultureInfo.InvariantCulture),float.Parse(alanlar[3],CultureInfo.InvariantCulture))});
			}
			Input.touches=parmaklar.ToArray();
			seviye.Kare();
			Console.WriteLine("frame "+kare+": left "+seviye.solJoystick.sonuc+" right "+seviye.sagJoystick.sonuc
				+" ball "+seviye.kup.transform.position+" camera "+seviye.kamera.position);
			if(Application.quitRequested){
				Console.WriteLine("quit");
				break;
			}
		}
		return 0;
	}
}
