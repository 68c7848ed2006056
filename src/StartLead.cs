/*
 * Walks a first-time guide through the on-screen controls. Each LeadPress call shows the next
 * label and starts the matching button's animation. It also sets the previous highlight's wrap
 * mode to Once, so that animation plays to the end of its clip and stops. count records the step,
 * and the eighth call destroys the guide object.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartLead : MonoBehaviour
{
		public UILabel leadLabel;
		public int count;
		public Animation joystak;
		public Animation bagButton;
		public Animation apButton;
		public Animation jupButton;
		public Animation talkButton;
		public Animation settingButton;

		public void LeadPress(){
				if (count == 0) {
						leadLabel.text = "这是摇杆，控制移动";
						joystak.Play ();
						count++;
				} else if (count == 1) {
						leadLabel.text = "这是跳跃键和对话键";
						joystak.wrapMode = WrapMode.Once;
						talkButton.Play ();
						jupButton.Play ();
						count++;
				} else if (count == 2) {
						leadLabel.text = "这是地图键，可以查看地图";
						apButton.Play ();
						talkButton.wrapMode = WrapMode.Once;
						jupButton.wrapMode = WrapMode.Once;
						count++;
				} else if (count == 3) {
						leadLabel.text = "这是设置键，里面有存档等功能";
						apButton.wrapMode = WrapMode.Once;
						settingButton.Play ();
						count++;
				} else if (count == 4) {
						// No button is highlighted at this step; it only adds a save reminder.
						leadLabel.text = "记得时不时存个档，游戏遇到BUG能及时读档";
						count++;
				} else if (count == 5) {
						leadLabel.text = "这是背包键，可以查看你的物品和成就";
						settingButton.wrapMode = WrapMode.Once;
						bagButton.Play ();
						count++;
				} else if (count == 6) {
						leadLabel.text = "谢谢你的支持，祝你游戏愉快";
						bagButton.wrapMode = WrapMode.Once;
						count++;
				} else if (count == 7) {
						// The press after the closing thanks line removes the whole guide object.
						Destroy (this.gameObject);
				}
		}
}
