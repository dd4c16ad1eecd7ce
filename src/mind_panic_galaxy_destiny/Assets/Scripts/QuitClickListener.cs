using UnityEngine;
using UnityEngine.UI;

public class QuitClickListener : MonoBehaviour
{
    public Button quitButton;
    // Start is called before the first frame update
    void Start()
    {
        quitButton.onClick.AddListener(QuitGame);
    }

    private void QuitGame()
    {
        // Ignored in the editor; it closes only a built player.
        Application.Quit();
    }
}
