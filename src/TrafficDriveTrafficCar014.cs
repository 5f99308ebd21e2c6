/*
 * Drives a traffic car along its forward axis and weaves it between x = -2 and x = -10 using the
 * changeLanes states 0 (slide right), 5 (wait on timerrr), 1 (slide left) and 4 (wait on
 * timerrr1). WaysSelectionEndLess.SelectedWay picks the facing in Start and the forward speed in
 * FixedUpdate. Update runs the timers and the headlight blinking. FixedUpdate moves the car and
 * casts a 50-unit ray; a player hit clears iswayclear and starts the blinking. StopCar freezes the
 * car, and trigger contacts destroy it.
 */
using UnityEngine;

// This script drives a traffic car forward, changes its lane on timers and stops it in front of the player.
public class TrafficDriveTrafficCar014 : MonoBehaviour
{
    public GameObject[] tyres;
    public bool isCrashed;
    public Rigidbody rb;
    public int changeLanes;
    public float timerrr;
    public float timerrr1;
    public GameObject RaycastShooter;
    public bool iswayclear;
    public AudioClip impact;
    public GameObject leftLight;
    public GameObject RightLight;
    public GameObject HeadLights;
    /// <summary>
    /// Paces the headlight blink once isHeadlights is set; Start resets it to 0.01 so the first
    /// blink comes almost at once.
    /// </summary>
    public float headLightTime = 0.01f;
    public bool isHeadlights = false;
    // Use this for initialization
    void Start()
    {
        isCrashed = false;
        tyres[0].gameObject.transform.Rotate(0, 0, 0);
        tyres[1].gameObject.transform.Rotate(0, 0, 0);
        tyres[2].gameObject.transform.Rotate(0, 0, 0);
        iswayclear = true;

        isHeadlights = false;
        HeadLights.SetActive(false);

        // Way 2 turns the car 180 degrees about y, so its forward drive runs in the opposite world
        // direction to way 1.
        if (WaysSelectionEndLess.SelectedWay == 2)
        {
            transform.rotation = (Quaternion.Euler(0f, 180f, 0f));

        }
        if (WaysSelectionEndLess.SelectedWay == 1)
        {
            transform.rotation = (Quaternion.Euler(0f, 0f, 0f));
        }
        headLightTime = 0.01f;

        tyres[3].gameObject.transform.Rotate(0, 0, 0);
        leftLight.SetActive(false);
        RightLight.SetActive(false);
    }

    void OnTriggerEnter(Collider col)
    {
        // A BackCollider trigger removes the car after 0.3 s, and a Traffic trigger removes it at
        // once.
        if (col.gameObject.tag == "BackCollider")
        {
            Destroy(this.gameObject, 0.3f);
        }
        if (col.gameObject.tag == "Traffic")
        {
            Destroy(this.gameObject, 0f);
        }
    }
    public void StopCar()
    {
        // Constraints restrict only the physics simulation; isCrashed stops the direct transform
        // writes of FixedUpdate.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        isCrashed = true;
    }
    void Update()      // Update is called once per frame
    {
        if (isHeadlights)
        {
            // Trace from 0.01: the first frame drops it to zero or below and the lights come on.
            // They stay on until it passes -0.17, which refills it to 0.17, and the following
            // frames, being above zero, turn them off. This gives about 0.17 s on and 0.17 s off.
            headLightTime -= Time.deltaTime;
            if (headLightTime <= 0)
            {
                HeadLights.SetActive(true);
            }
            if (headLightTime <= -0.17f)
            {
                headLightTime = 0.17f;
            }
            else if (headLightTime > 0)
            {
                HeadLights.SetActive(false);
            }
        }

        // Pins the height every frame, which undoes the y = 0 written by the lane moves.
        transform.position = new Vector3(transform.position.x, -0.12f, transform.position.z);


        if (timerrr <= 0f)
        {
                // Refilled to 1, giving a one-second wait at the right position before the left
                // slide starts.
                timerrr = 1f;
                changeLanes = 1;
            
        }
        if (changeLanes == 5)
        {
            leftLight.SetActive(false);
            RightLight.SetActive(false);

            // Update ignores iswayclear, so this wait keeps counting while the car is held behind
            // the player.
            timerrr -= Time.deltaTime;
        }
        if (timerrr1 <= 0)
        {
                // Refilled to 20, giving a 20 s wait at the left position before the car slides
                // right again.
                timerrr1 = 20f;
                changeLanes = 0;
            
        }
        if (changeLanes == 4)
        {
            timerrr1 -= Time.deltaTime;
            leftLight.SetActive(false);
            RightLight.SetActive(false);

        }
    }




    void FixedUpdate()
    {
        // Makes the car drive in its forward direction, with the wheel rotation.
        if (isCrashed == false)
        {
            if (iswayclear == true)
            {
                // For any SelectedWay other than 1 or 2 neither translation runs, but the tyres
                // still turn and the lane moves still apply.
                if (WaysSelectionEndLess.SelectedWay == 2)
                {
                    gameObject.transform.Translate(0, 0, 12 * Time.deltaTime);
                }
                if (WaysSelectionEndLess.SelectedWay == 1)
                {
                    gameObject.transform.Translate(0, 0, 10 * Time.deltaTime);
                }
                tyres[0].gameObject.transform.Rotate(10, 0, 0);
                tyres[1].gameObject.transform.Rotate(10, 0, 0);
                tyres[2].gameObject.transform.Rotate(10, 0, 0);
                tyres[3].gameObject.transform.Rotate(10, 0, 0);

                if (changeLanes == 0)
                {

                    // At 0.05 per fixed step, the 8 units between -10 and -2 take 160 steps, about
                    // 3.2 s at Unity's default 0.02 s fixed step.
                    transform.position = new Vector3(transform.position.x + 0.05f, 0, transform.position.z);
                    RightLight.SetActive(true);

                    if (transform.position.x >= -2f)
                    {
                        if (timerrr > 0f)
                        {
                            changeLanes = 5;
                            print("Line changes");
                            RightLight.SetActive(true);
                            leftLight.SetActive(false);

                        }
                    }
                }
                else if (changeLanes == 1)
                {
                    transform.position = new Vector3(transform.position.x - 0.05f, 0, transform.position.z);
                    leftLight.SetActive(true);

                    // timerrr1 was refilled to 20 when state 0 began and counts down only in state
                    // 4, so this check passes when the car arrives.
                    if (transform.position.x <= -10f)
                    {
                        if (timerrr1 > 0f)
                        {
                            changeLanes = 4;
                            leftLight.SetActive(true);
                            RightLight.SetActive(false);

                        }
                    }
                }
            }
        }
        RaycastHit hit;
        // The ray is cast even while isCrashed is set, so the headlights can still start blinking
        // on a frozen car.
        if (Physics.Raycast(RaycastShooter.transform.position, (RaycastShooter.transform.forward), out hit, 50f))
        {
            if (hit.transform.tag == "Player")
            {
                isHeadlights = true;
                // The clip plays only on the step a block begins, and only while the stored
                // "musicon" int is 0, which is also what PlayerPrefs returns for a missing key.
                if (iswayclear && PlayerPrefs.GetInt("musicon") == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(impact, .25f);
                }
                iswayclear = false;

            }
            else if (hit.transform.tag != "Traffic" || hit.transform.tag != "Player" || hit.transform.tag == null)
            {
                // Any hit other than the player resumes driving, as does a miss.
                iswayclear = true;
            }
        }
        else
        {
            iswayclear = true;
        }

    }
}
