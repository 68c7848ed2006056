/*
 * Drives one side of a two-character delivery quest, linked to BlueIdolTalking2 through the
 * blueIdol fields. Each J press inside the trigger, or each UIBlueIdolTalk call, advances
 * blueIdolNumber. Stage 3 gives four of gameNumber.countD, stage 5 waits until the other
 * character's counter reaches 4, and stage 6 gives two of countE and sets that counter to 6 to
 * open its next line. Leaving the trigger hides the bubble but keeps the stage.
 */
using UnityEngine;

public class BlueIdolTalking : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject blueIdolTalk;
    public int blueIdolNumber;
    public UILabel blueIdolTalkLabel;
    public GameNumber gameNumber;
    public AudioPlay audioPlay;
    public BlueIdolTalking2 blueIdol;

    // Set while the player stands in the trigger; the keys are read once a frame in Update.
    bool playerIn;

    void OnTriggerEnter(Collider e)
    {
        if (e.gameObject.tag == "Player")
        {
            playerIn = true;
            talkPlane.SetActive(true);
        }
    }

    void OnTriggerExit(Collider a)
    {
        if (a.gameObject.tag == "Player")
        {
            playerIn = false;
            talkPlane.SetActive(false);
            BlueIdolNoTalk();
        }
    }

    void Update()
    {
        if (playerIn)
        {
            // Stage 0 shows the bubble with the label text it already had; every later stage sets
            // new text before advancing.
            if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 0)
            {
                BlueIdolTalk();
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 1)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "我叫莫离，是城里的居民，出来为我妹妹采药。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 2)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "我现在还要去北方的雨小村，实在脱不开身。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 3)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "你能帮我把药送给城里的妹妹吗？这是4份金银花。";
                // The gift happens only on the pass from 3 to 4; the step-backs below never return
                // the counter to 3, so it is not repeated.
                gameNumber.countD += 4;
                audioPlay.AudioPlaying();
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 4)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "请您务必带给她，让她好好照顾自己。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 5)
            {
                // Becomes true once BlueIdolTalking2 has taken the medicine and moved on to its
                // stage 4. Until then the bubble hides and the counter drops to 4, so the next
                // press repeats the stage-4 line and checks again.
                if (blueIdol.blueIdolNumber >= 4)
                {
                    BlueIdolTalk();
                    blueIdolTalkLabel.text = "我妹妹病好了？真是太感谢您了！";
                    blueIdolNumber++;
                }
                else
                {
                    BlueIdolNoTalk();
                    blueIdolNumber--;
                }
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 6)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "这2份百合是我的心意，请您收下。";
                gameNumber.countE += 2;
                audioPlay.AudioPlaying();
                // Moves the other character past its 4 and 5 back-and-forth, onto its stage-6
                // line.
                blueIdol.blueIdolNumber = 6;
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 7)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "妹妹病好了，我也就放心了。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 20)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "好可怕，我妹妹她没事吧。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && blueIdolNumber == 30)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "百合不但是漂亮的花而且是一味药材。";
                blueIdolNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                BlueIdolNoTalk();
                blueIdolNumber--;
            }
        }
    }

    public void BlueIdolTalk()
    {
        if (talkPlane.active)
        {
            blueIdolTalk.SetActive(true);
        }
    }

    public void BlueIdolNoTalk()
    {
        blueIdolTalk.SetActive(false);
    }

    public void UIBlueIdolTalk()
    {
        // Not an else-if: a first tap moves 0 to 1 and shows the stage-1 line in the same call.
        if (blueIdolNumber == 0)
        {
            blueIdolNumber++;
        }
        if (blueIdolNumber == 1)
        {
            blueIdolTalkLabel.text = "我叫莫离，是城里的居民，出来为我妹妹采药。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 2)
        {
            blueIdolTalkLabel.text = "我现在还要去北方的雨小村，实在脱不开身。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 3)
        {
            blueIdolTalkLabel.text = "你能帮我把药送给城里的妹妹吗？这是4份金银花。";
            gameNumber.countD += 4;
            audioPlay.AudioPlaying();
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 4)
        {
            blueIdolTalkLabel.text = "请您务必带给她，让她好好照顾自己。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 5)
        {
            if (blueIdol.blueIdolNumber >= 4)
            {
                BlueIdolTalk();
                blueIdolTalkLabel.text = "我妹妹病好了？真是太感谢您了！";
                blueIdolNumber++;
            }
            else
            {
                BlueIdolNoTalk();
                blueIdolNumber--;
            }
        }
        else if (blueIdolNumber == 6)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "这2份百合是我的心意，请您收下。";
            gameNumber.countE += 2;
            audioPlay.AudioPlaying();
            blueIdol.blueIdolNumber = 6;
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 7)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "妹妹病好了，我也就放心了。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 20)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "好可怕，我妹妹她没事吧。";
            blueIdolNumber++;
        }
        else if (blueIdolNumber == 30)
        {
            BlueIdolTalk();
            blueIdolTalkLabel.text = "百合不但是漂亮的花而且是一味药材。";
            // Held at 30 so each tap repeats this line instead of stepping on to 31.
            blueIdolNumber = 30;
        }
        else
        {
            BlueIdolNoTalk();
            blueIdolNumber--;
        }
    }
}
