/*
 * Shows a short-lived popup with an icon, an amount and a remaining time. UpdateBarInfo opens it
 * and fills the labels. Update hides it after TimerValue seconds, or while the menu's map object
 * is inactive. Update counts the time down once per second only after GoodMinSec has chosen the
 * minutes-and-seconds format.
 */
using UnityEngine;

public class IndicatorBar : MonoBehaviour {

    public float TimerValue = 3;
    public Transform thisTransform;
    public GameObject thisGameObj;

    public UILabel amout;
    public UILabel timeLeft;
    public GameObject DollarIconGameObj;
    public GameObject OilFieldIconGameObj;
    /// <summary>
    /// Set in Start, so it refers to the last instance that started.
    /// </summary>
    public static IndicatorBar indicatorBar;

    private float timeStart;
    private float timeDue;

    bool iCan;

    int timeToWait;

    void Start()
    {
        indicatorBar = this;
        thisGameObj.SetActive(false);
        iCan = false;
    }
    

    public void UpdateBarInfo(Vector3 position, bool tLowerLoader, float WaterParticleTemp, int TimeLeftTemp)
    {
        thisGameObj.SetActive(true);
        // Cleared here so the countdown runs only if GoodMinSec below sets it again.
        timeStart = Time.time; iCan = false;


        if (tLowerLoader)
        {
            DollarIconGameObj.SetActive(true);
            OilFieldIconGameObj.SetActive(false);
        }
        else
        {
            OilFieldIconGameObj.SetActive(true);
            DollarIconGameObj.SetActive(false);
        }

        amout.text = WaterParticleTemp.ToString();
        // Starting from the show time puts the first tick one second later.
        timeDue = timeStart;
        timeToWait = TimeLeftTemp;
        timeLeft.text = GoodMinSec(TimeLeftTemp);
    }

    private void Update()
    {
        if (Time.time > timeStart + TimerValue)
        {
            thisGameObj.SetActive(false);
        }
        else
        {
            if (thisGameObj.activeInHierarchy == true && !MainMenuControl.control.mapGO.activeInHierarchy)
                thisGameObj.SetActive(false);
        }


        if (thisGameObj.activeInHierarchy == true && iCan)
        {
            if (Time.time > timeDue + 1)
            {
                timeDue = Time.time;
                // For example, 125 becomes 124, giving minute 2 and the text "2m:4s".
                timeToWait--;
                int minute = timeToWait / 60;
                timeLeft.text = minute + "m:" + (timeToWait - (minute * 60)) + "s";
            }
        }
    }

    private string GoodMinSec(int seconds)
    {
        string a = "00h:00m";
        int b = seconds / 60;
        int g = 0;

        if (b >= 60f) {
            g = b / 60;
            b %= 60;
            if (g >= 24) {
                // Leftover hours are written as minutes, and the minutes below an hour are
                // dropped; 90000 seconds gives "1d60m".
                b = g % 24 * 60;
                g = g / 24;
                a = g + "d" + b + "m";
                return a;
            }
            else {
                a = g + "h:" + b + "m";
                return a;
            }
        }
        else {
            // Under an hour; 125 seconds gives "2m:5s" and turns on the per-second countdown.
            a = b + "m:" + (seconds - (b * 60)) + "s";
            iCan = true;
        }
        return a;
    }
}
