/*
 * Turns touch input into an on-screen thumbstick and publishes its deflection in sonuc, each
 * component within -1 to 1. Start fixes the stick's rect, centre and radius from pixel or
 * percentage settings, or, in dynamic mode, hides the stick until a touch appears. Update claims
 * one finger in parmakId, moves the knob through JoystickKimildat, and clears sonuc once that
 * finger is gone. OnGUI draws the knob at joystickGorunumRect with alpha gorunurluk.
 */
using UnityEngine;

[System.Serializable]
public class Joystick : MonoBehaviour {
	public Texture2D joystickTexture;
	public int id;
	public int joystickEbat = 128;
	public int hareketAlaniYaricap = 128;
	private int joystickEbatUsage; //public var olsa idi robot scriptinde foreach gibi bi kullanima girince hareketAlani texture e zorlanip orda
	private int hareketAlaniYaricapUsage;//kaliyordu, artik editorde degeri girilen sayi public kalip kodun hesaplani uzerinden gidiyor.
	public float joystickEbatYuzde = 15.0f,hareketAlaniYaricapYuzde = 15.0f;
	public HareketModu hareketEkseni = HareketModu.XveY;
	public ReferansNoktasi referansNoktasi = ReferansNoktasi.SolAlt;
	public bool yuzdeSistemiKullanEbat = false;
	public bool yuzdeEbatYatayMi = false;
	public bool yuzdeSistemiKullanUzaklik = true;
	public bool dinamikKonumlandir = false;
	public int yatayBoslukPixel = 128,dikeyBoslukPixel = 128;
	public float yatayBoslukYuzde = 15.0f,dikeyBoslukYuzde = 15.0f;
	public Rect joystickRect;
	private Rect joystickGorunumRect;
	private Vector2 merkezNoktasi;
	private float gorunurluk = 1;
	private int parmakId = -1;
	[HideInInspector]
	public Vector2 sonuc = Vector2.zero;

	public void Start () {
		// In fixed placement, size and margins are worked out once here, so a later change of
		// screen size does not move the stick. For example, a width of 1920 with joystickEbatYuzde
		// 15 and yuzdeEbatYatayMi set gives a 288 pixel stick.
		if (!dinamikKonumlandir) {
			int joystickEbatiHesaplama = 0,hareketAlaniYaricapiHesaplama = 0;
			if(yuzdeSistemiKullanEbat){
				if(yuzdeEbatYatayMi){
					joystickEbatiHesaplama  = (int)(Screen.width * joystickEbatYuzde / 100);
					hareketAlaniYaricapiHesaplama =(int)(Screen.width * hareketAlaniYaricapYuzde / 100);
				}else{
					joystickEbatiHesaplama  = (int)(Screen.height * joystickEbatYuzde / 100);
					hareketAlaniYaricapiHesaplama =(int)(Screen.height * hareketAlaniYaricapYuzde / 100);
				}
			}else{
				joystickEbatiHesaplama = joystickEbat;
				hareketAlaniYaricapiHesaplama = hareketAlaniYaricap;
			}

			int yatayBoslukHesaplama=0,dikeyBoslukHesaplama=0;
			if(yuzdeSistemiKullanUzaklik){
				yatayBoslukHesaplama =(int)(Screen.width * yatayBoslukYuzde / 100);
				dikeyBoslukHesaplama =(int)(Screen.height * dikeyBoslukYuzde / 100);
			}else{
				yatayBoslukHesaplama = yatayBoslukPixel;
				dikeyBoslukHesaplama = dikeyBoslukPixel;
			}

			// GUI rects have y growing downward, so bottom anchors subtract both margin and size
			// from Screen.height. With a height of 1080, a margin of 162 and a size of 288, SolAlt
			// puts the top edge at y 630. SagUst is handled by the last else.
			if(referansNoktasi == ReferansNoktasi.SolAlt)
				joystickRect = new Rect(yatayBoslukHesaplama,Screen.height-dikeyBoslukHesaplama-joystickEbatiHesaplama,joystickEbatiHesaplama,joystickEbatiHesaplama);
			else if(referansNoktasi == ReferansNoktasi.SolUst)
				joystickRect = new Rect(yatayBoslukHesaplama,dikeyBoslukHesaplama,joystickEbatiHesaplama,joystickEbatiHesaplama);
			else 	if(referansNoktasi == ReferansNoktasi.SagAlt)
				joystickRect = new Rect(Screen.width-yatayBoslukHesaplama-joystickEbatiHesaplama,Screen.height-dikeyBoslukHesaplama-joystickEbatiHesaplama,
				                        joystickEbatiHesaplama,joystickEbatiHesaplama);
			else
				joystickRect = new Rect(Screen.width-yatayBoslukHesaplama-joystickEbatiHesaplama,dikeyBoslukHesaplama,joystickEbatiHesaplama,joystickEbatiHesaplama);
			joystickGorunumRect = joystickRect;
			// The size is halved with integer division, so an odd size puts the centre half a
			// pixel up and left.
			merkezNoktasi = new Vector2(joystickRect.x + joystickEbatiHesaplama/2,joystickRect.y + joystickEbatiHesaplama/2);	

			joystickEbatUsage = joystickEbatiHesaplama;
			hareketAlaniYaricapUsage = hareketAlaniYaricapiHesaplama;

		}else{
			// Dynamic mode takes the pixel fields directly and ignores the percentage settings.
			joystickEbatUsage = joystickEbat;
			hareketAlaniYaricapUsage = hareketAlaniYaricap;

			// The stick starts invisible and has no visible rect until a qualifying touch places
			// it.
			gorunurluk = 0;
			joystickGorunumRect = new Rect(0,0,0,0);
		}
	}

