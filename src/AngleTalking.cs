/*
 * Runs a short line-by-line talk with one character. Entering the trigger shows the prompt panel;
 * while inside, each J press moves angleNumber to the next stage and sets the bubble text, and a
 * UI button can step the same stages through UIAngleTalk. Leaving hides both but keeps
 * angleNumber, so talking resumes where it stopped.
 */
using UnityEngine;

public class AngleTalking : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject angleTalk;
    public int angleNumber;
    public UILabel angleTalkLabel;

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
            AngleNoTalk();
        }
    }

    void Update()
    {
        if (playerIn)
        {
            // Stage 0 only shows the bubble with the label text it already had. Past the last line
            // the final else hides the bubble and steps back one, so 4 goes to 3, and the next
            // press shows line three again and returns to 4.
            if (Input.GetKeyDown(KeyCode.J) && angleNumber == 0)
            {
                AngleTalk();
                angleNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && angleNumber == 1)
            {
                AngleTalk();
                angleTalkLabel.text = "我本来想在这里弄点障碍的。";
                angleNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && angleNumber == 2)
            {
                AngleTalk();
                angleTalkLabel.text = "但是最近比较忙，没时间弄了。";
                angleNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && angleNumber == 3)
            {
                AngleTalk();
                angleTalkLabel.text = "留着下次更新再弄吧，快上去找公主吧。";
                angleNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && angleNumber == 30)
            {
                AngleTalk();
                angleTalkLabel.text = "有没有一种升天的感觉。";
                angleNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                AngleNoTalk();
                angleNumber--;
            }
        }
    }

    public void AngleTalk()
    {
        // The bubble appears only while the prompt panel is up, which is after the player entered
        // the trigger.
        if (talkPlane.active)
        {
            angleTalk.SetActive(true);
        }
    }

    public void AngleNoTalk()
    {
        angleTalk.SetActive(false);
    }

    public void UIAngleTalk()
    {
        // Not an else-if: a first tap moves 0 to 1 and falls into the stage-1 branch in the same
        // call, leaving 2.
        if (angleNumber == 0)
        {
            angleNumber++;
        }
        if (angleNumber == 1)
        {
            angleTalkLabel.text = "我本来想在这里弄点障碍的。";
            angleNumber++;
        }
        else if (angleNumber == 2)
        {
            angleTalkLabel.text = "但是最近比较忙，没时间弄了。";
            angleNumber++;
        }
        else if (angleNumber == 3)
        {
            angleTalkLabel.text = "留着下次更新再弄吧，快上去找公主吧。";
            angleNumber++;
        }
        else if (angleNumber == 30)
        {
            AngleTalk();
            angleTalkLabel.text = "有没有一种升天的感觉。";
            angleNumber = 30;
        }
        else
        {
            AngleNoTalk();
            angleNumber--;
        }
    }

}
