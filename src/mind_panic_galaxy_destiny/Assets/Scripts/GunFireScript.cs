/*
 * Fires one bullet at a time from the scientist toward the player by cloning the hidden circle
 * template. Bullet speed grows with the cookie count from the CookieScript on this object. When a
 * bullet reports a hit, it is replaced, and a hit on the player costs one life. At zero life the
 * menu scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GunFireScript : MonoBehaviour
{
    public GameObject circle;
    public GameObject player;
    public GameObject scientist;
    public int life = 2;
    public int bulletSpeed;
    public string menuScene;
    private GameObject bullet;

    // Start is called before the first frame update
    void Start()
    {
        // The template stays hidden, and only the clones are shown.
        circle.GetComponent<SpriteRenderer>().enabled = false;
        InstantiateBullet();
    }
        

    // Update is called once per frame
    void Update()
    {
        CookieScript cookieScript = GetComponent<CookieScript>();
        bulletSpeed = 6 + cookieScript.cookiesNumber;
        
        BulletCollision bulletCollision = bullet.GetComponent<BulletCollision>();
        if(bulletCollision.isInCollision)
        {

            Destroy(bullet);
            InstantiateBullet();
            if (bulletCollision.bulletColliderObject==player)
            {
                life--;
            }
        }
        if(life<=0)
        {
            SceneManager.LoadScene(menuScene);
        }
    }

    private void InstantiateBullet()
    {
        bullet = Instantiate(circle, scientist.transform.position, scientist.transform.rotation);
        bullet.GetComponent<SpriteRenderer>().enabled = true;
        
        Rigidbody2D bulletRb = bullet.GetComponent<Rigidbody2D>();
        
        float x = player.transform.position.x - scientist.transform.position.x;
        float y = player.transform.position.y - scientist.transform.position.y;
        // With 3 cookies, bulletSpeed is 6 + 3 = 9, so the bullet moves at 10 units per second.
        // Speed is set only here, at spawn.
        Vector2 dir = new Vector2(x, y).normalized * (1+bulletSpeed);
        bulletRb.velocity = dir;
    }
}
