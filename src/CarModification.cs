/*
 * Runs the per-car upgrade shop, with acceleration, handling, suspension and NOSS upgrades, each
 * shown on its own panel. A UI call to userFunction picks an upgrade index. Each frame, Update
 * shows the price and panel for that index, unless PlayerPrefs marks it bought for the current
 * CarSelection.carcounter. The four purchase methods take the price from the shared static
 * CarSelection.cash and save the new balance and a per-car flag. If cash is short they show the
 * notenoght message instead, which okaayy closes. Update also refreshes the panels from saved
 * flags in one frame, guarded by once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CinematicEffects;
using UnityEngine.SceneManagement;

public class CarModification : MonoBehaviour
{
    /// <summary>
    /// Guards the per-car refresh at the end of Update so that it runs in one frame only. Start
    /// clears it and the first matching carcounter block sets it. Nothing shown here clears it
    /// again, so a later change of CarSelection.carcounter does not rerun that refresh.
    /// </summary>
    public bool once;
    /// <summary>
    /// The four prices are public but Start assigns them, so any Inspector values are replaced.
    /// Each one is both deducted by its purchase method and written into priceText by Update.
    /// </summary>
    public int suspenPrice;
    public int NOSSPrice;
    public int AccelerationPrice;
    public int HandlingPrice;


    /// <summary>
    /// There is one panel per upgrade. Speed is the suspension panel (index 3, key "suspension"),
    /// and notenoght is the insufficient-cash message.
    /// </summary>
    public GameObject Handling;
    public GameObject NOSS;
    public GameObject Acceleration;
    public GameObject Speed;
    public GameObject notenoght;

    /// <summary>
    /// Selected upgrade index: 0 means none, 1 acceleration, 2 handling, 3 suspension and 4 NOSS.
    /// Any other value matches no branch in Update, so the panels and price text keep whatever was
    /// last set.
    /// </summary>
    public int upgaradesss = 0;

    public Text priceText;
    // Use this for initialization
    void Start()
    {
        // Start opens the shop with nothing selected, the refresh not yet done, and every panel
        // and the message hidden.
        AccelerationPrice = 5000;
        suspenPrice = 10000;
        NOSSPrice = 8000;
        HandlingPrice = 6000;

        upgaradesss = 0;
        once = false;

        Acceleration.SetActive(false);
        Handling.SetActive(false);
        Speed.SetActive(false);
        NOSS.SetActive(false);
        notenoght.SetActive(false);

    }

    /// <summary>
    /// This only stores the index and does no range check. Update applies it from the next frame
    /// on.
    /// </summary>
    public void userFunction(int upgradeNumber)
    {
        upgaradesss = upgradeNumber;
    }



    /// <summary>
    /// A purchase goes through when cash is at least the price, so equality counts: cash 10000 buys
    /// suspension and leaves 0. On failure cash is untouched and only the message is shown.
    /// </summary>
    public void suspension()
    {
        if (CarSelection.cash >= suspenPrice)
        {

            CarSelection.cash -= suspenPrice;

            // The new balance is saved right after the deduction so the stored Cash matches the
            // static value. The flag key carries the car index, so car 2 writes "suspension2", and
            // Update reads that same key.
            PlayerPrefs.SetInt("Cash", CarSelection.cash);
            PlayerPrefs.SetInt("suspension" + CarSelection.carcounter, 1);

            // This hides the panel at once. On later frames, Update's index-3 branch for a flag of
            // 1 keeps it hidden.
            Speed.SetActive(false);

        }
        else
        {
            notenoght.SetActive(true);
        }
    }

    /// <summary>
    /// Works like suspension, with the NOSS price, the key "NOSSpower" plus the car index, and the
    /// NOSS panel.
    /// </summary>
    public void NOSSpower()
    {
        if (CarSelection.cash >= NOSSPrice)
        {
            CarSelection.cash -= NOSSPrice;
            PlayerPrefs.SetInt("Cash", CarSelection.cash);
            PlayerPrefs.SetInt("NOSSpower" + CarSelection.carcounter, 1);
            NOSS.SetActive(false);
        }
        else
        {
            notenoght.SetActive(true);
        }
    }

    /// <summary>
    /// Works like suspension with the handling price. For example, cash 7000 minus 6000 leaves
    /// 1000, which is saved under "Cash", and the flag "HandlingPower" plus the car index is set to
    /// 1.
    /// </summary>
    public void Handlingpower()
    {
        if (CarSelection.cash >= HandlingPrice)
        {
            CarSelection.cash -= HandlingPrice;
            PlayerPrefs.SetInt("Cash", CarSelection.cash);
            PlayerPrefs.SetInt("HandlingPower" + CarSelection.carcounter, 1);
            Handling.SetActive(false);
        }
        else
        {
            notenoght.SetActive(true);
        }
    }

    /// <summary>
    /// Works like suspension with the acceleration price. Continuing the example above, cash 1000
    /// is below 5000, so only notenoght is shown and nothing is saved.
    /// </summary>
    public void AccelerationPower()
    {
        if (CarSelection.cash >= AccelerationPrice)
        {
            CarSelection.cash -= AccelerationPrice;
            PlayerPrefs.SetInt("Cash", CarSelection.cash);
            PlayerPrefs.SetInt("AccelerationPower" + CarSelection.carcounter, 1);
            Acceleration.SetActive(false);
        }
        else
        {
            notenoght.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the insufficient-cash message. A later successful purchase does not touch notenoght,
    /// so it stays open until this is called.
    /// </summary>
    public void okaayy()
    {
        notenoght.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {


        // Nine independent ifs set the shop view, and at most one matches per frame. Index 0
        // clears the price and hides all four panels.
        if (upgaradesss == 0)
        {
            priceText.text = "  ";
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(false);
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so an upgrade never bought on this car
        // counts as unpurchased. That shows its price and only its own panel.
        if (upgaradesss == 1 && PlayerPrefs.GetInt("AccelerationPower" + CarSelection.carcounter) == 0)
        {
            priceText.text = " $ " + AccelerationPrice.ToString();
            Acceleration.SetActive(true);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(false);
        }
        // Index 2 not yet bought on this car: shows the handling price and only the Handling
        // panel.
        if (upgaradesss == 2 && PlayerPrefs.GetInt("HandlingPower" + CarSelection.carcounter) == 0)
        {
            priceText.text = " $ " + HandlingPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(true);
            Speed.SetActive(false);
            NOSS.SetActive(false);
        }
        // Index 3 not yet bought: shows the suspension price and the Speed panel.
        if (upgaradesss == 3 && PlayerPrefs.GetInt("suspension" + CarSelection.carcounter) == 0)
        {
            priceText.text = " $ " + suspenPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(true);
            NOSS.SetActive(false);
        }
        // Index 4 not yet bought: shows the NOSS price and the NOSS panel.
        if (upgaradesss == 4 && PlayerPrefs.GetInt("NOSSpower" + CarSelection.carcounter) == 0)
        {
            priceText.text = " $ " + NOSSPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(true);

        }
        // Once an upgrade is bought, its price is still shown but all four panels stay hidden, so
        // the panel its purchase method hid is not shown again. A stored value other than 0 or 1
        // matches neither branch for that index.
        if (upgaradesss == 1 && PlayerPrefs.GetInt("AccelerationPower" + CarSelection.carcounter) == 1)
        {
            priceText.text = " $ " + AccelerationPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(false);
        }
        if (upgaradesss == 2 && PlayerPrefs.GetInt("HandlingPower" + CarSelection.carcounter) == 1)
        {
            priceText.text = " $ " + HandlingPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(false);
        }
        if (upgaradesss == 3 && PlayerPrefs.GetInt("suspension" + CarSelection.carcounter) == 1)
        {
            priceText.text = " $ " + suspenPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(false);
        }
        if (upgaradesss == 4 && PlayerPrefs.GetInt("NOSSpower" + CarSelection.carcounter) == 1)
        {
            priceText.text = " $ " + NOSSPrice.ToString();
            Acceleration.SetActive(false);
            Handling.SetActive(false);
            Speed.SetActive(false);
            NOSS.SetActive(false);

        }


        // Logs the current car index every frame.
        print(CarSelection.carcounter);
        // This refresh runs after the selection branches in the same frame, so its panel states
        // replace theirs on that frame only, and the selection branches take over from the next
        // frame. It reads the flag keys without the car index appended. Index 0 sets once at the
        // end, while the other indexes set it first.
        if (CarSelection.carcounter == 0 && !once)
        {



            // In this case NOSS is only ever hidden. When the flag is not 1 it keeps its earlier
            // state, which is hidden from Start unless index 4 was already selected.
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }

            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }
            once = true;

        }
        // Indexes 1 to 12 each do the same thing: mark the refresh done, then show each of the
        // four panels whose unsuffixed flag is not 1 and hide those whose flag is 1.
        if (CarSelection.carcounter == 1 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            // The Speed panel follows the "suspension" key, matching the purchase method that
            // hides it.
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }

            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }

        if (CarSelection.carcounter == 2 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 3 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }

        if (CarSelection.carcounter == 4 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 5 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 6 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 7 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 8 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 9 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }

        if (CarSelection.carcounter == 10 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        if (CarSelection.carcounter == 11 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }

            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
        // The last handled index is 12. For a carcounter outside 0 to 12 no block matches, so once
        // stays false and the check repeats every frame without changing anything.
        if (CarSelection.carcounter == 12 && !once)
        {
            once = true;
            if (PlayerPrefs.GetInt("NOSSpower") == 1)
            {
                NOSS.SetActive(false);

            }
            else
            {
                NOSS.SetActive(true);
            }
            if (PlayerPrefs.GetInt("suspension") == 1)
            {
                Speed.SetActive(false);

            }
            else
            {
                Speed.SetActive(true);
            }


            if (PlayerPrefs.GetInt("AccelerationPower") == 1)
            {
                Acceleration.SetActive(false);
            }
            else
            {
                Acceleration.SetActive(true);
            }
            if (PlayerPrefs.GetInt("HandlingPower") == 1)
            {
                Handling.SetActive(false);
            }
            else
            {
                Handling.SetActive(true);
            }

        }
    }
}
