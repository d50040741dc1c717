using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public AudioSource radio;

    public AudioClip[] clips;

    public GameObject[] titlephotos;

    public GameObject[] clipcredits;



    // Start is called before the first frame update
    void Start()
    {
        //deactivating other background screens
        foreach (GameObject photo in titlephotos) 
        {
            photo.SetActive(false);
        }

        foreach (GameObject credit in clipcredits) 
        {
            credit.SetActive(false);
        }


        StartCoroutine(MusicManagement());
    }

    // Update is called once per frame
    void Update()
    {
        

    }

    IEnumerator MusicManagement()
    {
        // The integer Random.Range excludes its max, so the index stays inside the array; both
        // arrays must be non-empty.
        int showroll = Random.Range(0, titlephotos.Length);
        int clipid = Random.Range(0, clips.Length);

        //activating random logo/credits
        titlephotos[showroll].SetActive(true);
        // Credits share the clip's index, so clipcredits needs an entry for every clip, in the
        // same order.
        clipcredits[clipid].SetActive(true);

        radio.clip = clips[clipid];
        radio.Play();

        //wait for the audio to end
        yield return new WaitForSeconds(radio.clip.length);

        // Start hides every photo and credit, then begins a new coroutine that picks again.
        Start();
    }
}
