using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hearts : MonoBehaviour
{
    public GameObject gunFire;
    public GameObject heart2;
    private GunFireScript gfscript;
    // Start is called before the first frame update
    void Start()
    {
        gfscript = gunFire.GetComponent<GunFireScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once life drops below 2 the second heart is hidden and never re-enabled here.
        if(gfscript.life<2)
        {
            heart2.GetComponent<Image>().enabled=false;
        }
    }
}