	public void Update () {
		bool iceride=false; //bu frame de josytiğin içinde herhangi bir parmak var mı yok mu diye true false dönüyor
		foreach (Touch parmak in Input.touches){
			// Only one finger is tracked. While parmakId is set, other new touches are ignored
			// until the tracked finger drops out of Input.touches.
			if(parmakId==-1){
				if(parmak.phase==TouchPhase.Began){
					if(dinamikKonumlandir){
						// Touch positions have their origin at the bottom-left, so y is flipped
						// with Screen.height before it is compared with GUI rects.
						if(JoystickOlusturulsunMu(new Vector2(parmak.position.x,Screen.height-parmak.position.y))){
							parmakId=parmak.fingerId;
							iceride=true;
							// The stick is centred under the finger. sonuc stays zero until the
							// finger moves, because JoystickKimildat is not called on this path.
							joystickRect = new Rect(parmak.position.x-joystickEbatUsage/2,Screen.height-parmak.position.y-joystickEbatUsage/2,joystickEbatUsage,joystickEbatUsage);
							joystickGorunumRect=joystickRect;
							merkezNoktasi = new Vector2(parmak.position.x,joystickRect.y + joystickEbatUsage/2);	
						}
					}else{
						if(joystickRect.Contains(new Vector2(parmak.position.x,Screen.height-parmak.position.y))){
							parmakId=parmak.fingerId;
							JoystickKimildat(parmak.position);
							iceride=true;
						}
					}
				}
			}else{
				// The phase is not checked here, so an Ended or Stationary touch of the tracked
				// finger still holds the stick for this frame.
				if(parmakId==parmak.fingerId){
					iceride=true;
					if(parmak.phase==TouchPhase.Moved)
						JoystickKimildat(parmak.position);
				}				
			}
		}
		// This branch is reached when the tracked finger is absent or no touch began inside. It
		// zeroes the output and snaps the knob back to the base rect.
		if(!iceride){ //parmak joystik alanı dışında
			parmakId=-1;
			sonuc=Vector2.zero;
			joystickGorunumRect=joystickRect;
			if(dinamikKonumlandir){
				// Alpha changes at 5 per second, so a full fade in or out takes 0.2 seconds.
				gorunurluk -= Time.deltaTime * 5;
				if(gorunurluk < 0)
					gorunurluk = 0;
			}
		}else{										//parmak joystik alanı içinde
			if(dinamikKonumlandir){
				gorunurluk += Time.deltaTime * 5;
				if(gorunurluk > 1)
					gorunurluk = 1;
			}
		}
	}

	/// <summary>
	/// The touch position is turned into GUI space, and an axis is locked to the centre when
	/// hareketEkseni restricts it. The result is clamped to the radius and divided by it. With a
	/// radius of 128 and a centre at (200,500), GUI point (264,436) gives sonuc (0.5,0.5); point
	/// (456,500) is clamped to (328,500) and gives (1,0).
	/// </summary>
	public void JoystickKimildat(Vector2 pozisyon){//parmak joystick içinde kimildandiği zaman burası cagiriliyor
		if(hareketEkseni == HareketModu.SadeceX)//joystick calısma modu
			pozisyon.y = merkezNoktasi.y;
		else
			pozisyon.y =Screen.height - pozisyon.y; //y ekseni aşağı doğru +
		if(hareketEkseni == HareketModu.SadeceY)
			pozisyon.x = merkezNoktasi.x;

		if(Vector2.Distance(pozisyon,merkezNoktasi) > hareketAlaniYaricapUsage){//joystick kutucuğu sadece belirlenen alanda hareket edebilsin diye
			Vector2 donusum = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi +  donusum * hareketAlaniYaricapUsage;
		}
		joystickGorunumRect.x = pozisyon.x - joystickEbatUsage/2;
		joystickGorunumRect.y = pozisyon.y - joystickEbatUsage/2;

		// y is negated so that dragging up on screen gives a positive sonuc.y.
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x)/hareketAlaniYaricapUsage,-(pozisyon.y-merkezNoktasi.y)/hareketAlaniYaricapUsage);
	
	}

	/// <summary>
	/// For id 0, only touches strictly left of Screen.width/2 qualify; for id 1, only touches
	/// strictly right of it. The exact midpoint and any other id return false.
	/// </summary>
	public bool JoystickOlusturulsunMu(Vector2 pozisyon){
		switch (id) {
			case 0:
				if(pozisyon.x >= Screen.width/2)
					return false;
				else
					return true;
			case 1:
				if(pozisyon.x <= Screen.width/2)
					return false;
				else
					return true;
		}
		return false;
	}

	public void OnGUI() {
		// Alpha follows gorunurluk and is put back to 1 afterwards, so other GUI drawing is not
		// faded.
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,gorunurluk);
		GUI.DrawTexture(joystickGorunumRect,joystickTexture);
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,1f);
	}
}


public enum ReferansNoktasi{SolAlt,SolUst,SagAlt,SagUst};

public enum HareketModu{XveY,SadeceX,SadeceY}
