using UnityEngine;
using System.Collections;


/// <summary>
/// Drives the scene flow. gameOn gates every per-frame update, and Dead and EndLevel both tear a
/// level down and return to scene 3.
/// </summary>
[System.Serializable]
public class gameManagerScript : MonoBehaviour
{
	public GameObject gameCam;
	public GameObject gameCamCopy;
	//the scenes
	public GameObject[] scenes;
	public int sceneNumber;
	public GameObject sceneLoaded;
	//game timer
	public float gameTimer;
	public GameObject gameTimerText;
	//depending on the level, make them vehicles
	public GameObject[] vehicles;
	public GameObject vehicle;
	//load levels from this array
	public GameObject[] levels;
	public GameObject level;
	//Start a level
	public bool gameOn;
	//death
	public GameObject explosion;
	public AudioClip winSound;
	public virtual void  Start (){
		ChangeScene(1);
	}
	
	
	public virtual void  Update (){ 
		if(gameOn == true){ //if the game starts
			GameUpdate(); //do game stuff
		}
	}
	public virtual void GameUpdate(){
		gameTimer += Time.deltaTime; //increase a game time
		// Needs an active object named CARBODY the whole time gameOn is true, because
		// GameObject.Find returns null otherwise.
		gameCamCopy.transform.position = GameObject.Find("CARBODY").transform.position;//set camera pos to "hero" position
	}
	
	
	public virtual void StartLevel (){ 
		// EndLevel reads this timer after a 2 second wait, so a run finished at 30.4 s shows 32.
		gameTimer = 0; //each level is timed from its start
		gameOn = true;
	}
	public virtual IEnumerator Dead (){ //if player dies
		yield return new WaitForSeconds (1);
		gameOn = false;
		Destroy(vehicle); //make the vehicle die (0&0)
		//explosion
		Instantiate (explosion, vehicle.transform.position, Quaternion.identity); //Instatiate the explosion animation
		yield return new WaitForSeconds (1);
		Destroy(level); //delete all visual objecs for level
		Destroy(gameCamCopy); //delete the extra camera
		ChangeScene(3);
		
	}
	
	
	public virtual IEnumerator EndLevel (){ //end of leve;
		yield return new WaitForSeconds (2);
		Destroy(vehicle); //clear the finished level away, as Dead does
		Destroy(level);
		Destroy(gameCamCopy);
		// The cast cuts the fraction off, so 32.9 becomes 32.
		int timeInt = ((int)(gameTimer)); // capture the timer and set it to integer so it wont show floats
		((TextMesh)(GameObject.Find("timeAmountText").GetComponent(typeof(TextMesh)))).text = "" + timeInt; //set the timer to the end timer
		gameOn = false;
		audio.clip = winSound;
		audio.Play();
		yield return new WaitForSeconds (2);
		ChangeScene(3);//go to end level or start screen
		
		
	}
	public virtual void  ChangeScene (int sceneNum){ //change the scene
		sceneNumber = sceneNum;
		Destroy(sceneLoaded);
		// sceneNum must be a valid index into scenes.
		sceneLoaded = ((GameObject)(Instantiate(scenes[sceneNumber], new Vector3(0, 0, 0), Quaternion.identity)));
	}
	public virtual void  LoadLevel (int levelNum){//instantiates level
		Destroy(sceneLoaded);
		gameCamCopy = ((GameObject)(Instantiate(gameCam, new Vector3(0, 0, 0), Quaternion.identity)));
		// The level has to exist before LevelStart is looked up, since the vehicle is placed at
		// it.
		level = ((GameObject)(Instantiate(levels[ levelNum ], new Vector3(0, 0, 0), Quaternion.identity)));
		Vector3 levelStartPos = GameObject.Find("LevelStart").transform.position;
		// Always spawns vehicles[0], whatever levelNum is.
		vehicle = ((GameObject)(Instantiate(vehicles[ 0 ], levelStartPos, Quaternion.identity))); //makes the main character vehicle which is located at "start point"
		StartLevel(); //starts level		
	}
	
	public virtual void OnEnable (){ 
		// OnDisable removes this same handler, so a disabled manager gets no gestures.
		FingerGestures.OnFingerStationary += FingerGestures_OnFingerStationary;
	}
	public virtual void OnDisable (){
		FingerGestures.OnFingerStationary -= FingerGestures_OnFingerStationary;
	}
	
	public virtual void  FingerGestures_OnFingerStationary ( int fingerIndex,   Vector2 fingerPos,   float elapsedTime  )//catches finger pos
	{
		GameObject hitObj = PickObject( fingerPos); //sets finger position on a screen to an object
		if(hitObj != null && hitObj.name == "start"){ //start new level level
			ChangeScene(3);	
		}
		
		
		if(hitObj != null && hitObj.name == "go"){ 
			print("gas");
			vehicle.SendMessage("AddGas");
		}
		if(hitObj != null && hitObj.name == "forward"){
			print("forward");
			vehicle.SendMessage("Forward");
		}
		if(hitObj != null && hitObj.name == "backward"){
			print("backward");
			vehicle.SendMessage("Backward");
		}
	}		
	
	public virtual GameObject  PickObject ( 
	
		Vector2 screenPos
	){ //picking an object -> works every time you touch the screen, sets up finger position and where the ray is going
		GameObject mainCam = GameObject.FindWithTag("MainCamera");
		Ray ray = mainCam.camera.ScreenPointToRay(screenPos);
		RaycastHit hit=new RaycastHit();
		// Returns the first collider the ray hits, or null when it hits nothing.
		return Physics.Raycast( ray,out hit )?hit.collider.gameObject:null;
	}
	
	public virtual void Main (){}
}
