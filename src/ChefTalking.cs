/*
 * Runs a character's talk that changes nothing but its own counter. Entering the trigger shows the
 * prompt. Each J press inside, or each UIChefTalk call, shows the next of three lines and advances
 * chefNumber. Leaving hides the bubble while keeping the stage, so talking resumes there.
 */
using UnityEngine;

public class ChefTalking : MonoBehaviour {

    public GameObject talkPlane;
    public GameObject chefTalk;
    public int chefNumber;
    public UILabel chefTalkLabel;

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
            ChefNoTalk();
        }
    }

    void Update()
    {
        if (playerIn)
        {
            // Stage 0 only reveals the bubble with whatever text the label already held.
            if (Input.GetKeyDown(KeyCode.J) && chefNumber == 0)
            {
                ChefTalk();
                chefNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && chefNumber == 1)
            {
                ChefTalk();
                chefTalkLabel.text = "公主得了重病，举国上下都很担心啊。";
                chefNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && chefNumber == 2)
            {
                ChefTalk();
                chefTalkLabel.text = "请各位多帮忙，多多寻找药材，高帽子大人会为大家炼药。";
                chefNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && chefNumber == 3)
            {
                ChefTalk();
                chefTalkLabel.text = "只是传说中的神药冬虫夏草，恐怕很难炼成啊。";
                chefNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && chefNumber == 20)
            {
                ChefTalk();
                chefTalkLabel.text = "大灾难啊，快去救公主吧！";
                chefNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J) && chefNumber == 30)
            {
                ChefTalk();
                chefTalkLabel.text = "公主爱喝银耳汤，可以滋阴养胃，润肺生津。";
                chefNumber++;
            }
            else if (Input.GetKeyDown(KeyCode.J))
            {
                ChefNoTalk();
                chefNumber--;
            }
        }
    }

    public void ChefTalk()
    {
        if (talkPlane.active)
        {
            chefTalk.SetActive(true);
        }
    }

    public void ChefNoTalk()
    {
        chefTalk.SetActive(false);
    }

    public void UIChefTalk()
    {
        // Not an else-if: a first tap moves 0 to 1 and shows the stage-1 line in the same call;
        // stages 1–3 change only the text, not whether the bubble is shown.
        if (chefNumber == 0)
        {
            chefNumber++;
        }
        if (chefNumber == 1)
        {
            chefTalkLabel.text = "公主得了重病，举国上下都很担心啊。";
            chefNumber++;
        }
        else if (chefNumber == 2)
        {
            chefTalkLabel.text = "请各位多帮忙，多多寻找药材，高帽子大人会为大家炼药。";
            chefNumber++;
        }
        else if (chefNumber == 3)
        {
            chefTalkLabel.text = "只是传说中的神药冬虫夏草，恐怕很难炼成啊。";
            chefNumber++;
        }
        else if (chefNumber == 20)
        {
            ChefTalk();
            chefTalkLabel.text = "大灾难啊，快去救公主吧！";
            chefNumber++;
        }
        else if (chefNumber == 30)
        {
            ChefTalk();
            chefTalkLabel.text = "公主爱喝银耳汤，可以滋阴养胃，润肺生津。";
            // Held at 30 so repeated taps keep this line.
            chefNumber = 30;
        }
        else
        {
            ChefNoTalk();
            chefNumber--;
        }
    }
}
