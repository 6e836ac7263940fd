using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs one level: whether play goes on, and the success or fail panel that ends it.
/// </summary>
public class UIGameManager : Singleton<UIGameManager>
{
    [HideInInspector] public bool isGameStart;
    public int currentLevel;
    public BaseScene scene;
    public GameObject rightBtn;
    public Success success;
    public GameObject failPanel;
    public Text failTitle;

    private void Start()
    {
        isGameStart = true;
    }

    public void GameCompelete(string name)
    {
        if (Ended())
        {
            return;
        }
        isGameStart = false;
        Singleton<GameManager>.Instance.Next();
        success.gameObject.SetActive(true);
        success.GetSuccess(name);
    }

    public void GameOver(string name)
    {
        if (Ended())
        {
            return;
        }
        isGameStart = false;
        failTitle.text = name;
        failPanel.SetActive(true);
    }

    // A level ends once: the first ending's panel stays and a win counts once.
    bool Ended()
    {
        return success.gameObject.activeSelf || failPanel.activeSelf;
    }

    public void OnBackBtn()
    {
        SceneManager.LoadScene("StartGame");
    }

    public void ChangeBgPosition(int i)
    {
        Transform bg = scene.bg.transform;
        bg.localPosition = new Vector3(scene.bgPositions[i], bg.localPosition.y, bg.localPosition.z);
    }
}
