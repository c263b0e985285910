/*
 * Keeps this object on kupObjesi and steers the view from the sibling Joystick: sonuc.x yaws this
 * object, and sonuc.y orbits the main camera about its right axis, at up to 120 degrees per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class KameraHareket : MonoBehaviour {
	public Transform kupObjesi;

	private Transform kameraObjesi;
	private Joystick joystick;
	
	public void Start () {
		kameraObjesi=Camera.main.transform;
		joystick=GetComponent<Joystick>();
	}

	public void Update () {
		transform.position=kupObjesi.position;
		
		Vector2 sonuc=joystick.sonuc;
		
		transform.Rotate(0,sonuc.x * 120 * Time.deltaTime,0);
		kameraObjesi.RotateAround(transform.position,transform.right,sonuc.y * 120 * Time.deltaTime);
	}
}
