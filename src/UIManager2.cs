/*
 * Keeps the HUD in step with static game state and shows the game-over and game-clear screens.
 * Every frame it compares cached arrow, key and HP values with ItemKeeper and Player2Controller,
 * and it rewrites the UI only when a value has changed. When HP falls to 0 or below, it shows the
 * game-over image and buttons and sets gameState to "gameend", which stops further HP updates.
 * Retry and ChangeScene reset the static HP before loading a scene. GameClear shows the clear
 * image and loads the next stage after three seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager2 : MonoBehaviour
{
    // game over関連
    private int hasKeys = 0;
    /// <summary>
    /// Last-shown counts. Because they start at 0, a count that stays 0 is never written, so the
    /// Text keeps its authored content until the first change.
    /// </summary>
    private int hasArrows = 0;
    public GameObject arrowText;
    public GameObject keyText;
    // HP関連
    private int hp = 3;
    public GameObject hpImage;
    public Sprite life6Image;
    public Sprite life5Image;
    public Sprite life4Image;
    public Sprite life3Image;
    public Sprite life2Image;
    public Sprite life1Image;
    public Sprite life0Image;
    // ゲーム終わり関連
    public GameObject mainImage;
    public  string retrySceneName = "";
    public string titleSceneName = "";
    public GameObject resetButton;
    public GameObject titleButton;
    public GameObject DeadBack;
    public Sprite gameOverSpr;
    public Sprite gameClearSpr;
    public string NextStageName = "";

    void Start()
    {
        UpdateItemCount();
        UpdateHP();
        // A zero-delay Invoke defers hiding mainImage instead of doing it inside Start.
        Invoke("InactiveImage", 0f);
        resetButton.SetActive(false);
        titleButton.SetActive(false);
        DeadBack.SetActive(false);
    }

    void Update()
    {
        UpdateItemCount();
        UpdateHP();
    }

    void UpdateItemCount()
    {
        if (hasArrows != ItemKeeper.hasArrows)
        {
            arrowText.GetComponent<Text>().text = ItemKeeper.hasArrows.ToString();
            hasArrows = ItemKeeper.hasArrows;
        }

        if (hasKeys != ItemKeeper.hasKeys)
        {
            keyText.GetComponent<Text>().text = ItemKeeper.hasKeys.ToString();
            hasKeys = ItemKeeper.hasKeys;
        }
    }

    // HPを更新
    void UpdateHP()
    {
        // The cached hp starts at 3, so an HP of 3 at load leaves hpImage's authored sprite. The
        // tag lookup skips updates whenever no object tagged Player exists.
        if (Player2Controller.gameState != "gameend" && GameObject.FindGameObjectWithTag("Player") != null && Player2Controller.hp != hp)
        {
            // The cache is updated even for values above 6, which match no branch; for example, HP
            // 7 leaves the previous sprite showing.
            hp = Player2Controller.hp;
            // 0より下の値は表示できない
            if (hp <= 0)
            {
                hpImage.GetComponent<Image>().sprite = life0Image;
                resetButton.SetActive(true);
                titleButton.SetActive(true);
                mainImage.SetActive(true);
                DeadBack.SetActive(true);
                mainImage.GetComponent<Image>().sprite = gameOverSpr;

                // This makes the guard above false, so the game-over setup runs once and later HP
                // changes are ignored.
                Player2Controller.gameState = "gameend";
            }
            else if (hp == 1)
            {
                hpImage.GetComponent<Image>().sprite = life1Image;
            }
            else if (hp == 2)
            {
                hpImage.GetComponent<Image>().sprite = life2Image;
                Debug.Log("HP2");
            }
            else if (hp == 3)
            {
                hpImage.GetComponent<Image>().sprite = life3Image;
            }
            else if (hp == 4)
            {
                hpImage.GetComponent<Image>().sprite = life4Image;
            }
            else if (hp == 5)
            {
                hpImage.GetComponent<Image>().sprite = life5Image;
            }
            else if (hp == 6)
            {
                hpImage.GetComponent<Image>().sprite = life6Image;
            }
        }
    }    

    public void Retry()
    {
        // The static HP outlives scene loads, so it is reset to 3 before the reload.
        Player2Controller.hp = 3;
        SceneManager.LoadScene(retrySceneName);
    }

    public void ChangeScene()
    {
        Player2Controller.hp = 3;
        SceneManager.LoadScene(titleSceneName);
    }

    private void InactiveImage()
    {
        mainImage.SetActive(false);
    }

    public void GameClear()
    {
        mainImage.SetActive(true);
        mainImage.GetComponent<Image>().sprite = gameClearSpr;
        Player2Controller.gameState = "gameclear";
        // The three-second delay counts in scaled time, so it does not elapse while timeScale is
        // 0.
        Invoke("GoToNext", 3f);
    }
    void GoToNext()
    {
        SceneManager.LoadScene(NextStageName);
    }
}
