/*
 * Drives the level select menu. At start it gives the lock sprite to each level image whose unlock
 * flag is not set, and LevelAc loads a scene only if its flag is set. Unlock flags are PlayerPrefs
 * integers named "level2" to "level28", written with value 1 by LevelFinish when the previous
 * level is completed; level1 is never locked. loadcanvas is hidden in Awake and shown when LevelAc
 * accepts a level. The remaining methods quit the application or open fixed store pages outside
 * the game.
 */
using UnityEngine;

using UnityEngine.UI;
public class LevelKilitSistemi : MonoBehaviour {
   
   /// <summary>
   /// Assigned over a level image to mark it locked. Unlocked images keep the sprite set on them in
   /// the scene.
   /// </summary>
   public Sprite kilittexture;
   /// <summary>
   /// Indexed by level number minus one, so Leveller[0] is level1 and Leveller[27] is level28.
   /// Start reads index k only while that level is locked, so on a fresh install all 28 entries
   /// must exist or indexing throws.
   /// </summary>
   public Image[] Leveller;

   /// <summary>
   /// Loading screen, hidden until LevelAc accepts a level.
   /// </summary>
   public Canvas loadcanvas;

   /// <summary>
   /// Runs before Start, so the loading screen is not visible while the menu images are being set.
   /// </summary>
   void Awake()
   {
   	loadcanvas.enabled = false;

   }

   /// <summary>
   /// Opens a fixed store listing through Application.OpenURL. Like the four similar methods below,
   /// it changes no state in this class.
   /// </summary>
   public void  OpenRealNightParking()
   {
   	Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.realnightcityparking&hl=tr");
   }

   public void  harvest()
   {
   	Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.harvesttransportationsim&hl=tr");
   }

   public void  oversize()
   {
   	Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.oversizeloadparking&hl=tr");
   }

   public void  logdeliver()
   {
   
   		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.logdeliverysimulator&hl=tr");
   
   }

