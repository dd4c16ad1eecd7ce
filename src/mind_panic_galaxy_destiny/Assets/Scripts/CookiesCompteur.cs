using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CookiesCompteur : MonoBehaviour
{

    public GameObject gunFire;
    public GameObject cookieCompter;
    public Text cookieText;

    public CookieScript cookieScript;
    // Start is called before the first frame update
    void Start()
    {
        // Fetched once; gunFire must carry the CookieScript whose count is displayed.
        cookieScript = gunFire.GetComponent<CookieScript>();
        cookieText = cookieCompter.GetComponent<Text>();
        cookieText.text = "0";
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame from the live count.
        cookieText.text = cookieScript.cookiesNumber.ToString();

    }
}
