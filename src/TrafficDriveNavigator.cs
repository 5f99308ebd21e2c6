/*
 * Drives a traffic car whose facing and speed depend on the static
 * WaysSelectionEndLess.SelectedWay. The car weaves between x of -8 and -7 with timed pauses, and
 * it halts when a 100-unit forward ray sees the player. Seeing the player also starts a headlight
 * flash, which Update keeps running from then on. Other code can call StopCar to freeze the car.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrafficDriveNavigator : MonoBehaviour
{
    public bool isCrashed;
    public Rigidbody rb;
    /// <summary>
    /// The lane state works the same way in every car. 0 shifts right, 1 shifts left, 5 waits at
    /// the right bound on timerrr, and 4 waits at the left bound on timerrr1.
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
    public float headLightTime;
    public bool isHeadlights;
    // Use this for initialization
    void Start()
    {
        isCrashed = false;
        // Way 2 turns the car 180 degrees, so the local forward translation in FixedUpdate runs
        // the opposite world direction. Any value other than 1 or 2 leaves the rotation as it was
        // placed in the scene.
        if (WaysSelectionEndLess.SelectedWay == 2)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);
        }

        if (WaysSelectionEndLess.SelectedWay == 1)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        iswayclear = true;
        leftLight.SetActive(false);
        isHeadlights = false;
        // Starting at 0.01 means the first flash opens with the lights off, because the first
        // countdown in Update already takes the time below zero.
        headLightTime = 0.01f;
        RightLight.SetActive(false);
        HeadLights.SetActive(false);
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

    /// <summary>
    /// This freezes every Rigidbody position and rotation axis, and isCrashed stops the scripted
    /// movement.
    /// </summary>
    public void StopCar()
    {
        gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        isCrashed = true;
    }

    void Update()
    {
        // The height is pinned at 3.34 every frame, which replaces the y of 0 that the lane shifts
        // in FixedUpdate write.
        transform.position = new Vector3(transform.position.x, 3.34f, transform.position.z);
        // Nothing shown clears isHeadlights once it is set. The lights are on while headLightTime
        // is above zero and off below it. At -0.17 the time jumps back to 0.17, giving roughly
        // 0.17 seconds on and 0.17 seconds off. On the reset frame the lights stay off, because
        // the else branch is skipped.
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

        // The hold at the right bound lasts 1 second on way 1 and 8 seconds on way 2. After that
        // the car is sent left.
        if (timerrr <= 0f)
        {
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

        // This check runs after the timerrr check. If both timers run out in the same frame, the
        // car heads right.
        if (timerrr1 <= 0f)
        {

            // The car waits 15 seconds in state 4 at the left bound before it turns right again.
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
        if (isCrashed == false)
        {
            if (iswayclear == true)
            {
                if (WaysSelectionEndLess.SelectedWay == 2)
                {
                    // Way 2 moves at 12 units per second and way 1 at 10 units per second. With
                    // any other value the car does not advance, but it still shifts lanes.
                    gameObject.transform.Translate(0, 0, 12 * Time.deltaTime);
                }
                if (WaysSelectionEndLess.SelectedWay == 1)
                {

                    gameObject.transform.Translate(0, 0, 10 * Time.deltaTime);
                }

                if (changeLanes == 0)
                {
                    transform.position = new Vector3(transform.position.x + .05f, 0, transform.position.z);
                    RightLight.SetActive(true);
                    // The two bounds are only 1 unit apart. At 0.05 per physics step the car
                    // crosses from -8 to -7 in about 20 steps.
                    if (transform.position.x >= -7f)
                    {
                        if (timerrr > 0)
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
                    if (transform.position.x <= -8f)
                    {
                        if (timerrr1 > 0)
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

                // The ray runs outside the isCrashed check, so seeing the player starts the flash
                // even after StopCar.
                isHeadlights = true;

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
