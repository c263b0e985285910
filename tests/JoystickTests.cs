/*
 * Tests the Joystick script on the host state that SahneTesti resets before each test. A pad is
 * built on a bare GameObject, its fields are set and then Start places it. Each frame, Parmak sets
 * Input.touches and Update turns them into sonuc, which is compared as two-decimal text through
 * Yaz. Ciz reads the rect and alpha that OnGUI writes to the console.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The fixed pad at its defaults has its centre at (256, 616) in GUI space, (256, 184) in screen pixels.
public class JoystickTests : SahneTesti {
	/// <summary>
	/// The fields are set before Start, the same order SabitJoystickKoseyeYerlesir keeps when it
	/// expects Start to place the pad from them.
	/// </summary>
	static Joystick YeniJoystick (int id=0,bool dinamik=false) {
		Joystick joystick=new GameObject().AddComponent<Joystick>();
		joystick.id=id;
		joystick.dinamikKonumlandir=dinamik;
		joystick.Start();
		return joystick;
	}

	static string Ciz (Joystick joystick) {
		// The stub GUI writes its draw line to the console, so it is caught here; the console
		// stays pointed at this writer afterwards.
		StringWriter yazi=new StringWriter();
		Console.SetOut(yazi);
		joystick.OnGUI();
		return yazi.ToString().Trim();
	}

	[Theory]
	[InlineData(ReferansNoktasi.SolAlt,false,false,true,192,552,128)]
	[InlineData(ReferansNoktasi.SolUst,false,false,false,128,128,128)]
	[InlineData(ReferansNoktasi.SagAlt,true,true,true,896,488,192)]
	[InlineData(ReferansNoktasi.SagUst,true,false,false,1032,128,120)]
	public void SabitJoystickKoseyeYerlesir (ReferansNoktasi nokta,bool yuzdeEbat,bool yatayMi,bool yuzdeUzaklik,float x,float y,float ebat) {
		Joystick joystick=new GameObject().AddComponent<Joystick>();
		joystick.referansNoktasi=nokta;
		joystick.yuzdeSistemiKullanEbat=yuzdeEbat;
		joystick.yuzdeEbatYatayMi=yatayMi;
		joystick.yuzdeSistemiKullanUzaklik=yuzdeUzaklik;
		joystick.Start();
		Assert.Equal(new Rect(x,y,ebat,ebat),joystick.joystickRect);
	}

	[Fact]
	public void ParmakJoystickiSurer () {
		Joystick joystick=YeniJoystick();
		Parmak(TouchPhase.Began,256,184);
		joystick.Update();
		Parmak(TouchPhase.Moved,320,184);
		joystick.Update();
		// The finger is 64 px right of the centre at (256, 184) and gives 0.50, so full deflection
		// lies 128 px away.
		Assert.Equal("(0.50, 0.00)",Yaz(joystick.sonuc));
		// Past the radius and out of the square: held to the radius, still the same finger's.
		Parmak(TouchPhase.Moved,256,500);
		joystick.Update();
		Assert.Equal("(0.00, 1.00)",Yaz(joystick.sonuc));
		Input.touches=new Touch[0];
		joystick.Update();
		Assert.Equal("(0.00, 0.00)",Yaz(joystick.sonuc));
	}

	[Theory]
	[InlineData(HareketModu.SadeceX,"(0.31, 0.00)")]
	[InlineData(HareketModu.SadeceY,"(0.00, 0.31)")]
	public void HareketEkseniTekEkseniTutar (HareketModu eksen,string sonuc) {
		Joystick joystick=YeniJoystick();
		joystick.hareketEkseni=eksen;
		// An offset of (40, 40) is 40/128 = 0.3125 on the axis kept, and zero on the other.
		Parmak(TouchPhase.Began,296,224);
		joystick.Update();
		Assert.Equal(sonuc,Yaz(joystick.sonuc));
	}

	// (256, 616) is inside the square only if y were not turned to GUI space.
	[Fact]
	public void DisaridaBaslayanParmakAlinmaz () {
		Joystick joystick=YeniJoystick();
		Parmak(TouchPhase.Began,256,616);
		joystick.Update();
		Parmak(TouchPhase.Moved,320,184);
		joystick.Update();
		Assert.Equal("(0.00, 0.00)",Yaz(joystick.sonuc));
	}

	[Theory]
	[InlineData(0,300,true)]
	[InlineData(1,900,true)]
	[InlineData(0,640,false)]
	[InlineData(1,640,false)]
	public void YuzenJoystickKendiYarisindaBelirir (int id,float x,bool belirir) {
		Joystick joystick=YeniJoystick(id,true);
		Parmak(TouchPhase.Began,x,400);
		joystick.Update();
		// Screen y 400 is GUI y 800 - 400 = 400, and the 128 px pad is centred there: x - 64, 336.
		// At x 640 neither half takes the finger.
		Assert.Equal(belirir?new Rect(x-64,336,128,128):new Rect(),joystick.joystickRect);
		Assert.Equal("(0.00, 0.00)",Yaz(joystick.sonuc));
	}

	[Fact]
	public void YuzenJoystickSaniyedeBesHizlaBelirirVeSoner () {
		Joystick joystick=YeniJoystick(0,true);
		Parmak(TouchPhase.Began,300,400);
		// 12 frames of 0.02 s at 5 per second would reach 1.2, held at 1.00. One frame after
		// release takes off 0.1, and ten more reach 0.
		for(int kare=0;kare<12;kare++){
			joystick.Update();
			Parmak(TouchPhase.Stationary,300,400);
		}
		Assert.EndsWith("alpha 1.00",Ciz(joystick));
		Input.touches=new Touch[0];
		joystick.Update();
		Assert.EndsWith("alpha 0.90",Ciz(joystick));
		for(int kare=0;kare<10;kare++)
			joystick.Update();
		Assert.EndsWith("alpha 0.00",Ciz(joystick));
	}

	[Fact]
	public void OnGUIDugmeyiSolukluguylaCizer () {
		Joystick joystick=YeniJoystick(0,true);
		Parmak(TouchPhase.Began,300,400);
		joystick.Update();
		Parmak(TouchPhase.Moved,364,400);
		joystick.Update();
		// Two frames give alpha 0.2. The knob is drawn 64 px right of the pad's left edge at 236.
		Assert.Equal("draw (300.00, 336.00, 128.00, 128.00) alpha 0.20",Ciz(joystick));
		Assert.Equal("(0.50, 0.00)",Yaz(joystick.sonuc));
		Assert.Equal(1,GUI.color.a);
	}
}
