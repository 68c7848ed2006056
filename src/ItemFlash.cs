/*
 * Switches an inventory view between a general panel, Item, and one detail panel per herb or item,
 * and updates which item icons show as owned. Each XShow method hides Item and shows its own
 * panel, and the matching XClose method reverses both steps, so each pair works as an open and
 * back action. ItemIconShow reads the counters on the shared GameNumber and, for each item seen,
 * turns its icon on and its placeholder off.
 */
using UnityEngine;

public class ItemFlash : MonoBehaviour {

	/// <summary>
	/// General panel that shows when no detail panel is open. Every Show method hides it, and every
	/// Close method brings it back.
	/// </summary>
	public GameObject Item;
	/// <summary>
	/// Detail panels, one for each Show/Close pair below.
	/// </summary>
	public GameObject lingZhi;
	public GameObject piPaYe;
	public GameObject baiShao;
	public GameObject jinYinHua;
	public GameObject baiHe;
	public GameObject huangLian;
	public GameObject dangGui;
	public GameObject dangShen;
	public GameObject tianMa;
	public GameObject renShen;
	public GameObject sanQi;
	public GameObject gouQi;
	public GameObject chongCao;
	public GameObject box;
	public GameObject fish;
	public GameObject flower;
	public GameObject money;

	/// <summary>
	/// Icons for items already obtained. ItemIconShow turns each one on once its item has been
	/// seen.
	/// </summary>
	public GameObject aaaIcon;
	public GameObject bbbIcon;
	public GameObject cccIcon;
	public GameObject dddIcon;
	public GameObject eeeIcon;
	public GameObject fffIcon;
	public GameObject gggIcon;
	public GameObject hhhIcon;
	public GameObject iiiIcon;
	public GameObject jjjIcon;
	public GameObject kkkIcon;
	public GameObject lllIcon;
	public GameObject mmmIcon;
	public GameObject boxIcon;
	public GameObject fishIcon;
	public GameObject flowerIcon;
	public GameObject moneyIcon;


	/// <summary>
	/// Placeholder icons for items not yet obtained. Each one is turned off together with its
	/// matching icon above.
	/// </summary>
	public GameObject aaaNoIcon;
	public GameObject bbbNoIcon;
	public GameObject cccNoIcon;
	public GameObject dddNoIcon;
	public GameObject eeeNoIcon;
	public GameObject fffNoIcon;
	public GameObject gggNoIcon;
	public GameObject hhhNoIcon;
	public GameObject iiiNoIcon;
	public GameObject jjjNoIcon;
	public GameObject kkkNoIcon;
	public GameObject lllNoIcon;
	public GameObject mmmNoIcon;
	public GameObject boxNoIcon;
	public GameObject fishNoIcon;
	public GameObject flowerNoIcon;
	public GameObject moneyNoIcon;

	/// <summary>
	/// Latch flags. Each stays 0 until ItemIconShow first finds its counter at 1 or more, then
	/// becomes 1 for good, so the icon keeps showing after the counter falls back to 0. A flag set
	/// to 1 in the inspector shows its icon from the start.
	/// </summary>
	public int aaaNumber;
	public int bbbNumber;
	public int cccNumber;
	public int dddNumber;
	public int eeeNumber;
	public int fffNumber;
	public int gggNumber;
	public int hhhNumber;
	public int iiiNumber;
	public int jjjNumber;
	public int kkkNumber;
	public int lllNumber;
	public int mmmNumber;
	public int boxNumber;
	public int fishNumber;
	public int flowerNumber;
	public int moneyNumber;

	/// <summary>
	/// Shared counters; in this class only ItemIconShow reads them.
	/// </summary>
	public GameNumber gameNumber;

	//灵芝
	public void LingZhiShow()
	{
		// Hiding Item and showing this panel leaves the detail view in place of the general panel.
		Item.SetActive(false);
		lingZhi.SetActive(true);
	}

