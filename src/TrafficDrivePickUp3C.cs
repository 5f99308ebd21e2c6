/*
 * Moves one traffic car forward along its own z axis and sways it between x of about 2 and 10.01,
 * waiting at each end. FixedUpdate handles forward motion, wheel spin and the lateral step chosen
 * by changeLanes. Update pins the height and runs the two wait timers that send the car back the
 * other way. A 15-unit forward ray stops all motion while the player is in front, and triggers
 * with back or traffic colliders destroy the car.
 */
using UnityEngine;



public class TrafficDrivePickUp3C : MonoBehaviour
{
    public GameObject[] tyres;
    public bool isCrashed;
    public Rigidbody rb;
    /// <summary>
    /// 0 moves right, 1 moves left, 5 waits at the right end on timerrr, and 4 waits at the left
    /// end on timerrr1.
    /// </summary>
    public int changeLanes;
    public float timerrr;
    public AudioClip impact;
    public float timerrr1;
    public GameObject RaycastShooter;
    public bool iswayclear;
    public GameObject leftLight;
    public GameObject RightLight;
    
    // Use this for initialization
    void Start()
    {

        isCrashed = false;
        tyres[0].gameObject.transform.Rotate(0, 0, 0);
        tyres[1].gameObject.transform.Rotate(0, 0, 0);
        tyres[2].gameObject.transform.Rotate(0, 0, 0);
        iswayclear = true;tyres[3].gameObject.transform.Rotate(0, 0, 0);
      
      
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
            Destroy(gameObject, 0f);

        }

    }
    void Update()
    {
        // The height is held at -0.03, overwriting the y of 0 written by each lateral step.
        transform.position = new Vector3(transform.position.x, -0.03f, transform.position.z);
        if (timerrr <= 0f)
        {

            // After reaching x 10.01 the car waits about 2 seconds and then turns left.
            timerrr = 2f;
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

            // This check comes after the timerrr reset. If both timers are at or below zero
            // together, changeLanes ends at 0. The car then waits 20 seconds at the left end.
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
        if (isCrashed == false)
        {
            if (iswayclear == true)
            {
                // The car moves 10 units per second along its local forward axis, because
                // Time.deltaTime here is the fixed step.
                gameObject.transform.Translate(0, 0,    10 * Time.deltaTime);
                tyres[0].gameObject.transform.Rotate(10f, 0, 0);
                tyres[1].gameObject.transform.Rotate(10f, 0, 0);
                tyres[2].gameObject.transform.Rotate(10f, 0, 0);
                tyres[3].gameObject.transform.Rotate(10f, 0, 0);
                if (changeLanes == 0 )
                {
                    transform.position = new Vector3(transform.position.x + .05f, 0, transform.position.z);
                    RightLight.SetActive(true);
                    if (transform.position.x >= 10.01f )
                    {
                        if (timerrr > 0)
                        {
                            changeLanes = 5;
                            RightLight.SetActive(true);
                            leftLight.SetActive(false);
                        }
                    }
                }

                if (changeLanes == 1 )
                {
                    transform.position = new Vector3(transform.position.x - 0.05f, 0, transform.position.z);
                    leftLight.SetActive(true);
                    // A leftward run starting at 10.01 in steps of 0.05 reaches the 1.72 to 3.31
                    // window after about 134 physics steps.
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
        // Anything but the player in the ray, or nothing, clears the way.
        if (Physics.Raycast(RaycastShooter.transform.position, RaycastShooter.transform.forward, out hit, 15))
        {
        
            //Using tags based on RaycastHit, mainly hit.transform.tag. 
            if (hit.transform.tag == "Player")
            {
                
                // GetInt returns 0 when "musicon" is absent, so the impact sound plays by default.
                // The iswayclear test limits it to the first blocked physics step.
                if (iswayclear && PlayerPrefs.GetInt("musicon") == 0)
                {
                gameObject.GetComponent<AudioSource>().PlayOneShot(impact, 0.2f);

                }
                // A blocked way freezes both forward motion and lateral steps. The timers in
                // Update still count in states 4 and 5, though.
                iswayclear = false;
            }
            else if (hit.transform.tag == "Traffic" || hit.transform.tag != "Player" || hit.transform.tag == null)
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
