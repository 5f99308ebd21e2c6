/*
 * Drives a traffic car forward, spins its four tyres and weaves it between two x positions with
 * indicator lights. It halts while a forward ray sees the player. Update runs the lane timers and
 * FixedUpdate moves the car. Both share changeLanes as a state: 0 moves right, 5 waits on timerrr,
 * 1 moves left and 4 waits on timerrr1. Triggers remove the car.
 */
using UnityEngine;

public class TrafficDriveCar23 : MonoBehaviour {
    public GameObject[] tyres;
    public bool isCrashed;
    public Rigidbody rb;
    public int changeLanes;
    public float timerrr;
    public float timerrr1;
    public GameObject RaycastShooter;
    public AudioClip impact;
    public bool iswayclear;
    public GameObject leftLight;
    public GameObject RightLight;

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
    /// A BackCollider hit removes the car after 0.3 seconds; touching a Traffic object removes it
    /// at once.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BackCollider")
        {
            Destroy(gameObject, 0.3f);
        }
        if (col.gameObject.tag == "Traffic")
        {
            Destroy(gameObject, 0);
        }

    }

    void Update()
    {
        // Lane steps in FixedUpdate write y as 0, so this restores the ride height each frame.
        transform.position = new Vector3(transform.position.x, 0.18f, transform.position.z);
        // When timerrr runs out, the car starts moving left (state 1) with one second on its next
        // wait. Both timer checks run every frame. If both timers are at or below zero in one
        // frame, the later timerrr1 check wins and the state ends as 0.
        if (timerrr <= 0)
        {
            timerrr = 1;
            changeLanes = 1;
        }
        if (changeLanes == 5)
        {
            leftLight.SetActive(false);
            RightLight.SetActive(false);
            timerrr = timerrr - Time.deltaTime;
        }

        if (timerrr1 <= 0)
        {
            // Rearms the wait that follows a left move at 20 seconds and starts a right move.
            timerrr1 = 20;
            changeLanes = 0;


        }
        if (changeLanes == 4)
        {
            timerrr1 = timerrr1 - Time.deltaTime;
            leftLight.SetActive(false);
            RightLight.SetActive(false);

        }

    }
    void FixedUpdate()
    {




        if (isCrashed == false && iswayclear == true)
        {

            gameObject.transform.Translate(0, 0, 10 * Time.deltaTime);

            tyres[0].gameObject.transform.Rotate(10, 0, 0);
            tyres[1].gameObject.transform.Rotate(10, 0, 0);
            tyres[2].gameObject.transform.Rotate(10, 0, 0);
            tyres[3].gameObject.transform.Rotate(10, 0, 0);
            if (changeLanes == 0)
            {
                // Moves 0.05 units per fixed step, not scaled by time; at 50 steps a second that
                // is 2.5 units a second. The move ends at x 10.01 or beyond while timerrr is
                // positive.
                transform.position = new Vector3(transform.position.x + 0.05f, 0, transform.position.z);
                RightLight.SetActive(true);
                if (transform.position.x >= 10.01f && timerrr > 0)
                {
                    changeLanes = 5;
                    RightLight.SetActive(true);
                    leftLight.SetActive(false);
                }
            }
            if (changeLanes == 1)
            {
                transform.position = new Vector3(transform.position.x - 0.05f, 0, transform.position.z);
                leftLight.SetActive(true);
                // The move ends once x falls between 1.72 and 3.31; a car that starts left of 1.72
                // keeps moving left.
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


        RaycastHit hit;

        // Looks 15 units ahead. When the ray hits nothing, the way is clear.
        if (Physics.Raycast(RaycastShooter.transform.position, RaycastShooter.transform.forward, out hit, 15))
        {
            if (hit.transform.tag == "Player")
            {
                // A stored 0 turns sound on. The horn sounds once, on the step the player blocks
                // the way.
                if (iswayclear && PlayerPrefs.GetInt("musicon") == 0)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(impact, 0.2F);
                }
                iswayclear = false;
            }
            else
            if (hit.transform.tag != "Traffic" || hit.transform.tag != "Player" || hit.transform.tag == null)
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
