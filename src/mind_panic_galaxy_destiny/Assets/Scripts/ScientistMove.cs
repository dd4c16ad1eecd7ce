using UnityEngine;

public class ScientistMove : MonoBehaviour
{
    public Rigidbody2D rb;
    public Transform tra;
    public GameObject player;
    public int moveSpeed;

  
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       // About one frame in 100 picks a new heading toward the player, offset by an integer from
       // -9 to 8 per axis.
       if(Random.Range(0,100)==0)
        {
            float x = player.transform.position.x-tra.position.x + Random.Range(-9,9);
            float y = player.transform.position.y-tra.position.y + Random.Range(-9, 9);
            Vector2 dir = new Vector2(x,y).normalized;
            rb.velocity = dir*moveSpeed;
        }
       
    }
}
