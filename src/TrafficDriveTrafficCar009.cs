/*
 * Moves a traffic car along its own forward axis and weaves it between two x positions using the
 * changeLanes states: 0 slides right, 5 waits on timerrr, 1 slides left, 4 waits on timerrr1, and
 * then it returns to 0. Update runs the countdowns and the state resets. FixedUpdate does the
 * movement and the lane-end checks, sharing changeLanes, both timers and the indicator lights with
 * Update. A forward raycast sets iswayclear, which halts all movement while the player is ahead,
 * and trigger contacts destroy the car.
 */
using UnityEngine;

// This script drives a traffic car forward, changes its lane on timers and stops it in front of the player.
public class TrafficDriveTrafficCar009 : MonoBehaviour
{
    public GameObject[] tyres;
    public bool isCrashed;
    public Rigidbody rb;
    public int changeLanes;
    public float timerrr;
    /// <summary>
    /// Counts down only in state 4; at zero Update refills it to 15 and switches to state 0, so the
    /// car waits about 15 s at the left position.
    /// </summary>
    public float timerrr1;
    public GameObject RaycastShooter;
    public bool iswayclear;
    public AudioClip impact;
    public GameObject leftLight;
    public GameObject RightLight;
    // Use this for initialization
    void Start()
    {
        isCrashed = false;
        tyres[0].gameObject.transform.Rotate(0, 0, 0);
        tyres[1].gameObject.transform.Rotate(0, 0, 0);
        tyres[2].gameObject.transform.Rotate(0, 0, 0);
        iswayclear = true;
        tyres[3].gameObject.transform.Rotate(0, 0, 0);
        leftLight.SetActive(false);
        RightLight.SetActive(false);
    }

    /// <summary>
    /// A BackCollider trigger removes the car after 0.3 s, and a Traffic trigger removes it at
    /// once.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BackCollider")
        {
            Destroy(this.gameObject, 0.3f);
        }
        if (col.gameObject.tag == "Traffic")
        {
            Destroy(this.gameObject, 0f);
        }
    }
    void Update()      // Update is called once per frame
    {
        // Pins the height every frame, which also undoes the y = 0 written by the lane moves in
        // FixedUpdate.
        transform.position = new Vector3(transform.position.x, -0.13f, transform.position.z);


        // If both timers are at or below zero at start, both resets fire on the first frame; the
        // timerrr1 reset runs second, so changeLanes ends at 0 and the car first moves right.
        if (timerrr <= 0f)
        {
            timerrr = 15f;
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
            timerrr1 = 15f;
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
                gameObject.transform.Translate(0, 0, 10 * Time.deltaTime);
                tyres[0].gameObject.transform.Rotate(10, 0, 0);
                tyres[1].gameObject.transform.Rotate(10, 0, 0);
                tyres[2].gameObject.transform.Rotate(10, 0, 0);
                tyres[3].gameObject.transform.Rotate(10, 0, 0);

                if (changeLanes == 0)
                {

                    // The car slides 0.05 per fixed step, so going from 3.31 to 10.01 takes 134
                    // steps, about 2.7 s at Unity's default 0.02 s fixed step.
                    transform.position = new Vector3(transform.position.x + 0.05f, 0, transform.position.z);
                    RightLight.SetActive(true);
                    if (transform.position.x >= 10.01f)
                    {
                        // Update refills timerrr before it can stay at or below zero, so this
                        // holds whenever the right edge is reached.
                        if (timerrr > 0f)
                        {
                            changeLanes = 5;
                            RightLight.SetActive(true);
                            leftLight.SetActive(false);
                        }
                    }


                }


                if (changeLanes == 1)
                {
                    transform.position = new Vector3(transform.position.x - 0.05f, 0, transform.position.z);
                    leftLight.SetActive(true);

                    // The 1.59-unit window is much wider than the 0.05 step, so a slide that
                    // starts right of 3.31 stops inside it.
                    if (transform.position.x <= 3.31f)
                    {
                        if (transform.position.x >= 1.72f)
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
        // The ray is cast even while isCrashed is set, so iswayclear keeps updating while the car
        // is frozen.
        if (Physics.Raycast(RaycastShooter.transform.position, (RaycastShooter.transform.forward), out hit, 15f))
        {



            // The car stays stopped while the player is within 15 units ahead, and the clip plays
            // on the step the player blocks the way.
            if (hit.transform.tag == "Player")
            {
                // Checking the old iswayclear value confines the clip to the first step of a
                // block; PlayerPrefs.GetInt gives 0 for a missing key, so the clip also plays when
                // "musicon" was never stored.
                if (iswayclear && PlayerPrefs.GetInt("musicon") == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(impact, .2f);
                }
                iswayclear = false;

            }
            else if (hit.transform.tag != "Traffic" || hit.transform.tag != "Player" || hit.transform.tag == null)
            {
                iswayclear = true;
            }
        }
        else
        {
            iswayclear = true;
        }
    }
}