   	   public void  grader()
   {
   
   		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.graderworkssimulator&hl=tr");
   
   }

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install every check fails and
	/// Leveller[1] to Leveller[27] all get the lock sprite. Example: after finishing level1 and
	/// level2, keys level2 and level3 hold 1, so Leveller[1] and Leveller[2] keep their own sprites
	/// and Leveller[3] onward are locked. Only the value 1 counts as unlocked; any other stored
	/// number locks the image.
	/// </summary>
	void Start () {
        // Empty true branch: an unlocked level needs no change to its image.
        if(PlayerPrefs.GetInt("level2") == 1)
        {
        
        }else
        {
             Leveller[1].sprite = kilittexture;
        }

          if(PlayerPrefs.GetInt("level3") == 1)
        {
        
        }else
        {
             Leveller[2].sprite = kilittexture;
        }

          if(PlayerPrefs.GetInt("level4") == 1)
        {
        
        }else
        {
             Leveller[3].sprite = kilittexture;
        }

           if(PlayerPrefs.GetInt("level5") == 1)
        {
        
        }else
        {
             Leveller[4].sprite = kilittexture;
        }

           if(PlayerPrefs.GetInt("level6") == 1)
        {
        
        }else
        {
             Leveller[5].sprite = kilittexture;
        }

           if(PlayerPrefs.GetInt("level7") == 1)
        {
        
        }else
        {
             Leveller[6].sprite = kilittexture;
        }

           if(PlayerPrefs.GetInt("level8") == 1)
        {
        
        }else
        {
             Leveller[7].sprite = kilittexture;
        }
		
           if(PlayerPrefs.GetInt("level9") == 1)
        {
        
        }else
        {
             Leveller[8].sprite = kilittexture;
        }
		
           if(PlayerPrefs.GetInt("level10") == 1)
        {
        
        }else
        {
             Leveller[9].sprite = kilittexture;
        }
		
           if(PlayerPrefs.GetInt("level11") == 1)
        {
        
        }else
        {
             Leveller[10].sprite = kilittexture;
            
        }

           if(PlayerPrefs.GetInt("level12") == 1)
        {
        
        }else
        {
             Leveller[11].sprite = kilittexture;
            
        }
       
          if(PlayerPrefs.GetInt("level13") == 1)
        {
        
        }else
        {
             Leveller[12].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level14") == 1)
        {
        
        }else
        {
             Leveller[13].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level15") == 1)
        {
        
        }else
        {
             Leveller[14].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level16") == 1)
        {
        
        }else
        {
             Leveller[15].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level17") == 1)
        {
        
        }else
        {
             Leveller[16].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level18") == 1)
        {
        
        }else
        {
             Leveller[17].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level19") == 1)
        {
        
        }else
        {
             Leveller[18].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level20") == 1)
        {
        
        }else
        {
             Leveller[19].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level21") == 1)
        {
        
        }else
        {
             Leveller[20].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level22") == 1)
        {
        
        }else
        {
             Leveller[21].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level23") == 1)
        {
        
        }else
        {
             Leveller[22].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level24") == 1)
        {
        
        }else
        {
             Leveller[23].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level25") == 1)
        { 
        
        }else
        {
             Leveller[24].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level26") == 1)
        {
        
        }else
        {
             Leveller[25].sprite = kilittexture;
            
        }
		
          if(PlayerPrefs.GetInt("level27") == 1)
        {
        
        }else
        {
             Leveller[26].sprite = kilittexture;
            
        }

          // level28 is checked here, though LevelAc has no branch that loads it.
          if(PlayerPrefs.GetInt("level28") == 1)
        {
        
        }else
        {
             Leveller[27].sprite = kilittexture;
            
        }
	}
	
	/// <summary>
	/// Closes the application; in the editor Application.Quit has no effect.
	/// </summary>
	public void exitt()
	{
		Application.Quit();
	}
	/// <summary>
	/// Takes a scene name such as "level3" and uses it both as the PlayerPrefs key and as the scene
	/// to load. The checks are separate ifs, but a string equals at most one name, so at most one
	/// branch runs. Any other string, including "level28", does nothing.
	/// </summary>
	public void LevelAc(string kacincilevel){
		
		// level1 is always playable and needs no flag.
		if(kacincilevel == "level1"){
			// Here the loading screen is enabled before the load call; the branches below make the
			// same two calls in the reverse order.
			loadcanvas.enabled = true;
			Application.LoadLevel(kacincilevel);
		}

	// Example: LevelAc("level2") loads the scene only when PlayerPrefs holds level2 = 1, which
	// LevelFinish sets after level1. Otherwise only a log message is written and the menu stays as
	// it is.
	if(kacincilevel == "level2"){
			if(PlayerPrefs.GetInt("level2") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			// A locked level only writes a console message; this method gives the player no
			// on-screen feedback.
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level3"){
			if(PlayerPrefs.GetInt("level3") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level4"){
			if(PlayerPrefs.GetInt("level4") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level5"){
			if(PlayerPrefs.GetInt("level5") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level6"){
			if(PlayerPrefs.GetInt("level6") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level7"){
			if(PlayerPrefs.GetInt("level7") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level8"){
			if(PlayerPrefs.GetInt("level8") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level9"){
			if(PlayerPrefs.GetInt("level9") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

			if(kacincilevel == "level10"){
			if(PlayerPrefs.GetInt("level10") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level11"){
			if(PlayerPrefs.GetInt("level11") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level12"){
			if(PlayerPrefs.GetInt("level12") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

			if(kacincilevel == "level13"){
			if(PlayerPrefs.GetInt("level13") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level14"){
			if(PlayerPrefs.GetInt("level14") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level15"){
			if(PlayerPrefs.GetInt("level15") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level16"){
			if(PlayerPrefs.GetInt("level16") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level17"){
			if(PlayerPrefs.GetInt("level17") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level18"){
			if(PlayerPrefs.GetInt("level18") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

			if(kacincilevel == "level19"){
			if(PlayerPrefs.GetInt("level19") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level20"){
			if(PlayerPrefs.GetInt("level20") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level21"){
			if(PlayerPrefs.GetInt("level21") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}
		if(kacincilevel == "level22"){
			if(PlayerPrefs.GetInt("level22") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level23"){
			if(PlayerPrefs.GetInt("level23") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

			if(kacincilevel == "level24"){
			if(PlayerPrefs.GetInt("level24") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

			if(kacincilevel == "level25"){
			if(PlayerPrefs.GetInt("level25") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level26"){
			if(PlayerPrefs.GetInt("level26") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}

		if(kacincilevel == "level27"){
			if(PlayerPrefs.GetInt("level27") == 1)
		{
			Application.LoadLevel(kacincilevel);
			loadcanvas.enabled = true;
		}else
		{
			Debug.Log("level açık değil");
		}
	}
		
	}
}
