using UnityEngine;
using Xunit;

// The stand-in's host state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the example's host state: a 1280×800 screen, frames of 0.02 s, no touch,
// no key, nothing saved or asked for.
public abstract class SahneTesti {
	protected SahneTesti () {
		Screen.width=1280;
		Screen.height=800;
		Time.deltaTime=0.02f;
		Input.touches=new Touch[0];
		Input.keysDown.Clear();
		PlayerPrefs.DeleteAll();
		Application.loadedLevelName=null;
		Application.quitRequested=false;
	}

	protected static void Parmak (TouchPhase faz,float x,float y,int id=0) {
		Input.touches=new Touch[]{new Touch{fingerId=id,phase=faz,position=new Vector2(x,y)}};
	}

	// Two decimals, with no sign on a zero.
	protected static string Yaz (object vektor) {
		return vektor.ToString().Replace("-0.00","0.00");
	}
}
