/*
 * Drives a traffic car whose facing, speed and lane timing depend on
 * WaysSelectionEndLess.SelectedWay, and blinks its headlights. Update runs the headlight blink and
 * the lane timers, while FixedUpdate moves the car through the changeLanes states: 0 moves right,
 * 5 waits on timerrr, 1 moves left and 4 waits on timerrr1. A forward ray 100 units long halts the
 * car and sounds the horn when it finds the player. StopCar halts it for good.
 */
using UnityEngine;

public class TrafficDriveCar43 : MonoBehaviour {
    public GameObject[] tyres;
    public bool isCrashed;
    public Rigidbody rb;
    public int changeLanes;
    public float timerrr;
    public float timerrr1;
    public GameObject RaycastShooter;
    public bool iswayclear;
    public GameObject leftLight;
    public AudioClip impact;
    public GameObject HeadLights;
    public float headLightTime;
    public bool isHeadlights;
    public GameObject RightLight;

    void Start()
    {

        isCrashed = false;

        tyres[0].gameObject.transform.Rotate(0, 0, 0);
        tyres[1].gameObject.transform.Rotate(0, 0, 0);
        tyres[2].gameObject.transform.Rotate(0, 0, 0);
        iswayclear = true;
        // Way 2 turns the car 180 degrees about y, so its local forward move runs along world -z;
        // way 1 faces +z. Other values leave the rotation as placed.
        if (WaysSelectionEndLess.SelectedWay == 2)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        if (WaysSelectionEndLess.SelectedWay == 1)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        isHeadlights = false;
        headLightTime = 0.01f;
        HeadLights.SetActive(false);
        tyres[3].gameObject.transform.Rotate(0, 0, 0);
        leftLight.SetActive(false);
        RightLight.SetActive(false);
    }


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
    /// <summary>
    /// Freezes all rigidbody motion and marks the car crashed, which stops the forward and lane
    /// moves in FixedUpdate; the ray check still runs.
    /// </summary>
    public void StopCar()
    {
        gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        isCrashed = true;
    }
	// Update is called once per frame
	void Update () {
        // headLightTime counts down. Lights are on while it is positive and off from 0 to -0.17,
        // then it resets to 0.17, giving about 0.17 s on and 0.17 s off.
        headLightTime = headLightTime - Time.deltaTime;
        if (headLightTime <= 0)
        {
            HeadLights.SetActive(false);
        }
        if (headLightTime <= -0.17f)
        {
            headLightTime = 0.17f;
        }
        else
        {
            if (headLightTime > 0)
            {
                HeadLights.SetActive(true);
            }
        }




        // Lane steps write y as 0; this restores the ride height each frame.
        transform.position = new Vector3(transform.position.x, 0.34f, transform.position.z);
        // When timerrr runs out, the car starts moving left with a new wait of 2 s on way 1 or 7 s
        // on way 2.
        if (timerrr <= 0)
        {
            if (WaysSelectionEndLess.SelectedWay == 1)
            {
                timerrr = 2;
            }
            if (WaysSelectionEndLess.SelectedWay == 2)
            {
                timerrr = 7;
            }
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
            // Rearms the wait after a left move at 7 seconds and starts a right move.
            timerrr1 = 7;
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
            // Way 2 drives at 12 units a second and way 1 at 10; any other value gets no forward
            // move.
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
                transform.position = new Vector3(transform.position.x + 0.05f, 0, transform.position.z);
                RightLight.SetActive(true);
                // The right move ends at x -2 or beyond, but only while timerrr is positive. At
                // 0.05 units per fixed step, crossing 8 units takes 160 steps.
                if (transform.position.x >= -2f && timerrr>0)
                {
                    changeLanes = 5;
                    print("Line changes");
                    RightLight.SetActive(true);
                    leftLight.SetActive(false);
                }
            }
            if (changeLanes == 1)
            {
                transform.position = new Vector3(transform.position.x - 0.05f, 0, transform.position.z);
                leftLight.SetActive(true);
                // The left move ends at x -10 or less, but only while timerrr1 is positive.
                if (transform.position.x <= -10f && timerrr1 > 0)
                {

                    {
                        changeLanes = 4;
                        leftLight.SetActive(true);
                        RightLight.SetActive(false);
                    }


                }
            }
        }
   
        RaycastHit hit;

        // Looks 100 units ahead. When the ray hits nothing, the way is clear.
        if (Physics.Raycast(RaycastShooter.transform.position, RaycastShooter.transform.forward, out hit, 100))
        {
            if (hit.transform.tag == "Player")
            {
                isHeadlights = true;
                if (iswayclear && PlayerPrefs.GetInt("musicon") == 0)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(impact, 0.2F);
                }
                iswayclear = false;
             
            }
            else
            if (hit.transform.tag != "Player" || hit.transform.tag == null)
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
