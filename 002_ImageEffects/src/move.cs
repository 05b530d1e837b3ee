/*
 * Drives a NavMeshAgent that, every frame, heads toward whatever GameObject a refers to. When grd
 * or icinde is set and dolapta is false, the target becomes the object tagged "Player", geridon is
 * scheduled, and a voice clip plays if the AudioSource is idle. The static itstr and itsen flags
 * pick which clip set plays. funct, triggered by funran or by geridon, picks one of the waypoints
 * named way1 to way7 at random.
 */
using UnityEngine;
using UnityEngine.AI;
using System;
public class move : MonoBehaviour
{
  private NavMeshAgent navagent;
  public GameObject a;

  public bool dolapta;
  public bool icinde;
  public bool grd;
  public bool funran;
  public bool etki;
  private float saydir;

  public AudioClip gordum;
  public AudioClip geliyorum;

  public AudioClip ingordum;
  public AudioClip ingeliyorum;

  private AudioSource audioSource;
  /// <summary>
  /// Static, so every instance shares one Animator reference, and each instance's Start overwrites
  /// it.
  /// </summary>
  private static Animator anim = null;

  public int selectway;
  public static bool itsen;
  public static bool itstr;


    // Start is called before the first frame update
    void Start()
    {
      navagent = GetComponent<NavMeshAgent>();
      anim = GetComponent<Animator>();
      audioSource = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
		if (itstr){
			Debug.Log("itsTR");
		}
		if (itsen){
			Debug.Log("itsEN");
		}
      // funran is cleared in the same frame it is read, so each time it is set, funct is queued
      // only once.
      if(funran == true){
        Invoke("funct",0.1f);
        funran = false;
      }
      navagent.SetDestination(a.transform.position);
      // This runs every frame while the condition holds, so a new geridon call is queued each
      // frame, each firing 6 seconds later.
      if(grd == true && dolapta == false){
        a = GameObject.FindWithTag("Player");
        Invoke ("geridon",6f);
      if (audioSource.isPlaying == false && icinde == false && itstr)
        {
            audioSource.PlayOneShot(gordum, 1f);
        }
        if (audioSource.isPlaying == false && icinde == false && itsen)
        {
            audioSource.PlayOneShot(ingordum, 2f);
        }
      }
      if(icinde ==true && dolapta == false){
        a = GameObject.FindWithTag("Player");
        Invoke ("geridon",6f);
        if (audioSource.isPlaying == false && icinde == true && itstr)
        {
            audioSource.PlayOneShot(geliyorum, 1f);
        }
        if (audioSource.isPlaying == false && icinde == true && itsen)
        {
            audioSource.PlayOneShot(ingeliyorum, 3.5f);
        }
      }
    }

    /// <summary>
    /// When neither grd nor icinde is set, or when dolapta is true, a new waypoint is chosen after
    /// 1 second; in every other case Update is invoked once more by name.
    /// </summary>
    private void geridon()
    {
      if(icinde == false && grd == false){
      Invoke("funct",1f);
      }

      if (dolapta ==true){
        Invoke("funct",1f);
      }
      else{

      Invoke("Update",1f);
    }

    }

    void funct(){
        // The integer overload of Random.Range excludes its maximum, so selectway is 1 to 7; for
        // example, 3 sets a to the active object named "way3", or to null if there is none.
        selectway = UnityEngine.Random.Range(1, 8);
        if (selectway == 1)
        {
            a = GameObject.Find("way1");
        }

        if (selectway == 2)
        {
            a = GameObject.Find("way2");
        }
        if (selectway == 3)
        {
            a = GameObject.Find("way3");
        }
        if (selectway == 4)
        {
            a = GameObject.Find("way4");
        }

        if (selectway == 5)
        {
            a = GameObject.Find("way5");
        }

        if (selectway == 6)
        {
            a = GameObject.Find("way6");
        }

        if (selectway == 7)
        {
            a = GameObject.Find("way7");
        }
    }
}
