/*
 * Wires the TR and EN buttons to two handlers. Each handler records the chosen language in static
 * flags on move and anahtaral, shows the first canvas in canvas_TR and hides the second. Only the
 * English handler rewrites the menu, help and shop texts; the Turkish path keeps whatever text the
 * scene already holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectlanguage : MonoBehaviour
{   
    public Text start;
    public Text write;
    public Text credit;
    public Text exit;
    public Text testyourglass;
    public Text backglass;
    public Text backcredit;
    public Text thanks;
    public Text opt;
    public Text optSE;
    public Text optcomeback;
    public GameObject t;
    public Text GUing;
    public Text forleft;
    public Text foright;
    public Text openbuyermenu;
    public Text closebuyermenu;
    public Text fiyat;
    public Text tanitim;
    public Text aktif;
    public Text deaktif;
    public Button TR;
    public Button EN;
    /// <summary>
    /// Needs at least two entries, since both handlers index 0 and 1.
    /// </summary>
    public Canvas[] canvas_TR;
    // Start is called before the first frame update
    void Start()
    {
        // GetComponent<Button> on a Button returns a Button on the same GameObject, so the
        // listener ends up on that object's button.
        Button btn = TR.GetComponent<Button>();
        btn.onClick.AddListener(its_TR);
        Button btn1 = EN.GetComponent<Button>();
        btn1.onClick.AddListener(its_EN);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void its_TR()
    {
        move.itstr=true;
        anahtaral.TR = true;
        canvas_TR[0].enabled=true;
        canvas_TR[1].enabled=false;
    }

    public void its_EN()
    {
        // Neither handler clears the other language's flags, so pressing both buttons leaves TR
        // and EN both true.
        anahtaral.EN = true;
        move.itsen=true;
        canvas_TR[0].enabled=true;
        canvas_TR[1].enabled=false;
        start.text="START";
        write.text="WRITE TO DEVELOPER";
        credit.text="CREDITS";
        exit.text="EXIT";
        testyourglass.text="TEST YOUR GLASSES";
        backglass.text="BACK TO MAIN MENU";
        backcredit.text="BACK TO MAIN MENU";
        thanks.text="Sincere thanks to my family and all of my friends\nespecially Mira for never withholding their\npsychological support on this tough journey.";
        // The credits go to t's TypeOutScript through FinalText rather than to a Text field.
        t.GetComponent<TypeOutScript>().FinalText="Dubbing: Alex & John DOE\nModelling: John DOE\nProgramming: John DOE\nBug Tester: John DOE";
        opt.text="OPTIONS";
        optSE.text="Look Sensitivity";
        optcomeback.text="BACK TO MAIN MENU";
        GUing.text="Joystick: Forward/Back/Right/Left\nA Button: Crouching\nB Button: Night Vision\nC Button: Flashlight On/Off\nD Button: Taking the Key/Hiding to Cabinet";
        foright.text="Orientation RİGHT AND LOCK";
        forleft.text="Orientation LEFT AND LOCK";
        openbuyermenu.text="SPECIAL HELPERS";
        closebuyermenu.text="BACK TO MAIN MENU";
        fiyat.text="BUY / 1 USD";
        tanitim.text="If you buy this product, you can see the enemy artificial intelligence in your game and you can escape, before than he catch you!";
        aktif.text="Activate your skill";
        deaktif.text="Deactivate your skill";
    }

}
