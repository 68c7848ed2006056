/*
 * Saves and restores one scene's game state through Unity's PlayerPrefs. The state covers item
 * counts, achievement counters and playtime, the on/off state of eight scene objects, the player
 * position, timber-event progress, two UI values, NPC dialogue counters, and a per-child live flag
 * under ten container transforms. UIGameSave writes all of it and sets "startCount" to 1. On the
 * next load, Start restores everything only if that flag is 1, so a fresh install keeps the scene
 * as authored. Both methods must use identical key strings and the same child numbering, and that
 * numbering relies on the shared per-container counters being reset to 0 after every pass.
 * FinalSave is a narrower write that covers only achievement data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The references read by Start and UIGameSave are dereferenced without null checks, so each one
/// must be assigned in the Inspector. An empty slot throws a NullReferenceException partway
/// through, and the keys after that point are neither loaded nor written.
/// </summary>
public class GameSave : MonoBehaviour
{
    /// <summary>
    /// These are persisted visibility flags: 1 means the matching GameObject is active and 0 means
    /// it is inactive. The initializer value of 1 applies only until Start overwrites it from a
    /// save, and a value serialized in the Inspector replaces the initializer.
    /// </summary>
    public int newTeachColliderCount = 1;
    public int parkColliderCount = 1;
    public int soldierCount = 1;

    /// <summary>
    /// Dialogue components whose progress fields are copied to and from PlayerPrefs, one key per
    /// field. The key for each field appears once in Start and once in UIGameSave, and the two
    /// spellings must stay identical or the saved value is never read back.
    /// </summary>
    public SurgeonTalking surgeon;
    public ZeusTalking zeus;
    public ScienceTalking science;
    public PinkIdolTalking pinkIdol;
    public WizardTalking wizard;
    public TrainTalking train;
    public RedHoodTalking redHood;
    public PriestTalking priest;
    public PoliceTalking police;
    public PirateTalking pirate;
    public ShrineTalking shrine;
    public OrdinaryTalking ordinary;
    public PainterTalking painter;
    public PinkBunnyTalking pinkBunny;
    public PinkIdolTalking2 pinkIdol2;
    public NunTalking nun;
    public NurseTalking nurse;
    public MimeTalking mime;
    public NimbleTalking nimble;
    public NinjaTalking ninja;
    public MailManTalking mailMan;
    public MaidTalking maid;
    public LeprachaunTalking leprachaun;
    public BlueIdolTalking blueIdol;
    public ChefTalking chef;
    public CrazyTalking crazyHat;
    public CrusaderTalking crusader;
    public DinoTrebleTalking dinoTreble;
    public GreenIdolTalking greenIdol;
    public PoliceTalking2 police2;
    public PoliceTalking3 police3;
    public MaidTalking2 maid2;
    public OrdinaryTalking2 ordinary2;
    public greenIdolTalking2 greenIdol2;
    public ChefTalking2 chef2;
    public PriestTalking2 priest2;
    public BlueIdolTalking2 blueIdol2;
    public ShrineTalking2 shrine2;
    public TrainTalking2 train2;
    public NurseTalking2 Nurse2;
    public LeprachaunTalking2 leprachaun2;
    public MailManTalking2 mailMan2;
    public RedHoodTalking2 redHood2;
    /// <summary>
    /// Typed as the Talking component; only its judgeNumber field is persisted.
    /// </summary>
    public Talking judge;
    public SamurTalking samur;
    public CrazyTalking2 crazyHat2;

    /// <summary>
    /// Holds the timber timer, the timber amount (stored as a float), and the collected-item
    /// counters count01 and countA through countM, all of which round-trip through PlayerPrefs.
    /// </summary>
    public GameNumber gameNumber;
    /// <summary>
    /// The three TimberEvent references persist only showPlane, while the two TimberEvent2
    /// references persist only their integer timberNumber.
    /// </summary>
    public TimberEvent timberEvent1_1;
    public TimberEvent timberEvent1_2;
    public TimberEvent timberEvent1_3;
    public TimberEvent2 timberEvent2_1;
    public TimberEvent2 timberEvent2_2;

    /// <summary>
    /// Only flowerGirlNumber and achrievement01 are saved from this component.
    /// </summary>
    public UISetting uiSetting;
    /// <summary>
    /// The position is saved as three separate float keys. UIGameSave also reads a PlayerDress
    /// component from this object, so the component must be present when saving.
    /// </summary>
    public GameObject Player;

    /// <summary>
    /// Playtime is split across timeCount (seconds, as a float) plus integer min, hour and day,
    /// together with dealNumber. All five go to their own keys.
    /// </summary>
    public Achievement achievement;

    /// <summary>
    /// These are the eight GameObjects whose active state is saved. Each pairs with an int field
    /// that holds 1 or 0 for it: newTeachCollider, parkCollider, soldier, final, samurObj,
    /// littleMan, judge2 and lead.
    /// </summary>
    public GameObject newTeachCollider;
    public GameObject parkCollider;
    public GameObject soldier;
    public GameObject final;
    public int finalCount;
    public GameObject samurObj;
    public int samurCount;
    public GameObject littleMan;
    public int littleManCount;
    public GameObject judge2;
    public int judge2Count;
    /// <summary>
    /// Mirrors the "startCount" key. A value of 0, which is also what GetInt returns when the key
    /// was never written, means no save exists; 1 means UIGameSave has run at least once.
    /// </summary>
    public int startNumber;
    public GameObject lead;
    public int leadNuber;


    /// <summary>
    /// Five plain counters that this class only stores: Start restores them, and both UIGameSave
    /// and FinalSave write them.
    /// </summary>
    public int achrievementCountA;
    public int achrievementCountB;
    public int achrievementCountC;
    public int achrievementCountD;
    public int achrievementCountE;

    /// <summary>
    /// Holds the item inventory: thirteen aaa..mmm counts plus box, fish, flower and money, each
    /// under its own key.
    /// </summary>
    public ItemFlash itemFlash;

    //指定子類為a1數量
    public Transform a1;
    /// <summary>
    /// Running 1-based index used to build each child's key, e.g. the third child of a1 is stored
    /// under "a13". It is reset to 0 after every load and save pass so the next pass starts at 1
    /// again.
    /// </summary>
    private int a1Count = 0;
    //指定子類為b1數量
    public Transform b1;
    private int b1Count = 0;
    //指定子類為d1數量
    public Transform d1;
    private int d1Count = 0;
    //指定子類為f1數量
    public Transform f1;
    private int f1Count = 0;
    //指定子類為light數量
    public Transform light1;
    private int light1Count = 0;

    /// <summary>
    /// Second set of containers using the same scheme with prefixes a2, b2, d2, f2 and light2. The
    /// children need the same component types as their first-set counterparts: GameCountA,
    /// GameCountB, GameCountD, GameCountF and GameCount.
    /// </summary>
    public Transform a2;
    private int a2Count = 0;

    public Transform b2;
    private int b2Count = 0;

    public Transform d2;
    private int d2Count = 0;

    public Transform f2;
    private int f2Count = 0;

    public Transform light2;
    private int light2Count = 0;


    /// <summary>
    /// Caps rendering at 60 frames per second. Awake runs before Start, so the cap is in place
    /// before any saved state is applied.
    /// </summary>
    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    /// <summary>
    /// Restores the saved game only when "startCount" equals 1. On a first run the key is absent,
    /// GetInt returns 0, and the scene keeps its authored state. Nothing is written to PlayerPrefs
    /// here.
    /// </summary>
    void Start()
    {
        //GameSave用讀取存檔
        startNumber = PlayerPrefs.GetInt("startCount");
        if (startNumber == 1)
        {
            // Restores the item inventory on itemFlash; any key that was never written reads back
            // as 0.
            itemFlash.aaaNumber = PlayerPrefs.GetInt("aaaNumber");
            itemFlash.bbbNumber = PlayerPrefs.GetInt("bbbNumber");
            itemFlash.cccNumber = PlayerPrefs.GetInt("cccNumber");
            itemFlash.dddNumber = PlayerPrefs.GetInt("dddNumber");
            itemFlash.eeeNumber = PlayerPrefs.GetInt("eeeNumber");
            itemFlash.fffNumber = PlayerPrefs.GetInt("fffNumber");
            itemFlash.gggNumber = PlayerPrefs.GetInt("gggNumber");
            itemFlash.hhhNumber = PlayerPrefs.GetInt("hhhNumber");
            itemFlash.iiiNumber = PlayerPrefs.GetInt("iiiNumber");
            itemFlash.jjjNumber = PlayerPrefs.GetInt("jjjNumber");
            itemFlash.kkkNumber = PlayerPrefs.GetInt("kkkNumber");
            itemFlash.lllNumber = PlayerPrefs.GetInt("lllNumber");
            itemFlash.mmmNumber = PlayerPrefs.GetInt("mmmNumber");

            itemFlash.boxNumber = PlayerPrefs.GetInt("boxNumber");
            itemFlash.fishNumber = PlayerPrefs.GetInt("fishNumber");
            itemFlash.flowerNumber = PlayerPrefs.GetInt("flowerNumber");
            itemFlash.moneyNumber = PlayerPrefs.GetInt("moneyNumber");
            // The achievement counters come back into this component's own fields; FinalSave may
            // have updated them after the last full save.
            achrievementCountA = PlayerPrefs.GetInt("achrievementCountA");
            achrievementCountB = PlayerPrefs.GetInt("achrievementCountB");
            achrievementCountC = PlayerPrefs.GetInt("achrievementCountC");
            achrievementCountD = PlayerPrefs.GetInt("achrievementCountD");
            achrievementCountE = PlayerPrefs.GetInt("achrievementCountE");

            // Loads the eight visibility flags into their int fields first, so the branches below
            // can apply them to the objects.
            newTeachColliderCount = PlayerPrefs.GetInt("newTeachCollider");
            parkColliderCount = PlayerPrefs.GetInt("parkCollider");
            soldierCount = PlayerPrefs.GetInt("soldier");
            finalCount= PlayerPrefs.GetInt("final");
            samurCount= PlayerPrefs.GetInt("samurCount");
            littleManCount = PlayerPrefs.GetInt("littleManCount");
            judge2Count = PlayerPrefs.GetInt("judge2Count");
            leadNuber = PlayerPrefs.GetInt("leadNuber");

            // Only 0 and 1 change the object: 0 hides it, 1 shows it, and any other stored value
            // leaves the active state the scene gave it. UIGameSave only ever writes 0 or 1.
            if (newTeachColliderCount == 0)
            {
                newTeachCollider.SetActive(false);
            }
            else if (newTeachColliderCount == 1)
            {
                newTeachCollider.SetActive(true);
            }

            if (parkColliderCount == 0)
            {
                parkCollider.SetActive(false);
            }
            else if (parkColliderCount == 1)
            {
                parkCollider.SetActive(true);
            }

            if (soldierCount == 0)
            {
                soldier.SetActive(false);
            }
            else if (soldierCount == 1)
            {
                soldier.SetActive(true);
            }

            // The same 0/1 rule applies to final, samurObj, littleMan, judge2 and lead below.
            if (finalCount == 0)
            {
                final.SetActive(false);
            }
            else if (finalCount == 1)
            {
                final.SetActive(true);
            }
            if (samurCount == 0)
            {
                samurObj.SetActive(false);
            }
            else if (samurCount == 1)
            {
                samurObj.SetActive(true);
            }
            if (littleManCount == 0)
            {
                littleMan.SetActive(false);
            }
            else if (littleManCount == 1)
            {
                littleMan.SetActive(true);
            }
            if (judge2Count == 0)
            {
                judge2.SetActive(false);
            }
            else if (judge2Count == 1)
            {
                judge2.SetActive(true);
            }
            if (leadNuber == 0)
            {
                lead.SetActive(false);
            }
            else if (leadNuber == 1)
            {
                lead.SetActive(true);
            }

            // Rebuilds the saved world position from the three float keys that UIGameSave writes
            // together, then places the Player there directly.
            float x = PlayerPrefs.GetFloat("playerPositionX");
            float y = PlayerPrefs.GetFloat("playerPositionY");
            float z = PlayerPrefs.GetFloat("playerPositionZ");

            Player.transform.position = new Vector3(x, y, z);

            // timberNumber on gameNumber is read with GetFloat, but on the two TimberEvent2
            // components it is read with GetInt. Each read must keep matching the Set call of the
            // same type in UIGameSave.
            gameNumber.timberTimeCount = PlayerPrefs.GetFloat("timberTimeCount");
            gameNumber.timberNumber = PlayerPrefs.GetFloat("timberNumber");
            timberEvent2_1.timberNumber = PlayerPrefs.GetInt("timber2_1Number");
            timberEvent2_2.timberNumber = PlayerPrefs.GetInt("timber2_2Number");
            timberEvent1_1.showPlane = PlayerPrefs.GetInt("timber1_1ShowPlane");
            timberEvent1_2.showPlane = PlayerPrefs.GetInt("timber1_2ShowPlane");
            timberEvent1_3.showPlane = PlayerPrefs.GetInt("timber1_3ShowPlane");

            uiSetting.flowerGirlNumber = PlayerPrefs.GetInt("flowerGirlNumber");
            uiSetting.achrievement01 = PlayerPrefs.GetInt("achrievement01");

            // Restores playtime as seconds (float) plus minutes, hours and days (ints), along with
            // the achievement deal count.
            achievement.timeCount = PlayerPrefs.GetFloat("achrievementSec");
            achievement.min = PlayerPrefs.GetInt("achrievementMin");
            achievement.hour = PlayerPrefs.GetInt("achrievementHour");
            achievement.day = PlayerPrefs.GetInt("achrievementDay");
            achievement.dealNumber = PlayerPrefs.GetInt("achrievementDealNumber");

            // count01 is stored under the key "countLight", and the remaining counters use tripled
            // letters such as "countAAA".
            gameNumber.count01 = PlayerPrefs.GetInt("countLight");
            gameNumber.countFish = PlayerPrefs.GetInt("countFish");
            gameNumber.countBox = PlayerPrefs.GetInt("countBox");
            gameNumber.countFlower = PlayerPrefs.GetInt("countFlower");
            gameNumber.countA = PlayerPrefs.GetInt("countAAA");
            gameNumber.countB = PlayerPrefs.GetInt("countBBB");
            gameNumber.countC = PlayerPrefs.GetInt("countCCC");
            gameNumber.countD = PlayerPrefs.GetInt("countDDD");
            gameNumber.countE = PlayerPrefs.GetInt("countEEE");
            gameNumber.countF = PlayerPrefs.GetInt("countFFF");
            gameNumber.countG = PlayerPrefs.GetInt("countGGG");
            gameNumber.countH = PlayerPrefs.GetInt("countHHH");
            gameNumber.countI = PlayerPrefs.GetInt("countIII");
            gameNumber.countJ = PlayerPrefs.GetInt("countJJJ");
            gameNumber.countK = PlayerPrefs.GetInt("countKKK");
            gameNumber.countL = PlayerPrefs.GetInt("countLLL");
            gameNumber.countM = PlayerPrefs.GetInt("countMMM");

            // Restores each NPC's progress value. Some characters also carry extra deal or count
            // fields (zeus, nimble, crusader, samur, crazyHat2 and others), and each extra field
            // has its own key.
            surgeon.surgeonNumber = PlayerPrefs.GetInt("surgeonNumber");
            surgeon.countNumber = PlayerPrefs.GetInt("surgeonCountNumber");
            zeus.zeusNumber = PlayerPrefs.GetInt("zeusNumber");
            zeus.dealCount1 = PlayerPrefs.GetInt("zeusCount1Number");
            zeus.dealCount2 = PlayerPrefs.GetInt("zeusCount2Number");
            science.scienceNumber = PlayerPrefs.GetInt("scienceNumber");
            science.scienceCountNumber = PlayerPrefs.GetInt("scienceCountNumber");
            pinkIdol.pinkIdolNumber = PlayerPrefs.GetInt("pinkIdolNumber");
            pinkIdol.pinkCountNumber = PlayerPrefs.GetInt("pinkIdolCountNumber");
            wizard.wizardNumber = PlayerPrefs.GetInt("wizardNumber");
            train.trainNumber = PlayerPrefs.GetInt("trainNumber");
            redHood.redHoodNumber = PlayerPrefs.GetInt("redHoodNumber");
            priest.priestNumber = PlayerPrefs.GetInt("priestNumber");
            police.policeNumber = PlayerPrefs.GetInt("policeNumber");
            surgeon.surgeonNumber = PlayerPrefs.GetInt("surgeonNumber");
            pirate.pirateNumber = PlayerPrefs.GetInt("pirateNumber");
            shrine.shrineNumber = PlayerPrefs.GetInt("shrineNumber");
            ordinary.ordinaryNumber = PlayerPrefs.GetInt("ordinaryNumber");
            surgeon.surgeonNumber = PlayerPrefs.GetInt("surgeonNumber");
            painter.painterNumber = PlayerPrefs.GetInt("painterNumber");
            pinkBunny.pinkBunnyNumber = PlayerPrefs.GetInt("pinkBunnyNumber");
            nun.nunNumber = PlayerPrefs.GetInt("nunNumber");
            nurse.nurseNumber = PlayerPrefs.GetInt("nurseNumber");
            mime.mimeNumber = PlayerPrefs.GetInt("mimeNumber");
            nimble.nimbleNumber = PlayerPrefs.GetInt("nimbleNumber");
            nimble.dealCount01 = PlayerPrefs.GetInt("nimbleCount1Number");
            nimble.dealCount02 = PlayerPrefs.GetInt("nimbleCount2Number");
            nimble.dealCount03 = PlayerPrefs.GetInt("nimbleCount3Number");
            ninja.ninjaNumber = PlayerPrefs.GetInt("ninjaNumber");
            mailMan.mailManNumber = PlayerPrefs.GetInt("mailManNumber");
            maid.maidNumber = PlayerPrefs.GetInt("maidNumber");
            leprachaun.leprachaunNumber = PlayerPrefs.GetInt("lerpachaunNumber");
            blueIdol.blueIdolNumber = PlayerPrefs.GetInt("blueIdolNumber");
            chef.chefNumber = PlayerPrefs.GetInt("chefNumber");
            crazyHat.crazyNumber = PlayerPrefs.GetInt("crazyHatNumber");
            crusader.crusaderNumber = PlayerPrefs.GetInt("crusaderNumber");
            crusader.dealNumber = PlayerPrefs.GetInt("crusaderCountNumber");
            dinoTreble.dinoTrebleNumber = PlayerPrefs.GetInt("dinoTrebleNumber");
            greenIdol.greenIdolNumber = PlayerPrefs.GetInt("greenIdolNumber");
            police2.policeNumber = PlayerPrefs.GetInt("police2Number");
            police3.policeNumber = PlayerPrefs.GetInt("police3Number");
            maid2.maidNumber = PlayerPrefs.GetInt("maid2Number");
            ordinary2.ordinaryNumber = PlayerPrefs.GetInt("ordinary2Number");
            greenIdol2.greenIdolNumber = PlayerPrefs.GetInt("greenIdol2Number");
            chef2.chefNumber = PlayerPrefs.GetInt("chef2Number");
            priest2.priestNumber = PlayerPrefs.GetInt("priest2Number");
            blueIdol2.blueIdolNumber = PlayerPrefs.GetInt("blueIdol2Number");
            shrine2.shrineNumber = PlayerPrefs.GetInt("shrine2Number");
            train2.trainNumber = PlayerPrefs.GetInt("train2Number");
            Nurse2.nurseNumber = PlayerPrefs.GetInt("nurse2Number");
            leprachaun2.leprachaunNumber = PlayerPrefs.GetInt("leprachaun2Number");
            leprachaun2.countNumber = PlayerPrefs.GetInt("leprachaun2CountNumber");
            mailMan2.mailManNumber = PlayerPrefs.GetInt("mailMan2Number");
            redHood2.redHoodNumber = PlayerPrefs.GetInt("redHood2Number"); 
            judge.judgeNumber = PlayerPrefs.GetInt("judgeNumber");
            samur.samurNumber = PlayerPrefs.GetInt("samurNumber");
            samur.samurCount1 = PlayerPrefs.GetInt("samurCountNumber");
            crazyHat2.crazyNumber = PlayerPrefs.GetInt("crazyHat2Number");
            crazyHat2.dealCount1=PlayerPrefs.GetInt("crazyHat2Count1Number");
            crazyHat2.dealCount2=PlayerPrefs.GetInt("crazyHat2Count2Number");
            crazyHat2.dealCount3=PlayerPrefs.GetInt("crazyHat2Count3Number");
            //======================================
            foreach (Transform child in a1)
            {
                // The counter is incremented before use, so keys are 1-based: the first child
                // reads "a11" and the second "a12".
                a1Count++;
                // Keys follow sibling order, so reordering, inserting or removing children under
                // a1 shifts which saved value each child receives. A child without GameCountA
                // makes GetComponent return null and throws here.
                child.gameObject.GetComponent<GameCountA>().liveNumber = PlayerPrefs.GetInt("a1" + a1Count);
                // liveNumber 0 keeps the child active and any nonzero value hides it. A missing
                // key also reads as 0, which shows the child.
                if (child.gameObject.GetComponent<GameCountA>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            // The same pattern applies to the children of b1, which must carry GameCountB and use
            // keys "b11", "b12" and so on.
            foreach (Transform child in b1)
            {
                b1Count++;
                child.gameObject.GetComponent<GameCountB>().liveNumber = PlayerPrefs.GetInt("b1" + b1Count);
                if (child.gameObject.GetComponent<GameCountB>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            // The children of d1 must carry GameCountD and use keys prefixed "d1".
            foreach (Transform child in d1)
            {
                d1Count++;
                child.gameObject.GetComponent<GameCountD>().liveNumber = PlayerPrefs.GetInt("d1" + d1Count);
                if (child.gameObject.GetComponent<GameCountD>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            // The children of f1 must carry GameCountF and use keys prefixed "f1".
            foreach (Transform child in f1)
            {
                f1Count++;
                child.gameObject.GetComponent<GameCountF>().liveNumber = PlayerPrefs.GetInt("f1" + f1Count);
                if (child.gameObject.GetComponent<GameCountF>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            // The children of light1 use the base GameCount component and keys prefixed "light1",
            // e.g. the second child reads "light12".
            foreach (Transform child in light1)
            {
                light1Count++;
                child.gameObject.GetComponent<GameCount>().liveNumber = PlayerPrefs.GetInt("light1" + light1Count);
                if (child.gameObject.GetComponent<GameCount>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }

            // The second set repeats the scheme: the children of a2 carry GameCountA and use keys
            // prefixed "a2".
            foreach (Transform child in a2)
            {
                a2Count++;
                child.gameObject.GetComponent<GameCountA>().liveNumber = PlayerPrefs.GetInt("a2" + a2Count);
                if (child.gameObject.GetComponent<GameCountA>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            foreach (Transform child in b2)
            {
                b2Count++;
                child.gameObject.GetComponent<GameCountB>().liveNumber = PlayerPrefs.GetInt("b2" + b2Count);
                if (child.gameObject.GetComponent<GameCountB>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            foreach (Transform child in d2)
            {
                d2Count++;
                child.gameObject.GetComponent<GameCountD>().liveNumber = PlayerPrefs.GetInt("d2" + d2Count);
                if (child.gameObject.GetComponent<GameCountD>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            foreach (Transform child in f2)
            {
                f2Count++;
                child.gameObject.GetComponent<GameCountF>().liveNumber = PlayerPrefs.GetInt("f2" + f2Count);
                if (child.gameObject.GetComponent<GameCountF>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            // The children of light2 use GameCount and keys prefixed "light2".
            foreach (Transform child in light2)
            {
                light2Count++;
                child.gameObject.GetComponent<GameCount>().liveNumber = PlayerPrefs.GetInt("light2" + light2Count);
                if (child.gameObject.GetComponent<GameCount>().liveNumber == 0)
                {
                    child.gameObject.SetActive(true);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
            // Resets the shared counters so that a later UIGameSave numbers children from 1 again.
            // Without this reset, saved keys would continue from where loading stopped and would
            // no longer line up with the keys Start reads.
            a1Count = 0;
            b1Count = 0;
            d1Count = 0;
            f1Count = 0;
            light1Count = 0;

            a2Count = 0;
            b2Count = 0;
            d2Count = 0;
            f2Count = 0;
            light2Count = 0;
        }

    }
    /// <summary>
    /// Writes the whole game state to PlayerPrefs, mirroring Start key for key, and marks a save as
    /// present by setting "startCount" to 1. It does not call PlayerPrefs.Save, so when the values
    /// reach disk is left to Unity, which writes them on a normal application quit.
    /// </summary>
    public void UIGameSave()
    {
        //GameSave用存檔
        PlayerPrefs.SetInt("aaaNumber", itemFlash.aaaNumber);
        PlayerPrefs.SetInt("bbbNumber", itemFlash.bbbNumber);
        PlayerPrefs.SetInt("cccNumber", itemFlash.cccNumber);
        PlayerPrefs.SetInt("dddNumber", itemFlash.dddNumber);
        PlayerPrefs.SetInt("eeeNumber", itemFlash.eeeNumber);
        PlayerPrefs.SetInt("fffNumber", itemFlash.fffNumber);
        PlayerPrefs.SetInt("gggNumber", itemFlash.gggNumber);
        PlayerPrefs.SetInt("hhhNumber", itemFlash.hhhNumber);
        PlayerPrefs.SetInt("iiiNumber", itemFlash.iiiNumber);
        PlayerPrefs.SetInt("jjjNumber", itemFlash.jjjNumber);
        PlayerPrefs.SetInt("kkkNumber", itemFlash.kkkNumber);
        PlayerPrefs.SetInt("lllNumber", itemFlash.lllNumber);
        PlayerPrefs.SetInt("mmmNumber", itemFlash.mmmNumber);

        // These keys are the same ones Start reads back into itemFlash and into this component's
        // achievement counters.
        PlayerPrefs.SetInt("boxNumber", itemFlash.boxNumber);
        PlayerPrefs.SetInt("fishNumber", itemFlash.fishNumber);
        PlayerPrefs.SetInt("flowerNumber", itemFlash.flowerNumber);
        PlayerPrefs.SetInt("moneyNumber", itemFlash.moneyNumber);
        PlayerPrefs.SetInt("achrievementCountA", achrievementCountA);
        PlayerPrefs.SetInt("achrievementCountB", achrievementCountB);
        PlayerPrefs.SetInt("achrievementCountC", achrievementCountC);
        PlayerPrefs.SetInt("achrievementCountD", achrievementCountD);
        PlayerPrefs.SetInt("achrievementCountE", achrievementCountE);



        // activeInHierarchy is false whenever any parent is inactive. An object switched on under
        // a hidden parent is therefore saved as 0 and later hidden with SetActive(false) by Start.
        if (newTeachCollider.activeInHierarchy == true)
        {
            newTeachColliderCount = 1;
        }
        else
        {
            newTeachColliderCount = 0;
        }

        if (parkCollider.activeInHierarchy == true)
        {
            parkColliderCount = 1;
        }
        else
        {
            parkColliderCount = 0;
        }

        if (soldier.activeInHierarchy == true)
        {
            soldierCount = 1;
        }
        else
        {
            soldierCount = 0;
        }
        if (final.activeInHierarchy == true)
        {
            finalCount = 1;
        }
        else
        {
            finalCount = 0;
        }
        if (samurObj.activeInHierarchy == true)
        {
            samurCount = 1;
        }
        else
        {
            samurCount = 0;
        }
        if (littleMan.activeInHierarchy == true)
        {
            littleManCount = 1;
        }
        else
        {
            littleManCount = 0;
        }
        if (judge2.activeInHierarchy == true)
        {
            judge2Count = 1;
        }
        else
        {
            judge2Count = 0;
        }
        if (lead.activeInHierarchy == true)
        {
            leadNuber = 1;
        }
        else
        {
            leadNuber = 0;
        }

        // Only 1 or 0 can be written here, so each of these keys always triggers one of the two
        // branches in Start.
        PlayerPrefs.SetInt("newTeachCollider", newTeachColliderCount);
        PlayerPrefs.SetInt("parkCollider", parkColliderCount);
        PlayerPrefs.SetInt("soldier", soldierCount);
        PlayerPrefs.SetInt("final", finalCount);
        PlayerPrefs.SetInt("samurCount", samurCount);
        PlayerPrefs.SetInt("littleManCount", littleManCount);
        PlayerPrefs.SetInt("judge2Count", judge2Count);
        PlayerPrefs.SetInt("leadNuber", leadNuber);

        // The position is split into three float keys that Start recombines into a Vector3.
        PlayerPrefs.SetFloat("playerPositionX", Player.transform.position.x );
        PlayerPrefs.SetFloat("playerPositionY", Player.transform.position.y );
        PlayerPrefs.SetFloat("playerPositionZ", Player.transform.position.z );
        // Stores the PlayerIndex from the Player's PlayerDress component under "playerDressIndex".
        PlayerPrefs.SetInt("playerDressIndex", Player.gameObject.GetComponent<PlayerDress>().PlayerIndex);

        // timberNumber on gameNumber is written with SetFloat, while the TimberEvent2 counts and
        // showPlane values are written with SetInt; each type must match the Get call of the same
        // type in Start.
        PlayerPrefs.SetFloat("timberTimeCount", gameNumber.timberTimeCount);
        PlayerPrefs.SetFloat("timberNumber", gameNumber.timberNumber);
        PlayerPrefs.SetInt("timber2_1Number", timberEvent2_1.timberNumber);
        PlayerPrefs.SetInt("timber2_2Number", timberEvent2_2.timberNumber);
        PlayerPrefs.SetInt("timber1_1ShowPlane", timberEvent1_1.showPlane);
        PlayerPrefs.SetInt("timber1_2ShowPlane", timberEvent1_2.showPlane);
        PlayerPrefs.SetInt("timber1_3ShowPlane", timberEvent1_3.showPlane);

        PlayerPrefs.SetInt("flowerGirlNumber", uiSetting.flowerGirlNumber);
        PlayerPrefs.SetInt("achrievement01", uiSetting.achrievement01);

        // Setting startCount to 1 is what makes Start restore this data on the next scene load.
        // Until this line has run once, every key written here is ignored by Start.
        startNumber = 1;
        PlayerPrefs.SetInt("startCount", startNumber);


        // Playtime is written in the same split form that Start reads back: seconds as a float,
        // then minutes, hours and days as ints.
        PlayerPrefs.SetFloat("achrievementSec", achievement.timeCount);
        PlayerPrefs.SetInt("achrievementMin", achievement.min);
        PlayerPrefs.SetInt("achrievementHour", achievement.hour);
        PlayerPrefs.SetInt("achrievementDay", achievement.day);
        PlayerPrefs.SetInt("achrievementDealNumber", achievement.dealNumber);

        // count01 goes under "countLight", matching the key Start reads it from.
        PlayerPrefs.SetInt("countLight", gameNumber.count01);
        PlayerPrefs.SetInt("countFish", gameNumber.countFish);
        PlayerPrefs.SetInt("countBox", gameNumber.countBox);
        PlayerPrefs.SetInt("countFlower", gameNumber.countFlower);
        PlayerPrefs.SetInt("countAAA", gameNumber.countA);
        PlayerPrefs.SetInt("countBBB", gameNumber.countB);
        PlayerPrefs.SetInt("countCCC", gameNumber.countC);
        PlayerPrefs.SetInt("countDDD", gameNumber.countD);
        PlayerPrefs.SetInt("countEEE", gameNumber.countE);
        PlayerPrefs.SetInt("countFFF", gameNumber.countF);
        PlayerPrefs.SetInt("countGGG", gameNumber.countG);
        PlayerPrefs.SetInt("countHHH", gameNumber.countH);
        PlayerPrefs.SetInt("countIII", gameNumber.countI);
        PlayerPrefs.SetInt("countJJJ", gameNumber.countJ);
        PlayerPrefs.SetInt("countKKK", gameNumber.countK);
        PlayerPrefs.SetInt("countLLL", gameNumber.countL);
        PlayerPrefs.SetInt("countMMM", gameNumber.countM);

        // Writes each NPC's progress and any extra deal or count fields under the same keys Start
        // uses to read them.
        PlayerPrefs.SetInt("surgeonNumber", surgeon.surgeonNumber);
        PlayerPrefs.SetInt("surgeonCountNumber", surgeon.countNumber);
        PlayerPrefs.SetInt("zeusNumber", zeus.zeusNumber);
        PlayerPrefs.SetInt("zeusCount1Number", zeus.dealCount1);
        PlayerPrefs.SetInt("zeusCount2Number", zeus.dealCount2);
        PlayerPrefs.SetInt("scienceNumber", science.scienceNumber);
        PlayerPrefs.SetInt("scienceCountNumber", science.scienceCountNumber);
        PlayerPrefs.SetInt("pinkIdolNumber", pinkIdol.pinkIdolNumber);
        PlayerPrefs.SetInt("pinkIdolCountNumber", pinkIdol.pinkCountNumber);
        PlayerPrefs.SetInt("wizardNumber", wizard.wizardNumber);
        PlayerPrefs.SetInt("trainNumber", train.trainNumber);
        PlayerPrefs.SetInt("redHoodNumber", redHood.redHoodNumber);
        PlayerPrefs.SetInt("priestNumber", priest.priestNumber);
        PlayerPrefs.SetInt("policeNumber", police.policeNumber);
        PlayerPrefs.SetInt("surgeonNumber", surgeon.surgeonNumber);
        PlayerPrefs.SetInt("pirateNumber", pirate.pirateNumber);
        PlayerPrefs.SetInt("shrineNumber", shrine.shrineNumber);
        PlayerPrefs.SetInt("ordinaryNumber", ordinary.ordinaryNumber);
        PlayerPrefs.SetInt("surgeonNumber", surgeon.surgeonNumber);
        PlayerPrefs.SetInt("painterNumber", painter.painterNumber);
        PlayerPrefs.SetInt("pinkBunnyNumber", pinkBunny.pinkBunnyNumber);
        PlayerPrefs.SetInt("nunNumber", nun.nunNumber);
        PlayerPrefs.SetInt("nurseNumber", nurse.nurseNumber);
        PlayerPrefs.SetInt("mimeNumber", mime.mimeNumber);
        PlayerPrefs.SetInt("nimbleNumber", nimble.nimbleNumber);
        PlayerPrefs.SetInt("nimbleCount1Number", nimble.dealCount01);
        PlayerPrefs.SetInt("nimbleCount2Number", nimble.dealCount02);
        PlayerPrefs.SetInt("nimbleCount3Number", nimble.dealCount03);
        PlayerPrefs.SetInt("ninjaNumber", ninja.ninjaNumber);
        PlayerPrefs.SetInt("mailManNumber", mailMan.mailManNumber);
        PlayerPrefs.SetInt("maidNumber", maid.maidNumber);
        PlayerPrefs.SetInt("lerpachaunNumber", leprachaun.leprachaunNumber);
        PlayerPrefs.SetInt("blueIdolNumber", blueIdol.blueIdolNumber);
        PlayerPrefs.SetInt("chefNumber", chef.chefNumber);
        PlayerPrefs.SetInt("crazyHatNumber", crazyHat.crazyNumber);
        PlayerPrefs.SetInt("crusaderNumber", crusader.crusaderNumber);
        PlayerPrefs.SetInt("crusaderCountNumber", crusader.dealNumber);
        PlayerPrefs.SetInt("dinoTrebleNumber", dinoTreble.dinoTrebleNumber);
        PlayerPrefs.SetInt("greenIdolNumber", greenIdol.greenIdolNumber);
        PlayerPrefs.SetInt("police2Number", police2.policeNumber);
        PlayerPrefs.SetInt("police3Number", police3.policeNumber);
        PlayerPrefs.SetInt("maid2Number", maid2.maidNumber);
        PlayerPrefs.SetInt("ordinary2Number", ordinary2.ordinaryNumber);
        PlayerPrefs.SetInt("greenIdol2Number", greenIdol2.greenIdolNumber);
        PlayerPrefs.SetInt("chef2Number", chef2.chefNumber);
        PlayerPrefs.SetInt("priest2Number", priest2.priestNumber);
        PlayerPrefs.SetInt("blueIdol2Number", blueIdol2.blueIdolNumber);
        PlayerPrefs.SetInt("shrine2Number", shrine2.shrineNumber);
        PlayerPrefs.SetInt("train2Number", train2.trainNumber);
        PlayerPrefs.SetInt("nurse2Number", Nurse2.nurseNumber);
        PlayerPrefs.SetInt("leprachaun2Number", leprachaun2.leprachaunNumber);
        PlayerPrefs.SetInt("leprachaun2CountNumber", leprachaun2.countNumber);
        PlayerPrefs.SetInt("mailMan2Number", mailMan2.mailManNumber);
        PlayerPrefs.SetInt("redHood2Number", redHood2.redHoodNumber);
        PlayerPrefs.SetInt("judgeNumber", judge.judgeNumber);
        PlayerPrefs.SetInt("samurNumber", samur.samurNumber);
        PlayerPrefs.SetInt("samurCountNumber", samur.samurCount1);
        PlayerPrefs.SetInt("crazyHat2Number", crazyHat2.crazyNumber);
        PlayerPrefs.SetInt("crazyHat2Count1Number", crazyHat2.dealCount1);
        PlayerPrefs.SetInt("crazyHat2Count2Number", crazyHat2.dealCount2);
        PlayerPrefs.SetInt("crazyHat2Count3Number", crazyHat2.dealCount3);

        //=================================
        foreach (Transform child in a1)
        {
            // Numbering must match Start: the same increment-before-use order and the same reset
            // below. Child n under a1 is written to the key formed by "a1" followed by n, and it
            // reads back from that key only while the hierarchy order stays unchanged.
            a1Count++;
            PlayerPrefs.SetInt("a1" + a1Count, child.gameObject.GetComponent<GameCountA>().liveNumber);
        }
        foreach (Transform child in b1)
        {
            b1Count++;
            // For b1, each child's GameCountB liveNumber is written under "b1" plus its 1-based
            // position.
            PlayerPrefs.SetInt("b1" + b1Count, child.gameObject.GetComponent<GameCountB>().liveNumber);
        }
        foreach (Transform child in d1)
        {
            d1Count++;
            PlayerPrefs.SetInt("d1" + d1Count, child.gameObject.GetComponent<GameCountD>().liveNumber);
        }
        foreach (Transform child in f1)
        {
            f1Count++;
            PlayerPrefs.SetInt("f1" + f1Count, child.gameObject.GetComponent<GameCountF>().liveNumber);
        }
        // The light1 children use the base GameCount component, with keys prefixed "light1".
        foreach (Transform child in light1)
        {
            light1Count++;
            PlayerPrefs.SetInt("light1" + light1Count, child.gameObject.GetComponent<GameCount>().liveNumber);
        }

        // The second set of containers is written with prefixes a2, b2, d2, f2 and light2,
        // matching the loops in Start.
        foreach (Transform child in a2)
        {
            a2Count++;
            PlayerPrefs.SetInt("a2" + a2Count, child.gameObject.GetComponent<GameCountA>().liveNumber);
        }
        foreach (Transform child in b2)
        {
            b2Count++;
            PlayerPrefs.SetInt("b2" + b2Count, child.gameObject.GetComponent<GameCountB>().liveNumber);
        }
        foreach (Transform child in d2)
        {
            d2Count++;
            PlayerPrefs.SetInt("d2" + d2Count, child.gameObject.GetComponent<GameCountD>().liveNumber);
        }
        foreach (Transform child in f2)
        {
            f2Count++;
            PlayerPrefs.SetInt("f2" + f2Count, child.gameObject.GetComponent<GameCountF>().liveNumber);
        }
        foreach (Transform child in light2)
        {
            light2Count++;
            PlayerPrefs.SetInt("light2" + light2Count, child.gameObject.GetComponent<GameCount>().liveNumber);
        }
        // Resets the counters so the next load or save again numbers children from 1.
        a1Count = 0;
        b1Count = 0;
        d1Count = 0;
        f1Count = 0;
        light1Count = 0;

        a2Count = 0;
        b2Count = 0;
        d2Count = 0;
        f2Count = 0;
        light2Count = 0;

    }

    /// <summary>
    /// Writes only the achievement playtime and the five achievement counters. It leaves
    /// "startCount" unchanged, so if UIGameSave has never run, Start still skips restoring and
    /// these values are not read back.
    /// </summary>
    public void FinalSave()
    {
        PlayerPrefs.SetFloat("achrievementSec", achievement.timeCount);
        PlayerPrefs.SetInt("achrievementMin", achievement.min);
        PlayerPrefs.SetInt("achrievementHour", achievement.hour);
        PlayerPrefs.SetInt("achrievementDay", achievement.day);
        PlayerPrefs.SetInt("achrievementDealNumber", achievement.dealNumber);

        // These keys are shared with UIGameSave, so whichever method runs last sets the values
        // Start restores.
        PlayerPrefs.SetInt("achrievementCountA", achrievementCountA);
        PlayerPrefs.SetInt("achrievementCountB", achrievementCountB);
        PlayerPrefs.SetInt("achrievementCountC", achrievementCountC);
        PlayerPrefs.SetInt("achrievementCountD", achrievementCountD);
        PlayerPrefs.SetInt("achrievementCountE", achrievementCountE);
    }

  
}
