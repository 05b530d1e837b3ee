using UnityEngine;
using UnityEngine.UI;
public class sayac : MonoBehaviour
{
  public Text soltest;
  public Text sagtest;
    private float baslamazamani;
    public bool durdur;
    public bool puf;
  public float t;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // baslamazamani is set only by puf, so t counts from game start or the last reset.
        t = Time.time - baslamazamani;
        string dakika = ((int)t / 60).ToString();
        // For t = 125.347 both labels show 2:5.35, with no zero padding.
        string saniye = (t % 60).ToString("F2");

        soltest.text = dakika + ":" + saniye;
        sagtest.text = dakika + ":" + saniye;

        if(durdur == true){
          GetComponent<sayac>().enabled = false;
        }
        if(puf == true){
          dakika = null;
          saniye = null;
          baslamazamani = Time.time;
          puf = false;
        }

    }
}
