/*
 * Keeps one cookie in play at a random position. Each frame it checks that cookie's trigger
 * detector; when the player touched it, the cookie is destroyed, counted and replaced.
 */
using UnityEngine;

public class CookieScript : MonoBehaviour
{
    public GameObject cookiePrefab;
    public GameObject player;
    public int cookiesNumber;
    private GameObject cookie;
    private CookieTriggerDetection cookieTriggerDetection;
    // Start is called before the first frame update
    void Start()
    {
        InstantiateCookie();
    }

    // Update is called once per frame
    void Update()
    {
        if(cookieTriggerDetection.colliderOfCookie == player)
        {
            Destroy(cookie);
            cookiesNumber++;
            InstantiateCookie();
        }
    }

    private void InstantiateCookie()
    {
        Vector3 v = new Vector3(Random.Range(-24.55f, 24.37f), Random.Range(-7.45f, 12.44f), 0);
        cookie = Instantiate(cookiePrefab,v,cookiePrefab.transform.rotation);
        // Cached again for each new cookie, so Update reads the current cookie's detector.
        cookieTriggerDetection = cookie.GetComponent<CookieTriggerDetection>();
    }
}
