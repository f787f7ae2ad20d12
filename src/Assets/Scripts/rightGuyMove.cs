using UnityEngine;

[System.Serializable]
public class rightGuyMove : MonoBehaviour
{
	public GameObject follow;
	public string objToFollow;
	public float speed;
	public Vector3 oldPos;
	public GameObject Aroot;
	public GameObject ALegs;
	public GameObject Atorso;
	public GameObject Broot;
	public GameObject BLegs;
	public GameObject Btorso;
	//Trampoline
	public GameObject tramp;
	public GameObject trampGUI;
	
	
	public virtual void  Start (){ //find character to follow
		follow = GameObject.Find(objToFollow);
	}
	public virtual void  FixedUpdate (){  // controlling vehicle
		
		
		Vector3 velocity = rigidbody.velocity; //get character speed vector
		// Magnitude times the normalized x equals 0.04 * velocity.x, so vx = 10 gives 0.4. A zero
		// velocity gives 0.
		float velMagnitude = Vector3.Magnitude(velocity) * 0.04f; //get velosity magnitude (letfright), times 0.04, because we cant have high velosity
		Vector3 moveDirection = Vector3.Normalize(velocity); //get raw speed, cause not left/right but acceleration or braking
		float finalVelocity = velMagnitude * moveDirection.x; //finalvelocity has only + or - value to reflect brake or acceleration
		
		
		
		// The clamp runs before finalVelocity is added, so speed can pass ±300 by one frame's
		// amount.
		if(speed > 300){ //speed clamping
			speed = 300;
		}
		if(speed < -300){
			speed = -300;
		}
		// At 60 fps each step keeps 95% of speed.
		speed = Mathf.Lerp( speed, 0, Time.deltaTime * 3);
		// The frequencies differ, so the two sides never wobble in step.
		float sinA = Mathf.Sin(Time.time * 7) * 4; //generating sine wave to make movement a bit smoother and more natural looking
		float sinA2 = Mathf.Sin(Time.time * 6) * 4;
		float sinB = Mathf.Sin(Time.time * 12) * 4;
		float sinB2 = Mathf.Sin(Time.time * 11) * 4;
		float timeSinA = Mathf.Sin(Time.time * 1) * 15;
		// The 4.4 radian phase offset keeps the two torsos turning out of sync.
		float timeSinB = Mathf.Sin(Time.time * 1 + 4.4f) * 15;
		
		
		AnimationState animA = ALegs.animation["idle"];//animation play
		AnimationState animB = BLegs.animation["idle"];
		// The A and B legs use opposite signs, so they animate in opposite directions.
		animA.speed = -finalVelocity * 0.1f + sinB * 0.06f; //animation speed
		animB.speed = finalVelocity * 0.1f + sinB2 * 0.06f;
		
		//velosity &acceleration //pm are added together in one velosity, so they both accelerate orslowdown
		speed += finalVelocity;
		// A sway of ±4 degrees minus 6% of speed. Speed 300 gives about -18 degrees plus the sway.
		float wheelA = sinA + -speed * 0.06f;
		float wheelB = sinA2 + -speed * 0.06f;
		//pitch change for engine audio
		float pitchSpeed = Mathf.Abs(speed * 0.003f);
		// Speed 0 gives pitch 0.7 and ±300 gives 1.6.
		audio.pitch = pitchSpeed + 0.7f;
		//rotation left/right
		Aroot.transform.localRotation = Quaternion.Euler(new Vector3(90, 180, wheelA)); //sets wheel rotation
		Broot.transform.localRotation = Quaternion.Euler(new Vector3(90, 180, wheelB));
		Atorso.transform.localRotation = Quaternion.Euler(new Vector3( -Input.acceleration.y * 180 + wheelA * 0.6f, timeSinA, 0)); //sets torso rotation 
		Btorso.transform.localRotation = Quaternion.Euler(new Vector3( -Input.acceleration.y * 180 + wheelB * 0.6f, timeSinB, 0));
		//rotation forward/backwards
		Quaternion newRotation = Quaternion.Slerp(tramp.transform.localRotation, Quaternion.Euler(new Vector3(90, 180, -5 + speed * 0.03f + Input.acceleration.y * 40)), Time.deltaTime * 5); //rotate trampoline according to speed, a bit smoother
		tramp.transform.localRotation = newRotation; //set rotation
		trampGUI.transform.localRotation = Quaternion.Slerp(trampGUI.transform.localRotation, Quaternion.Euler(new Vector3(0, 0, speed * 0.03f + Input.acceleration.y * 70)), Time.deltaTime * 5); //rotate trampGUI, attached to the camera
		
	}
	
	public virtual void  OnCollisionEnter ( Collision obj  ){
		
		
	}
	public virtual void  Main (){}
}
