/*
 * Moves one traffic car forward along the road with spinning wheels, swerving between lanes on a
 * timed cycle and halting while a player vehicle is within 15 units ahead. Update runs the timers
 * that switch the lane state in changeLanes, FixedUpdate moves the car and casts the ray that sets
 * iswayclear, and trigger contacts remove the car.
 */
using UnityEngine;

public class TrafficDriverTrafficCars : MonoBehaviour {

    public GameObject[] tyres;    	 
    public bool isCrashed;
    public Rigidbody rb;
    /// <summary>
    /// Lane state: 0 drifts right, 1 drifts left, 5 waits on timerrr, 4 waits on timerrr1.
    /// </summary>
    public int changeLanes;
    public float timerrr,timerrr1;
    public GameObject RaycastShooter;
    public AudioClip impact;
    public bool iswayclear;
    public GameObject leftLight, RightLight;
	void Start () 
	{ 
        isCrashed = false;
        tyres[0].gameObject.transform.Rotate(0, 0, 0);
        tyres[1].gameObject.transform.Rotate(0, 0, 0);
        tyres[2].gameObject.transform.Rotate(0, 0, 0);
        iswayclear=true;
        tyres[3].gameObject.transform.Rotate(0, 0, 0);
        leftLight .SetActive (false);
        RightLight .SetActive (false);
	}
    /// <summary>
    /// A BackCollider contact removes the car after 0.3 seconds; another Traffic car removes it at
    /// once.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BackCollider" ) Destroy(gameObject, 0.3f);
        if (col.gameObject.tag == "Traffic")  Destroy(gameObject, 0);
       
    }
	
	void Update () 
	{
        transform.position = new Vector3(transform.position.x, -.16f, transform.position.z);
        // timerrr reaches zero only while state 5 counts it down; it then restarts at 12 and
        // switches to drifting left. timerrr1 does the same from state 4 back to drifting right.
        if (timerrr <= 0)
        {
            timerrr = 12;
            changeLanes = 1;
        }
        if (changeLanes == 5)
        {  leftLight .SetActive (false);
           RightLight.SetActive(false );
            timerrr -= Time.deltaTime;
        }

        if (timerrr1 <= 0)
        {
            timerrr1 = 12;
            changeLanes = 0;
        }
        if (changeLanes == 4)
        {
            timerrr1 -= Time.deltaTime;
            leftLight.SetActive(false);
            RightLight.SetActive(false);
        }
       
	}
	void FixedUpdate () 
	{
        // Movement and lane drift stop while the ray sees the player. Time.deltaTime here is the
        // fixed step, so the car advances 10 units per second.
        if (!isCrashed && iswayclear)
		{   
			gameObject.transform.Translate(0, 0, 10 * Time.deltaTime);
			tyres[0].gameObject.transform.Rotate(10, 0 , 0);
			tyres[1].gameObject.transform.Rotate(10 , 0 , 0);
			tyres[2].gameObject.transform.Rotate(10 , 0 , 0);
			tyres[3].gameObject.transform.Rotate(10 , 0 , 0);
            if (changeLanes == 0)
            {
                transform.position = new Vector3(transform.position.x + 0.05f, 0, transform.position.z);
                RightLight.SetActive(true);
                // The car drifts 0.05 per physics step, and reaching x = 10.01 ends the right
                // drift. The left drift ends at the first step inside the 1.72 to 3.31 window.
                if (transform.position.x >= 10.01f && timerrr>0)
                {
                    changeLanes = 5;
                    RightLight.SetActive(true); leftLight.SetActive(false);
                }
            }
            if (changeLanes ==1)
            {
                transform.position = new Vector3(transform.position.x-0.05f, 0, transform.position.z);
                leftLight.SetActive(true);
                if (transform.position.x <= 3.31f)
                {
                    if (transform.position.x >= 1.72f)
                    {
                        changeLanes = 4;
                        leftLight.SetActive(true); RightLight.SetActive(false);
                    }
                }
            }
		}
        RaycastHit shootHit;
        if (Physics.Raycast(RaycastShooter.transform.position, RaycastShooter.transform.forward , out shootHit,15))
        {
            if (shootHit.transform.tag == "Player")
            {
                // The impact sound plays only on the step when the way becomes blocked, because
                // iswayclear is cleared right after.
                if (iswayclear && PlayerPrefs.GetInt("musicon")  == 0)
                GetComponent<AudioSource>().PlayOneShot(impact, 0.2f);
                iswayclear = false;
            }
            else  if(shootHit.transform.tag != "Traffic" || shootHit.transform.tag != "Player" || shootHit.transform.tag==null)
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
