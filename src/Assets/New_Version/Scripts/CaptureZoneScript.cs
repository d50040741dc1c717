using System;
using UnityEngine;
using UnityEngine.UI;

public class CaptureZoneScript : MonoBehaviour
{
    int capturecap = 5;
    int caprate = 2;
    public Text capturerate;
    float captureprogress;
    bool playerin; //is the player inside the capture zone

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (playerin)
        {
            // Progress rises 1 per caprate seconds and stops at capturecap, so 5 is reached after
            // 10 seconds inside the zone.
            captureprogress = Mathf.Clamp(captureprogress + Time.deltaTime/caprate, 0, capturecap);
            // ToInt32 rounds to the nearest even number, so 2.5 shows 2.
            capturerate.text = Convert.ToString(Convert.ToInt32(captureprogress)); //text refresh
        }
    }
    void OnTriggerEnter(Collider other) //something entered capture zone
    {
        if (other.gameObject.CompareTag("Player"))
        {
            playerin = true;
        }
    }
    void OnTriggerExit(Collider other) //something left capture zone
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // Leaving keeps the progress; it only pauses.
            playerin = false;
        }
    }
}
