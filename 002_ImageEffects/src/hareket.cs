using UnityEngine;
public class hareket : MonoBehaviour
{
  public float hiz;
  public float speed = 10.0f;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // At speed 10 and 60 fps, full vertical input moves about 0.17 units a frame.
        float translationZ = Input.GetAxis("Vertical") * speed;
        float translationX = Input.GetAxis("Horizontal") * hiz;
        translationZ *= Time.deltaTime;
        translationX *= Time.deltaTime;
        transform.Translate(translationX, 0, translationZ);

    }
}
