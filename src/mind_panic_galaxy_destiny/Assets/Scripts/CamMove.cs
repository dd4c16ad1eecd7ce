using UnityEngine;

public class CamMove : MonoBehaviour
{
    public GameObject player;
    public Transform tra;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Covers 40% of the remaining gap each frame, e.g. a 10-unit gap closes by 4; z is
        // untouched.
        Vector3 differenceTransform = new Vector3((player.transform.position.x - tra.position.x)*0.4f, (player.transform.position.y - tra.position.y)*0.4f, 0);
        tra.Translate(differenceTransform);
    }
}
