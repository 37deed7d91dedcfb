/*
 * Swaps the UI when the trigger touches an object tagged "paper": Awake hides the second canvas at
 * load, and the trigger shows it, hides the first, freezes the body and deactivates a linked
 * object; two public methods reload scenes.
 */
using UnityEngine;

public class RagdollController : MonoBehaviour
{
    public Canvas rcccanvas;
    public Canvas kazacanvas;
    public Rigidbody Body;
    public GameObject bossenabler;

    void Start()
    {
        
    }

    void EnableRagdoll()
    {
        Body.isKinematic = false;
        Body.detectCollisions = true;
    }

    void DisableRagdoll()
    {
        Body.isKinematic = true;
        Body.detectCollisions = false;
    }

    public void LoadMenu()
    {
        Application.LoadLevel("menu");
    }

    public void RestartLevel()
    {
        // Reloads the current scene by its build index.
        Application.LoadLevel(Application.loadedLevel);
    }

    void Awake()
    {
        kazacanvas.enabled = false;
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.tag == "paper")
        {
            rcccanvas.enabled = false;
            kazacanvas.enabled = true;
            // These are the same body settings as DisableRagdoll, set inline.
            Body.isKinematic = true;
            Body.detectCollisions = false;
            bossenabler.SetActive(false);
        }
    }
}
