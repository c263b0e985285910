/*
 * Counts down about one second after Start, then tries every frame to load the scene matching the
 * saved progress flags. FormatTime turns the remaining time into a two-digit seconds string.
 */
using UnityEngine;

[System.Serializable]
public class LoadingSystemTimer : MonoBehaviour {
	
	public float timeLeft = 1.0f;
	public int min, sec;
	public GUIStyle newStyle;
	
	public void Start () {
		// This overrides any inspector value, so the wait is always one second.
		timeLeft = 1f;
		
		// The font size is forced to 50, whatever the inspector set.
		newStyle.fontSize = 50;
	}
	
	public void Update () {
		if(timeLeft > 0)
			timeLeft -= Time.deltaTime;
		else{
			// Clamping at zero keeps FormatTime at "00" while the load is retried each frame.
			timeLeft=0;
			LoadSavedLevel();
		}
	}
	public string FormatTime() {
		// Only seconds within the minute are kept: 65.3 gives "05" and 0.7 gives "00". min is not
		// set here.
		sec = (int)(timeLeft%60);
		string timeText = "";
		if (sec < 10)
			timeText += "0" + sec;
		else
			timeText += sec;
		
		return timeText;
	}
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so levels that were never saved are skipped.
	/// </summary>
	public void LoadSavedLevel () {	
		// Checks run from level 1 to 30 against saved flags equal to 1; several LoadLevel calls
		// may be issued in one frame, and which of them takes effect depends on Unity's scene
		// loading. With no flag set, nothing loads and LoadSavedLevel repeats every frame.
		if(PlayerPrefs.GetInt("balanceball1")==1)
			Application.LoadLevel("Bölüm1");
		
		if(PlayerPrefs.GetInt("balanceball2")==1)
			Application.LoadLevel("Bölüm2");
		
		if(PlayerPrefs.GetInt("balanceball3")==1)
			Application.LoadLevel("Bölüm3");
		
		if(PlayerPrefs.GetInt("balanceball4")==1)
			Application.LoadLevel("Bölüm4");
		
		if(PlayerPrefs.GetInt("balanceball5")==1)
			Application.LoadLevel("Bölüm5");
		
		if(PlayerPrefs.GetInt("balanceball6")==1)
			Application.LoadLevel("Bölüm6");
		
		if(PlayerPrefs.GetInt("balanceball7")==1)
			Application.LoadLevel("Bölüm7");
		
		if(PlayerPrefs.GetInt("balanceball8")==1)
			Application.LoadLevel("Bölüm8");
		
		if(PlayerPrefs.GetInt("balanceball9")==1)
			Application.LoadLevel("Bölüm9");
		
		if(PlayerPrefs.GetInt("balanceball10")==1)
			Application.LoadLevel("Bölüm10");
		
		if(PlayerPrefs.GetInt("balanceball11")==1)
			Application.LoadLevel("Bölüm11");
		
		if(PlayerPrefs.GetInt("balanceball12")==1)
			Application.LoadLevel("Bölüm12");
		
		if(PlayerPrefs.GetInt("balanceball13")==1)
			Application.LoadLevel("Bölüm13");
		
		if(PlayerPrefs.GetInt("balanceball14")==1)
			Application.LoadLevel("Bölüm14");
		
		if(PlayerPrefs.GetInt("balanceball15")==1)
			Application.LoadLevel("Bölüm15");
		
		if(PlayerPrefs.GetInt("balanceball16")==1)
			Application.LoadLevel("Bölüm16");
		
		if(PlayerPrefs.GetInt("balanceball17")==1)
			Application.LoadLevel("Bölüm17");
		
		if(PlayerPrefs.GetInt("balanceball18")==1)
			Application.LoadLevel("Bölüm18");
		
		if(PlayerPrefs.GetInt("balanceball19")==1)
			Application.LoadLevel("Bölüm19");
		
		if(PlayerPrefs.GetInt("balanceball20")==1)
			Application.LoadLevel("Bölüm20");
		if(PlayerPrefs.GetInt("balanceball21")==1)
			Application.LoadLevel("Bölüm21");
		
		if(PlayerPrefs.GetInt("balanceball22")==1)
			Application.LoadLevel("Bölüm22");
		
		if(PlayerPrefs.GetInt("balanceball23")==1)
			Application.LoadLevel("Bölüm23");
		
		if(PlayerPrefs.GetInt("balanceball24")==1)
			Application.LoadLevel("Bölüm24");
		
		if(PlayerPrefs.GetInt("balanceball25")==1)
			Application.LoadLevel("Bölüm25");
		
		if(PlayerPrefs.GetInt("balanceball26")==1)
			Application.LoadLevel("Bölüm26");
		
		if(PlayerPrefs.GetInt("balanceball27")==1)
			Application.LoadLevel("Bölüm27");
		
		if(PlayerPrefs.GetInt("balanceball28")==1)
			Application.LoadLevel("Bölüm28");
		
		if(PlayerPrefs.GetInt("balanceball29")==1)
			Application.LoadLevel("Bölüm29");
		
		if(PlayerPrefs.GetInt("balanceball30")==1)
			Application.LoadLevel("Bölüm30");
	}	
	public void OnGUI() {
		string text = FormatTime();	
	}



}
