/*
 * Records whether a bullet's trigger touched the player or the wall, and which one it hit, so
 * GunFireScript can replace the bullet and deduct life.
 */
using UnityEngine;

public class BulletCollision : MonoBehaviour
{
    public GameObject player;
    public GameObject wall;
    public GameObject bulletColliderObject;
    public bool isInCollision = true;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == player||collision.gameObject==wall)
        {
            bulletColliderObject = collision.gameObject;
            isInCollision = true;
        }
        
    }
}
