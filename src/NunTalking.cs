/*
 * Runs a step-by-step conversation with one character. Entering the trigger shows a talk panel,
 * and while the player stays inside, each J press reads the public step counter, shows or hides
 * the speech bubble, sets the next line and moves the counter on. UINunTalk walks the same steps
 * for a UI button. One step adds items to the shared GameNumber counts and plays a sound.
 */
using UnityEngine;

public class NunTalking : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject nunTalk;
    //分段对话
    public int nunNumber;

    public UILabel nunTalkLabel;
    public GameNumber gameNumber;
    public AudioPlay audioPlay;

    // Set while the player stands in the trigger; the keys are read once a frame in Update.
    bool playerIn;

    private void OnTriggerEnter(Collider e)
    {
        if (e.gameObject.tag== "Player")
        {
            playerIn = true;
            talkPlane.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider a)
    {
        if (a.gameObject.tag == "Player")
        {
            playerIn = false;
            talkPlane.SetActive(false);
            // The bubble is hidden too, so it cannot stay on screen after the player walks away;
            // the step counter is kept.
            NunNoTalk();
        }
    }

    private void Update()
    {
        if (playerIn)
        {
            if (Input.GetKeyDown(KeyCode.J)&&nunNumber==0)
            {
                NunTalk();
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 1)
            {
                NunTalk();
                nunTalkLabel.text = "神说，城邦有难，需要我的帮助。";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 2)
            {
                NunTalk();
                nunTalkLabel.text = "我在这寻找药材好几天了，实在太累了。";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 3)
            {
                NunTalk();
                nunTalkLabel.text = "你能帮我把这些药材\n转交给花园城的李小贱城管吗？";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 4)
            {
                NunTalk();
                nunTalkLabel.text = "这4份灵芝和4份黄连，请您务必转交给他。";
                nunNumber++;
                // This grant runs once per walk from 0, because past step 4 the counter only
                // swings between 6 and 7.
                gameNumber.countA += 4;
                gameNumber.countF += 4;
                audioPlay.AudioPlaying();
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 5)
            {
                NunNoTalk();
                nunTalkLabel.text = "请您务必把药材转交给李小贱城管。";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 6)
            {
                NunTalk();
                nunTalkLabel.text = "请您务必把药材转交给李小贱城管。";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 20)
            {
                NunTalk();
                nunTalkLabel.text = "好可怕，快去拯救公主吧。";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && nunNumber == 30)
            {
                NunTalk();
                nunTalkLabel.text = "这是当归，能补血、润肠、调经。";
                nunNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                NunNoTalk();
                nunNumber--;
            }
        }
    }

    public void NunTalk()
    {
        // OnTriggerEnter switches talkPlane on, so the bubble can appear only while the panel is
        // shown.
        if (talkPlane.active)
        {
            nunTalk.SetActive(true);
        }
    }

    public void NunNoTalk()
    {
        nunTalk.SetActive(false);
    }

    public void UINunTalk()
    {
        //分段对话
        if (nunNumber == 0)
        {
            nunNumber++;
        }

        //对话内容
        if (nunNumber == 1)
        {
            nunTalkLabel.text = "神说，城邦有难，需要我的帮助。";
            nunNumber++;
        }
        else if (nunNumber == 2)
        {
            nunTalkLabel.text = "我在这寻找药材好几天了，实在太累了。";
            nunNumber++;
        }
        else if (nunNumber == 3)
        {
            nunTalkLabel.text = "你能帮我把这些药材\n转交给花园城的李小贱城管吗？";
            nunNumber++;
        }
        else if (nunNumber == 4)
        {
            nunTalkLabel.text = "这4份灵芝和4份黄连，请您务必转交给他。";
            nunNumber++;
            gameNumber.countA += 4;
            gameNumber.countF += 4;
            audioPlay.AudioPlaying();
        }
        else if (nunNumber == 5)
        {
            NunNoTalk();
            nunTalkLabel.text = "请您务必把药材转交给李小贱城管。";
            nunNumber++;
        }
        else if (nunNumber == 6)
        {
            NunNoTalk();
            nunTalkLabel.text = "请您务必把药材转交给李小贱城管。";
            nunNumber++;
        }
        else if (nunNumber == 20)
        {
            NunTalk();
            nunTalkLabel.text = "好可怕，快去拯救公主吧。";
            nunNumber++;
        }
        else if (nunNumber == 30)
        {
            NunTalk();
            nunTalkLabel.text = "这是当归，能补血、润肠、调经。";
            // The counter is held at 30, so every call repeats this line.
            nunNumber = 30;
        }
        else
        {
            NunNoTalk();
            nunNumber--;
        }
    }
}
