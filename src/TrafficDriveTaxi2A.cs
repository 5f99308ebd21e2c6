/*
 * Drives a traffic car whose heading and speed follow the static WaysSelectionEndLess.SelectedWay.
 * The car weaves between x of -10 and -4, waiting at each bound, and stops while a 100-unit
 * forward ray sees the player. Seeing the player also plays a one-time impact sound and starts a
 * headlight flash. FixedUpdate performs the movement. Update pins the height, runs the flash and
 * counts down the waits that reverse the lane direction. StopCar freezes the car on request.
 */
using UnityEngine;

public class TrafficDriveTaxi2A : MonoBehaviour
{
    public GameObject[] tyres;
    public bool isCrashed;
    public Rigidbody rb;
    /// <summary>
    /// 0 moves right, 1 moves left, 5 holds at the right bound while timerrr counts, and 4 holds at
    /// the left bound while timerrr1 counts.
    /// </summary>
    public int changeLanes;
    public float timerrr;
    public float timerrr1;
    public GameObject RaycastShooter;
    public bool iswayclear;
    public GameObject leftLight;
    public AudioClip impact;
    public GameObject RightLight;
    public GameObject HeadLights;
    /// <summary>
    /// headLightTime swings between 0.17 and -0.17. Its sign decides whether HeadLights is on.
    /// </summary>
    public float headLightTime;
    public bool isHeadlights;
    // Use this for initialization
    void Start()
    {

        isCrashed = false;
        // At least four tyres are needed, since indexes 0 to 3 are used here and in FixedUpdate.
        tyres[0].gameObject.transform.Rotate(0, 0, 0);
        tyres[1].gameObject.transform.Rotate(0, 0, 0);
        tyres[2].gameObject.transform.Rotate(0, 0, 0);
        iswayclear = true;
        isHeadlights = false;
        // Way 2 turns the car 180 degrees, so Translate along local z sends it the opposite world
        // direction. A value other than 1 or 2 keeps the scene rotation.
        if (WaysSelectionEndLess.SelectedWay == 2)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);
        }

        if (WaysSelectionEndLess.SelectedWay == 1)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        // Starting just above zero means the first frame of flashing already drops the time below
        // zero, so the flash begins with the lights off.
        headLightTime = 0.01f;
        tyres[3].gameObject.transform.Rotate(0, 0, 0);
        leftLight.SetActive(false);
        HeadLights.SetActive(false);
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
            Destroy(gameObject, 0f);

        }

    }
    public void StopCar()
    {
        // This freezes every Rigidbody axis, and isCrashed stops the scripted movement.
        gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        isCrashed = true;
    }
    void Update()
    {
        // Nothing shown turns isHeadlights off again. For example, from 0.17 the lights stay on
        // until the time passes 0, then stay off until -0.17, where it resets to 0.17. On that
        // reset frame the lights remain off.
        if (isHeadlights == true)
        {
            headLightTime -= Time.deltaTime;
            if (headLightTime <= 0)
            {
                HeadLights.SetActive(false);
            }
            if (headLightTime <= -0.17f)
            {
                headLightTime = 0.17f;
            }
            else if (headLightTime > 0)
            {
                HeadLights.SetActive(true);
            }
        }
        // The height is pinned at -0.12, replacing the y of 0 that each lateral step writes.
        transform.position = new Vector3(transform.position.x, -0.12f, transform.position.z);
        if (timerrr <= 0f)
        {
            // The hold at the right bound lasts 1 second on way 1 and 8 seconds on way 2. The car
            // then heads left.
            if (WaysSelectionEndLess.SelectedWay == 1)
            {
                timerrr = 1f;
            }
            if (WaysSelectionEndLess.SelectedWay == 2)
            {
                timerrr = 8f;
            }

            changeLanes = 1;
        }
        if (changeLanes == 5)
        {
            leftLight.SetActive(false);
            RightLight.SetActive(false);
            timerrr -= Time.deltaTime;
        }

        if (timerrr1 <= 0f)
        {

            // This runs after the timerrr check, so if both timers are spent in one frame the car
            // goes right. The hold at the left bound lasts 8 seconds.
            timerrr1 = 8f;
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
        if (isCrashed == false)
        {
            if (iswayclear == true)
            {
                // The car advances 12 units per second on way 2 and 10 on way 1, because
                // Time.deltaTime inside FixedUpdate is the fixed step.
                if (WaysSelectionEndLess.SelectedWay == 2)
                {
                    gameObject.transform.Translate(0, 0, 12 * Time.deltaTime);
                }
                if (WaysSelectionEndLess.SelectedWay == 1)
                {

                    gameObject.transform.Translate(0, 0, 10 * Time.deltaTime);
                }
                tyres[0].gameObject.transform.Rotate(10f, 0, 0);
                tyres[1].gameObject.transform.Rotate(10f, 0, 0);
                tyres[2].gameObject.transform.Rotate(10f, 0, 0);
                tyres[3].gameObject.transform.Rotate(10f, 0, 0);
                if (changeLanes == 0)
                {
                    transform.position = new Vector3(transform.position.x + .05f, 0, transform.position.z);
                    RightLight.SetActive(true);
                    // The bounds are 6 units apart. At 0.05 per physics step, one crossing takes
                    // about 120 steps.
                    if (transform.position.x >= -4.00f)
                    {
                        if (timerrr > 0)
                        {
                            changeLanes = 5;
                            // Unity's print writes to the console each time the car enters the
                            // wait at the right bound.
                            print("Line changes");
                            RightLight.SetActive(true);
                            leftLight.SetActive(false);
                        }
                    }


                }

                if ( changeLanes == 1)
                {
                    transform.position = new Vector3(transform.position.x - 0.05f, 0, transform.position.z);
                    leftLight.SetActive(true);
                    if( transform.position.x <= -10.00f)
                    {
                        if(timerrr1 > 0)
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
        // The ray looks 100 units ahead. Anything but the player in it, or nothing, clears the
        // way.
        if (Physics.Raycast(RaycastShooter.transform.position, RaycastShooter.transform.forward, out hit, 100))
        {



            //Using tags based on RaycastHit, mainly hit.transform.tag. 
            if (hit.transform.tag == "Player")
            {
                // The ray is cast outside the isCrashed check, so seeing the player starts the
                // flash even when the car is stopped.
                isHeadlights = true;
                // GetInt yields 0 for an unsaved "musicon", so the sound plays by default. The
                // iswayclear test restricts it to the first step that finds the player.
                if (iswayclear && PlayerPrefs.GetInt("musicon") == 0)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(impact, 0.2f);

                }
                iswayclear = false;
            }
            else if (hit.transform.tag == "Traffic" || hit.transform.tag != "Player" || hit.transform.tag == null )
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
