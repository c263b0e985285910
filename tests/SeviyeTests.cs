using UnityEngine;
using Xunit;

// The level and loading scenes as the example builds and runs them.
public class SeviyeTests : SahneTesti {
	// The pivot yaws 2.4° in a frame with the right pad full right; with it full up the camera
	// pitches about the pivot and the pivot stays level.
	[Theory]
	[InlineData(1028,400,"(0.04, 0.00, 1.00)","(0.75, 3.00, -3.99)")]
	[InlineData(900,528,"(0.00, 0.00, 1.00)","(1.00, 3.25, -3.87)")]
	public void KameraKupunEtrafindaDoner (float x,float y,string ileri,string kamera) {
		Seviye seviye=new Seviye();
		seviye.kup.transform.position=new Vector3(1,0,2);
		Parmak(TouchPhase.Began,900,400,1);
		seviye.Kare();
		Parmak(TouchPhase.Moved,x,y,1);
		seviye.Kare();
		Assert.Equal("(1.00, 0.00, 2.00)",Yaz(seviye.kameraHareket.transform.position));
		Assert.Equal(ileri,Yaz(seviye.kameraHareket.transform.forward));
		Assert.Equal(kamera,Yaz(seviye.kamera.position));
	}

	// Up after the pivot's quarter turn pushes along its new forward; right pushes along its right,
	// half a unit above the ball's centre, so the ball spins too.
	[Theory]
	[InlineData(90,256,400,"(0.24, 0.00, 0.00)","(0.00, 0.00, 0.00)")]
	[InlineData(0,384,184,"(0.24, 0.00, 0.00)","(0.00, 0.00, -0.12)")]
	public void KupPivotunYonlerindeItilir (float donus,float x,float y,string hiz,string donme) {
		Seviye seviye=new Seviye();
		seviye.kameraHareket.transform.Rotate(0,donus,0);
		Parmak(TouchPhase.Began,256,184);
		seviye.Kare();
		Parmak(TouchPhase.Moved,x,y);
		seviye.Kare();
		// FixedUpdate reads what the joystick gave in the frame before.
		seviye.Kare();
		Assert.Equal(hiz,Yaz(seviye.kup.velocity));
		Assert.Equal(donme,Yaz(seviye.kup.angularVelocity));
		Assert.Equal(hiz,Yaz(seviye.kup.transform.position*(1/Time.deltaTime)));
	}

	[Fact]
	public void EscapeOyundanCikar () {
		Seviye seviye=new Seviye();
		Input.keysDown.Add(KeyCode.Escape);
		seviye.Kare();
		Assert.True(Application.quitRequested);
		// A frame with no physics step runs Update alone, and that still sees the key.
		Application.quitRequested=false;
		seviye.kupHareket.Update();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void YuklemeBirSaniyeBekler () {
		PlayerPrefs.SetInt("balanceball2",1);
		LoadingSystemTimer zamanlayici=new GameObject().AddComponent<LoadingSystemTimer>();
		zamanlayici.newStyle=new GUIStyle();
		zamanlayici.timeLeft=5;
		zamanlayici.Start();
		Assert.Equal("01",zamanlayici.FormatTime());
		for(int kare=0;kare<49;kare++)
			zamanlayici.Update();
		Assert.Null(Application.loadedLevelName);
		for(int kare=0;kare<3;kare++)
			zamanlayici.Update();
		Assert.Equal("Bölüm2",Application.loadedLevelName);
		Assert.Equal("00",zamanlayici.FormatTime());
	}

	[Theory]
	[InlineData("Bölüm30","balanceball1","balanceball30")]
	[InlineData(null)]
	public void YuklemeKayitliBolumuAcar (string bolum,params string[] bayraklar) {
		foreach(string bayrak in bayraklar)
			PlayerPrefs.SetInt(bayrak,1);
		Assert.Equal(bolum,Program.Yukle());
	}
}