	/// <summary>
	/// Reverse of the Show method. Calling it when the panel is already closed just reapplies the
	/// same two states.
	/// </summary>
	public void LingZhiClose()
	{
		Item.SetActive(true);
		lingZhi.SetActive(false);
	}

	//枇杷叶
	public void PiPaYeShow()
	{
		Item.SetActive(false);
		piPaYe.SetActive(true);
	}
	
	public void PiPaYeClose()
	{
		Item.SetActive(true);
		piPaYe.SetActive(false);
	}

	//白芍
	public void BaiShaoShow()
	{
		Item.SetActive(false);
		baiShao.SetActive(true);
	}
	
	public void BaiShaoClose()
	{
		Item.SetActive(true);
		baiShao.SetActive(false);
	}

	//金银花
	public void JinYinHuaShow()
	{
		Item.SetActive(false);
		jinYinHua.SetActive(true);
	}
	
	public void JinYinHuaClose()
	{
		Item.SetActive(true);
		jinYinHua.SetActive(false);
	}
	//白荷
	public void BaiHeShow()
	{
		Item.SetActive(false);
		baiHe.SetActive(true);
	}
	
	public void BaiHeClose()
	{
		Item.SetActive(true);
		baiHe.SetActive(false);
	}
	//黄连
	public void HuangLianShow()
	{
		Item.SetActive(false);
		huangLian.SetActive(true);
	}
	
	public void HuangLianClose()
	{
		Item.SetActive(true);
		huangLian.SetActive(false);
	}
	
	//当归
	public void DangGuiShow()
	{
		Item.SetActive(false);
		dangGui.SetActive(true);
	}
	
	public void DangGuiClose()
	{
		Item.SetActive(true);
		dangGui.SetActive(false);
	}
	//当参
	public void DangShenShow()
	{
		Item.SetActive(false);
		dangShen.SetActive(true);
	}
	
	public void DangShenClose()
	{
		Item.SetActive(true);
		dangShen.SetActive(false);
	}
	//天麻
	public void TianMaShow()
	{
		Item.SetActive(false);
		tianMa.SetActive(true);
	}
	
	public void TianMaClose()
	{
		Item.SetActive(true);
		tianMa.SetActive(false);
	}
	//人参
	public void RenShenShow()
	{
		Item.SetActive(false);
		renShen.SetActive(true);
	}
	
	public void RenShenClose()
	{
		Item.SetActive(true);
		renShen.SetActive(false);
	}
	//三七
	public void SanQiShow()
	{
		Item.SetActive(false);
		sanQi.SetActive(true);
	}
	
	public void SanQiClose()
	{
		Item.SetActive(true);
		sanQi.SetActive(false);
	}
	//枸杞子
	public void GouQiShow()
	{
		Item.SetActive(false);
		gouQi.SetActive(true);
	}
	
	public void GouQiClose()
	{
		Item.SetActive(true);
		gouQi.SetActive(false);
	}
	//虫草
	public void ChongCaoShow()
	{
		Item.SetActive(false);
		chongCao.SetActive(true);
	}
	
	public void ChongCaoClose()
	{
		Item.SetActive(true);
		chongCao.SetActive(false);
	}
	//土拨鼠盒子
	public void BoxShow()
	{
		Item.SetActive(false);
		box.SetActive(true);
	}
	
	public void BoxClose()
	{
		Item.SetActive(true);
		box.SetActive(false);
	}
	//鱼
	public void FishShow()
	{
		Item.SetActive(false);
		fish.SetActive(true);
	}
	
	public void FishClose()
	{
		Item.SetActive(true);
		fish.SetActive(false);
	}
	//鲜花
	public void FlowerShow()
	{
		Item.SetActive(false);
		flower.SetActive(true);
	}
	
	public void FlowerClose()
	{
		Item.SetActive(true);
		flower.SetActive(false);
	}
	//欠缺金币
	public void MoneyShow()
	{
		Item.SetActive(false);
		money.SetActive(true);
	}
	
