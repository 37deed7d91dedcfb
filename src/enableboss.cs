/*
 * Hides bosscanvas in Awake, then repeats a loop: five seconds hidden, three seconds shown, then
 * restarted through Repeatyoket.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enableboss : MonoBehaviour {

	public Canvas bosscanvas;
	void Awake()
	{
	    bosscanvas.enabled = false;	
	}
	
	void Start () {
		StartCoroutine(yoket());
	}

	void Repeatyoket()
	{
		StartCoroutine(yoket());
	}
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator yoket()
	{
		yield return new WaitForSeconds(5);
		bosscanvas.enabled = true;
		yield return new WaitForSeconds(3);
		bosscanvas.enabled = false;
        // Each pass starts a new coroutine before this one ends, so the cycle continues while the
        // component stays active.
        Repeatyoket();
		yield return null;
	}
}
