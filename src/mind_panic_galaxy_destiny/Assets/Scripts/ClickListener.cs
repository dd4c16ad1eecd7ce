/*
 * Registers GameLauncher on the button in Start, so each click loads the scene named in gameScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ClickListener : MonoBehaviour
{
    public Button button;
    public string gameScene;
    void Start()
    {
        button.onClick.AddListener(GameLauncher);
    }

    public void GameLauncher()
    {
        SceneManager.LoadScene(gameScene);
    }
}