	public void MoneyClose()
	{
		Item.SetActive(true);
		money.SetActive(false);
	}


	/// <summary>
	/// This method only turns icons on. Nothing here turns an icon off or a placeholder back on, so
	/// spending items never hides an icon that has already shown.
	/// </summary>
	public void ItemIconShow()
	{
		// Example: with countA at 2, aaaIcon shows, aaaNoIcon hides and aaaNumber becomes 1. If
		// countA later drops to 0, aaaNumber==1 still keeps the icon on.
		if (aaaNumber==1||gameNumber.countA>=1) 
		{
			aaaIcon.SetActive(true);
			aaaNoIcon.SetActive(false);
			aaaNumber=1;
		}
		// The thirteen lettered entries pair aaa to mmm with countA to countM in order. Each check
		// runs on its own, so any mix of icons can show.
		if (bbbNumber==1||gameNumber.countB>=1) 
		{
			bbbIcon.SetActive(true);
			bbbNoIcon.SetActive(false);
			bbbNumber=1;
		}
		if (cccNumber==1||gameNumber.countC>=1) 
		{
			cccIcon.SetActive(true);
			cccNoIcon.SetActive(false);
			cccNumber=1;
		}
		if (dddNumber==1||gameNumber.countD>=1) 
		{
			dddIcon.SetActive(true);
			dddNoIcon.SetActive(false);
			dddNumber=1;
		}
		if (eeeNumber==1||gameNumber.countE>=1) 
		{
			eeeIcon.SetActive(true);
			eeeNoIcon.SetActive(false);
			eeeNumber=1;
		}
		if (fffNumber==1||gameNumber.countF>=1) 
		{
			fffIcon.SetActive(true);
			fffNoIcon.SetActive(false);
			fffNumber=1;
		}
		if (gggNumber==1||gameNumber.countG>=1) 
		{
			gggIcon.SetActive(true);
			gggNoIcon.SetActive(false);
			gggNumber=1;
		}
		if (hhhNumber==1||gameNumber.countH>=1) 
		{
			hhhIcon.SetActive(true);
			hhhNoIcon.SetActive(false);
			hhhNumber=1;
		}
		if (iiiNumber==1||gameNumber.countI>=1) 
		{
			iiiIcon.SetActive(true);
			iiiNoIcon.SetActive(false);
			iiiNumber=1;
		}
		if (jjjNumber==1||gameNumber.countJ>=1) 
		{
			jjjIcon.SetActive(true);
			jjjNoIcon.SetActive(false);
			jjjNumber=1;
		}
		if (kkkNumber==1||gameNumber.countK>=1) 
		{
			kkkIcon.SetActive(true);
			kkkNoIcon.SetActive(false);
			kkkNumber=1;
		}
		if (lllNumber==1||gameNumber.countL>=1) 
		{
			lllIcon.SetActive(true);
			lllNoIcon.SetActive(false);
			lllNumber=1;
		}
		if (mmmNumber==1||gameNumber.countM>=1) 
		{
			mmmIcon.SetActive(true);
			mmmNoIcon.SetActive(false);
			mmmNumber=1;
		}
		// The last entries pair box, fish and flower with countBox, countFish and countFlower.
		if (boxNumber==1||gameNumber.countBox>=1) 
		{
			boxIcon.SetActive(true);
			boxNoIcon.SetActive(false);
			boxNumber=1;
		}
		if (fishNumber==1||gameNumber.countFish>=1) 
		{
			fishIcon.SetActive(true);
			fishNoIcon.SetActive(false);
			fishNumber=1;
		}
		if (flowerNumber==1||gameNumber.countFlower>=1) 
		{
			flowerIcon.SetActive(true);
			flowerNoIcon.SetActive(false);
			flowerNumber=1;
		}
		// The money icon is driven by count01.
		if (moneyNumber==1||gameNumber.count01>=1) 
		{
			moneyIcon.SetActive(true);
			moneyNoIcon.SetActive(false);
			moneyNumber=1;
		}
	}
}
