/*
 * Pushes the Rigidbody with the sibling Joystick's sonuc, using directions from the main camera's
 * parent; Escape quits the application.
 */
using UnityEngine;

[System.Serializable]
public class KupHareket : MonoBehaviour {
	public float gucMiktari = 12;
	private Transform kameraParentObjesi;
	private Joystick joystick;

	public void Start () {
		kameraParentObjesi=Camera.main.transform.parent;
		joystick=GetComponent<Joystick>();
	}
	
	public void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public void FixedUpdate () {
		Vector3 pozisyon=transform.position;
		pozisyon.y += 0.5f;
		
		Vector2 sonuc=joystick.sonuc;
		
		// The sideways force acts 0.5 units above the position, so it also adds a torque.
		GetComponent<Rigidbody>().AddForceAtPosition(kameraParentObjesi.right*sonuc.x*gucMiktari,pozisyon);
		GetComponent<Rigidbody>().AddForce(kameraParentObjesi.forward*sonuc.y*gucMiktari);
	}

}
