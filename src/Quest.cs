using UnityEngine;

/// <summary>
/// The hunting quest: which animal is wanted now (AnimalQuestNo, 1..35, the map marker index), the
/// quest panel, and the build-quest data the scene hands over. A game over (MainLoop.GameFadeOut
/// after a death) takes the game back to the menu.
/// </summary>
public class Quest : MonoBehaviour
{
    [Header("Animal Quest")]
    public bool[] AnimalQuestOn = new bool[36];
    public int AnimalQuestNo;
    public bool AnimalQuestShowing;
    public bool QuestOpening;
    public bool GameOver;
    public GameObject QuestObj;
    public Animation QuestAnimation;
    public MainLoop MainLoop;

    [Header("Build Quest")]
    public bool QuestBuidBegin;
    public bool BuildIBaughtPickAxe;
    public Transform[] BuildTransform = new Transform[46];
    public GameObject[] BuildItemOn = new GameObject[46];
    public GameObject[] BuildItemOff = new GameObject[46];
    public GameObject[] BuildIPickAxeObj = new GameObject[46];
    public GameObject[] BuildChainObj = new GameObject[46];
    public string[] Quest_Build_Name_Str = new string[46];

    void Update()
    {
        // The opening lasts as long as the panel's "QuestOpen" clip.
        if (QuestOpening == true && QuestAnimation.IsPlaying("QuestOpen") == false)
        {
            QuestOpening = false;
        }

        if (GameOver == true)
        {
            GameOver = false;
            MainLoop.GameToMenu();
        }
    }

    /// <summary>
    /// Moves the quest on to the next animal after the current one, in 1..35 order and wrapping,
    /// that this round has turned on. With none on the quest stays as it is.
    /// </summary>
    public void NewQuest()
    {
        for (int Step = 1; Step <= 35; Step++)
        {
            int QuestNo = (AnimalQuestNo + Step - 1) % 35 + 1;
            if (AnimalQuestOn[QuestNo] == true)
            {
                AnimalQuestNo = QuestNo;
                return;
            }
        }
    }

    public void QuestOpen()
    {
        QuestObj.SetActive(true);
        AnimalQuestShowing = true;
        QuestOpening = true;
        QuestAnimation.Play("QuestOpen");
    }

    public void QuestClose()
    {
        QuestObj.SetActive(false);
        AnimalQuestShowing = false;
        QuestOpening = false;
    }
}
