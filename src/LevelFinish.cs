/*
 * Ends a level when an object tagged "paper" enters this object's trigger collider. On that hit it
 * hides throwi, stores an unlock flag for the next level in PlayerPrefs, swaps the rcccanvas view
 * for finishcanvas, freezes rb and deactivates bossenabler. The flag key is "level" plus the
 * current scene's number plus one; LevelKilitSistemi reads the same keys to lock or unlock menu
 * buttons and to let LevelAc load a scene. Awake hides finishcanvas so it appears only after that
 * hit, and LoadMenu returns the player to the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelFinish : MonoBehaviour {

	/// <summary>
	/// Disabled in the same step that shows finishcanvas, so the two views are swapped at finish.
	/// </summary>
	public Canvas rcccanvas;
	public Canvas finishcanvas;

	/// <summary>
	/// Body whose physics is switched by the ragdoll methods; OnTriggerEnter freezes it when the
	/// level ends.
	/// </summary>
	public Rigidbody rb;

	/// <summary>
	/// Deactivated on any paper hit, whatever the scene name is.
	/// </summary>
	public GameObject throwi;

	/// <summary>
	/// Deactivated at finish; SetActive(false) also makes every object under it in the hierarchy
	/// inactive.
	/// </summary>
	public GameObject bossenabler;

	void Start () {
	
	}

	/// <summary>
	/// Hands rb to the physics engine. A non-kinematic body is moved by forces and gravity, and
	/// collision detection is switched back on.
	/// </summary>
	void EnableRagdoll()
	{
		rb.isKinematic = false;
		rb.detectCollisions = true;
	}
	
	/// <summary>
	/// Reverse of EnableRagdoll: a kinematic body ignores forces and, with detection off, no longer
	/// collides. OnTriggerEnter applies the same two settings inline at finish.
	/// </summary>
	void DisableRagdoll()
	{
		rb.isKinematic = true;
		rb.detectCollisions = false;
	}

	/// <summary>
	/// Loads the scene named "menu". That scene must be in the build settings, or the load fails.
	/// </summary>
	public void LoadMenu()
	{
		Application.LoadLevel("menu");
	}

	/// <summary>
	/// Runs before Start and before any trigger event, so the finish screen is hidden from the
	/// first frame until a paper hit.
	/// </summary>
	void Awake()
	{
		finishcanvas.enabled = false;
	}
	/// <summary>
	/// Only colliders tagged "paper" count; a collider with any other tag leaves everything
	/// unchanged.
	/// </summary>
	void OnTriggerEnter(Collider temas){
		if(temas.gameObject.tag == "paper"){
            throwi.SetActive(false);
			Debug.Log("çarptı");
            
			// Each block compares the loaded scene name with one level, and at most one can match.
			// Example: in scene level5 the key level6 is set to 1, so the menu treats level6 as
			// unlocked. A scene name outside level1 to level27, including level28, matches
			// nothing, so only throwi is hidden and no flag is written.
			if(Application.loadedLevelName == "level1"){
				// Writing 1 again on a second hit in the same level stores the same value, so
				// repeated hits change nothing in the saved progress.
				PlayerPrefs.SetInt("level2",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				// Same effect as DisableRagdoll: rb stops reacting to forces and collisions once
				// the level is done.
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level2"){
				PlayerPrefs.SetInt("level3",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level3"){
				PlayerPrefs.SetInt("level4",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level4"){
				PlayerPrefs.SetInt("level5",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level5"){
				PlayerPrefs.SetInt("level6",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level6"){
				PlayerPrefs.SetInt("level7",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level7"){
				PlayerPrefs.SetInt("level8",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level8"){
				PlayerPrefs.SetInt("level9",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level9"){
				PlayerPrefs.SetInt("level10",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level10"){
				PlayerPrefs.SetInt("level11",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level11"){
				PlayerPrefs.SetInt("level12",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level12"){
				PlayerPrefs.SetInt("level13",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level13"){
				PlayerPrefs.SetInt("level14",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level14"){
				PlayerPrefs.SetInt("level15",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level15"){
				PlayerPrefs.SetInt("level16",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level16"){
				PlayerPrefs.SetInt("level17",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level17"){
				PlayerPrefs.SetInt("level18",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level18"){
				PlayerPrefs.SetInt("level19",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level19"){
				PlayerPrefs.SetInt("level20",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level20"){
				PlayerPrefs.SetInt("level21",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level21"){
				PlayerPrefs.SetInt("level22",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level22"){
				PlayerPrefs.SetInt("level23",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level23"){
				PlayerPrefs.SetInt("level24",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level24"){
				PlayerPrefs.SetInt("level25",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level25"){
				PlayerPrefs.SetInt("level26",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level26"){
				PlayerPrefs.SetInt("level27",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
			if(Application.loadedLevelName == "level27"){
				PlayerPrefs.SetInt("level28",1);
				rcccanvas.enabled = false;
				finishcanvas.enabled = true;
				rb.isKinematic  = true;
				rb.detectCollisions = false;
				bossenabler.SetActive(false);
			}
		}







	}
}
