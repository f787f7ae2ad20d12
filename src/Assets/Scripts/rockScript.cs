/*
 * Runs one falling, bouncing object whose behaviour depends on objType: a Jump coroutine launches
 * it, Update caps its speed and removes it when it falls too low, and OnCollisionEnter reacts to
 * what it hits. Each reaction is sent by name through SendMessage to the object found as
 * "GameManager". goodHitCount, totalPoints, timer and oldVel are shared between Update, Level and
 * the collision handler. Start must run before any message is sent, since it fills in gameManager.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rockScript : MonoBehaviour
{
    public GameObject gameManager;

    /// <summary>
    /// Picks the branch used on collision: 0 scores by bounce count, 1 reacts to any hit, 2 and 3
    /// react to "catch" and "ground", and 3 also detonates on a timer in Update.
    /// </summary>
    public int objType;
    public int explosionType;

    /// <summary>
    /// With objType 0, Start reads indices 0 to 4, so the array needs at least five entries; Level
    /// reads glows[level].
    /// </summary>
    public GameObject[] glows;
    public float startTime;
    /// <summary>
    /// Seconds since this component started updating, including the kinematic wait in Jump; only
    /// objType 3 reads it.
    /// </summary>
    public float timer;
    /// <summary>
    /// Speed magnitude from the last Update, compared in OnCollisionEnter with the speed after
    /// impact.
    /// </summary>
    public float oldVel;
    public Vector3 jumpSpeed;
    public bool dead;
    /// <summary>
    /// Counts every collision, whatever was hit.
    /// </summary>
    public int hitCount;
    /// <summary>
    /// Player hits so far, seeded by Level and capped at 5.
    /// </summary>
    public int goodHitCount;
    /// <summary>
    /// Points value for objType 0: 1 at Start, then 2, 4 or 8 depending on goodHitCount.
    /// </summary>
    public int totalPoints;

    public int levelNum;
    public int[] bounceLevels;

    public virtual void Start()
    {
        if (objType == 0)
        {
            animation.Play();
            glows[0].SetActiveRecursively(false);
            glows[1].SetActiveRecursively(false);
            glows[2].SetActiveRecursively(false);
            glows[3].SetActiveRecursively(false);
            glows[4].SetActiveRecursively(false);
        }
        // Looked up by name once per instance; the SendMessage calls in Update and
        // OnCollisionEnter would fail if no such object exists.
        gameManager = GameObject.Find("GameManager");
        totalPoints = 1;
    }

    public virtual void Explode()
    {
        float radius = 40.0f;
        float power= 50000;
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
    }

    /// <summary>
    /// Object.Destroy only removes the object at the end of the current frame, so the code that
    /// follows a call to this still runs.
    /// </summary>
    public virtual void WaitAndDie()
    {
        Object.Destroy(gameObject);
    }

    /// <summary>
    /// Must be started as a coroutine: after 2 s it hands the body to physics with the given
    /// velocity. After another 0.6 s the sphere collider stops being a trigger, so from then on it
    /// gets OnCollisionEnter callbacks.
    /// </summary>
    public virtual IEnumerator Jump(Vector3 speed)
    {
        Vector3 jumpVel = speed;
        yield return new WaitForSeconds(2);
        animation.Play();
        if (objType == 0)
        {
            rigidbody.isKinematic = false;
            rigidbody.velocity = jumpVel;
        }
        else
        {
            rigidbody.isKinematic = false;
            rigidbody.velocity = jumpVel;
        }
        yield return new WaitForSeconds(0.6f);
        ((Collider)GetComponent(typeof(SphereCollider))).isTrigger = false;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (!(rigidbody.isKinematic))
        {
            // Only positive x and y are capped, for example (300, 900, 0) becomes (250, 750, 0),
            // while (-400, -900, 0) is left as it is.
            if (rigidbody.velocity.y > 750)
            {
                Vector3 velocity = rigidbody.velocity;
                velocity.y = 750;
                rigidbody.velocity = velocity;
            }

            if (rigidbody.velocity.x > 250)
            {
                Vector3 velocity = rigidbody.velocity;
                velocity.x = 250;
                rigidbody.velocity = velocity;
            }

            // Falling below y = -200 counts as a loss; the rest of Update still runs this frame
            // because destruction is deferred.
            if (transform.position.y < -200)
            {
                gameManager.SendMessage("MinusBaby");
                Object.Destroy(gameObject);
            }
        }
        timer = (timer + Time.deltaTime);
        // Saved for the next OnCollisionEnter, which uses it to detect a sudden rise in speed.
        oldVel = Vector3.Magnitude(rigidbody.velocity);
        float rot = (5 * Time.deltaTime);
        Vector3 pointy = (transform.position + Vector3.Normalize(rigidbody.velocity));
        Quaternion newRot = Quaternion.LookRotation((transform.position + Vector3.forward));
        // objType 3 detonates once timer passes 15 s, counting the 2 s spent waiting in Jump.
        if ((objType == 3) && timer > 15)
            bombExplode();
    }

    public virtual void bombExplode()
    {
        gameManager.SendMessage("PlaySound", new Vector3(10, 1, 1));
        Vector3 info = new Vector3(6, transform.position.x, transform.position.y + 2);
        gameManager.SendMessage("makeExplosion", info);
        gameManager.SendMessage("MinusBaby");
        Object.Destroy(gameObject);
    }

    /// <summary>
    /// Starts the bounce count at the given level, so Level(2) makes the next Player hit raise
    /// goodHitCount to 3 and earn the top objType 0 reward. level must be a valid index into glows.
    /// </summary>
    public virtual void Level(int level)
    {
        levelNum = level;
        glows[levelNum].SetActiveRecursively(true);
        goodHitCount = levelNum;
        print((("babyLevel" + levelNum)));
    }

    /// <summary>
    /// Returning IEnumerator lets Unity run this collision message as a coroutine, so the waits in
    /// the objType 2 and 3 branches delay their follow-up without stalling the frame.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision obj)
    {
        float newVel = Vector3.Magnitude(rigidbody.velocity);
        float change = newVel - oldVel;
        // Rescales to a magnitude of 200 if speed rose by more than 200 since the last Update; for
        // example, oldVel 100 and newVel 350 give a rise of 250, so the speed becomes 200.
        if (newVel - oldVel > 200)
            rigidbody.velocity = Vector3.Normalize(rigidbody.velocity)*200;
        hitCount = (hitCount + 1);
        if (obj.gameObject.tag == "Player")
        {
            GameObject.Find("trampolineRigged").animation.Play();
            gameManager.SendMessage("PlaySound", new Vector3(3, Random.Range(0.7f, 1.6f), 0.5f));
            goodHitCount = (goodHitCount + 1);
            if ((goodHitCount > 5))
                goodHitCount = 5;
            // Tilt is the negated y of the device accelerometer.
            float tilt = (-Input.acceleration.y);
            Vector3 magvar = Vector3.Normalize(rigidbody.velocity);
            int speedMult = default(int);
            int timeAdd = default(int);
            if (goodHitCount == 1)
                speedMult = 520;
            else
                if (goodHitCount == 2)
                    speedMult = 640;
            else
                    if (goodHitCount == 3)
                        speedMult = 750;
            else
                        if (goodHitCount >= 4)
                            speedMult = 750;

            Vector3 velocity = rigidbody.velocity;
            // Vertical speed grows by 15% per Player bounce, and horizontal speed shifts by tilt *
            // 300, so a tilt of 0.2 adds 60.
            velocity.y = rigidbody.velocity.y * 1.15f;
            rigidbody.velocity = velocity;
            velocity = rigidbody.velocity;
            velocity.x = rigidbody.velocity.x + tilt * 300;
            rigidbody.velocity = velocity;
            if (tilt > 0.5f)
                tilt = 0.5f;
            else
                if (tilt < -0.5f)
                tilt = -0.5f;
        }
        // With goodHitCount at 1, 2, or 3 and above, a Player hit sets totalPoints to 2, 4 or 8
        // and lights only glows 0, 1 or 2 in turn.
        if (objType == 0)
        {
            if (goodHitCount == 1 && obj.gameObject.tag == "Player")
            {
                animation.Play("throw");
                gameManager.SendMessage("PlaySound", new Vector3(32, 0.90f, 1));
                totalPoints = 2;
                glows[0].SetActiveRecursively(true);
                glows[1].SetActiveRecursively(false);
                glows[2].SetActiveRecursively(false);
            }
            else
                if (goodHitCount == 2 && obj.gameObject.tag == "Player")
            {
                animation.Play("twirl");
                gameManager.SendMessage("PlaySound", new Vector3(32, 1.4f, 1));
                totalPoints = 4;
                glows[1].SetActiveRecursively(true);
                glows[0].SetActiveRecursively(false);
                glows[2].SetActiveRecursively(false);
            }
            else
                if (goodHitCount >= 3 && obj.gameObject.tag == "Player")
            {
                animation.Play("super");
                gameManager.SendMessage("PlaySound", new Vector3(26, 1.10f, 1));
                gameManager.SendMessage("PlaySound", new Vector3(32, 1.8f, 1));
                totalPoints = 8;
                glows[2].SetActiveRecursively(true);
                glows[1].SetActiveRecursively(false);
                glows[0].SetActiveRecursively(false);
            }

            if (obj.gameObject.tag == "Player")
                gameManager.SendMessage("displayPoints", new Vector3(transform.position.x, transform.position.y, totalPoints));
            // Reaching "catch" always sends MinusBaby; an object named "Dirty" only plays a sound,
            // while any other catch scores totalPoints and triggers the effect messages.
            if (obj.gameObject.tag == "catch")
            {
                gameManager.SendMessage("MinusBaby");
                if (obj.gameObject.name == "Dirty")
                {
                    print("Dirty");
                    gameManager.SendMessage("PlaySound", new Vector3(1, 1.4f, 0.3f));
                    WaitAndDie();
                }
                else
                {
                    gameManager.SendMessage("PlaySound", new Vector3(7, 1, 1));
                    if (goodHitCount <= 1)
                        gameManager.SendMessage("PlaySound", new Vector3(8, 1, 0.6f));
                    if (goodHitCount == 2)
                        gameManager.SendMessage("PlaySound", new Vector3(8, 1.2f, 0.8f));
                    if (goodHitCount >= 3)
                        gameManager.SendMessage("PlaySound", new Vector3(8, 1.6f, 1));
                    gameManager.SendMessage("BabyScore", totalPoints);
                    gameManager.SendMessage("displayBabys", new Vector3(transform.position.x, transform.position.y, 1));
                    gameManager.SendMessage("makeSteam", transform.position);
                    Vector3 infob = new Vector3(0, transform.position.x, transform.position.y);
                    Vector3 infoc = new Vector3(2, transform.position.x, transform.position.y + 2);
                    gameManager.SendMessage("makeExplosion", infoc);
                    // The object stays in the scene until the end of the frame, so it is moved to
                    // (1000, 1000, 1000) for that time.
                    transform.position = new Vector3(1000, 1000, 1000);
                }
                Object.Destroy(gameObject);
            }
            // dead keeps this branch to a single run if more ground contacts arrive before the
            // deferred destroy takes effect.
            if (obj.gameObject.name == "ground" && !(dead))
            {
                gameManager.SendMessage("DeadBaby", transform.position);
                rigidbody.velocity = rigidbody.velocity * 0.95f;
                WaitAndDie();
                dead = true;
                Vector3 position = transform.position;
                position.y = transform.position.y - 15;
                transform.position = position;
                position = transform.position;
                position.z = transform.position.z + 45;
                transform.position = position;
            }
        }
        // objType 1 reacts to any collision: it always sends an explosion and BombExplode, adds
        // hitAmbulance or hitPlayer depending on the tag, and is destroyed.
        if (objType == 1)
        {
            print(obj.gameObject.tag);
            Vector3 infoe = new Vector3(4, transform.position.x, transform.position.y + 2);
            gameManager.SendMessage("makeExplosion", infoe);
            if (obj.gameObject.tag == "catch" || obj.gameObject.tag == "ambulence")
                gameManager.SendMessage("hitAmbulance");
            if (obj.gameObject.tag == "Player" || obj.gameObject.tag == "firemen")
                gameManager.SendMessage("hitPlayer");
            gameManager.SendMessage("BombExplode");
            Object.Destroy(gameObject);
        }
        // objType 2 spins and jiggles on every hit. On "catch" it freezes inside "newpool" and is
        // destroyed 5 s later; on "ground" it is destroyed at once.
        if (objType == 2)
        {
            rigidbody.AddTorque(new Vector3(Random.Range(-100, 100), Random.Range(-100, 100), Random.Range(-100, 100)));
            animation.Play("poopjiggle");
            if (obj.gameObject.tag == "catch")
            {
                animation.Stop();
                rigidbody.isKinematic = true;
                ((Collider)gameObject.GetComponent(typeof(SphereCollider))).isTrigger = true;
                transform.parent = GameObject.Find("newpool").transform;
                gameManager.SendMessage("PlaySound", new Vector3(10, 1, 1));
                Vector3 infoh = new Vector3(2, transform.position.x, transform.position.y + 2);
                gameManager.SendMessage("makeExplosion", infoh);
                gameManager.SendMessage("MinusBaby");
                gameManager.SendMessage("poopWater");
                yield return new WaitForSeconds(5);
                Object.Destroy(gameObject);
            }
            if (obj.gameObject.name == "ground")
            {
                gameManager.SendMessage("PlaySound", new Vector3(10, 1, 1));
                Vector3 infoi = new Vector3(5, transform.position.x, transform.position.y + 2);
                gameManager.SendMessage("makeExplosion", infoi);
                gameManager.SendMessage("MinusBaby");
                Object.Destroy(gameObject);
            }
        }
        // objType 3 on "catch" freezes inside "newpool" and detonates 2 s later; on "ground" it
        // detonates after 0.2 s, each path through bombExplode.
        if (objType == 3)
        {
            rigidbody.AddTorque(new Vector3(Random.Range(-100, 100), Random.Range(-100, 100), Random.Range(-100, 100)));
            if (obj.gameObject.tag == "catch")
            {
                rigidbody.isKinematic = true;
                ((Collider)gameObject.GetComponent(typeof(SphereCollider))).isTrigger = true;
                transform.parent = GameObject.Find("newpool").transform;
                gameManager.SendMessage("PlaySound", new Vector3(10, 1, 1));
                Vector3 infoj = new Vector3(2, transform.position.x, transform.position.y + 2);
                gameManager.SendMessage("makeExplosion", infoj);
                gameManager.SendMessage("MinusBaby");
                yield return new WaitForSeconds(2);
                bombExplode();
            }
            if (obj.gameObject.name == "ground")
            {
                gameManager.SendMessage("MinusBaby");
                yield return new WaitForSeconds(0.2f);
                bombExplode();
            }
        }
        // Every collision leaves vertical speed at no less than 400, so a y of -300 becomes 400.
        // In the branches that yield, this runs only after the wait.
        if (rigidbody.velocity.y < 400)
        {
            Vector3 velocity = rigidbody.velocity;
            velocity.y = 400;
            rigidbody.velocity = velocity;
        }
    }

    /// <summary>
    /// Must be started as a coroutine: it sends num PlaySound messages 0.2 s apart, with the second
    /// component rising by 0.2 each time, so num 3 gives 1, 1.2 and 1.4.
    /// </summary>
    public virtual IEnumerator coinSounds(int num)
    {
        int w = default(int);
        while (w < num)
        {
            gameManager.SendMessage("PlaySound", new Vector3(2, 1 + w * 0.2f, 1));
            yield return new WaitForSeconds(0.2f);
            w = w + 1;
        }
    }

    /// <summary>
    /// Matches bombExplode apart from the first component of the explosion info, 7 instead of 6.
    /// </summary>
    public virtual void explode()
    {
        gameManager.SendMessage("PlaySound", new Vector3(10, 1, 1));
        Vector3 info = new Vector3(7, transform.position.x, transform.position.y + 2);
        gameManager.SendMessage("makeExplosion", info);
        gameManager.SendMessage("MinusBaby");
        Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
