/*
 * Fills the fixed texts of several dialogs once at startup, passing each Persian string through
 * Fa.faConvert before assigning it. Save data is loaded first because one message embeds a stored
 * coin count. Fields come in groups sharing a prefix, each with a heading, a message, a confirm
 * label and sometimes a cancel label.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoreText : MonoBehaviour
{
    public SaveClass saveClass;

    /// <summary>
    /// Start writes every label below, so an unassigned one throws there and leaves the labels
    /// after it unset.
    /// </summary>
    public Text emtiyazZaman;
    public Text okeyEach20lvl;
    public Text prizeEach20Lvl;

    public Text wellcomeNoCoin;
    public Text tozhiNoCoin;
    public Text storeNoCoin;
    public Text pishnahdNoCoin;

    public Text enterNameWellcome;
    public Text enterNameRequest;
    public Text enterNameokey;

    public Text errorNameWellcome;
    public Text errorNameRequest;
    public Text errorNameokey;

    public Text FinishCoinFirstWellcome;
    public Text FinishCoinFirstRequest;
    public Text FinishCoinFirstokey;

    public Text each4lvlWellcome;
    public Text each4lvlRequest;
    public Text each4lvlokey;
    public Text each4lvlCansel;

    public Text takhfifStoreWellcome;
    public Text takhfifStoreRequest;
    public Text takhfifStoreokey;
    public Text takhfifStoreCansel;

    public Text reloadReqWellcome;
    public Text reloadReqRequest;
    public Text reloadReqOkey;
    public Text reloadReqCansel;

    public Text backToMainWellcome;
    public Text backToMainRequest;
    public Text backToMainOkey;
    public Text backToMainCansel;

    public Text finishWellcome;
    public Text finishRequest;
    public Text finishMainOkey;

    // Start is called before the first frame update
    void Start()
    {
        // Must run before the each4lvlRequest text reads countCoinOfServerEach4Lvl; otherwise that
        // count is whatever gamesaver held before loading.
        saveClass.gamesaver.LoadGameData();

        // Each assignment runs once, so later changes to the stored coin count do not reach these
        // labels.
        emtiyazZaman.text = Fa.faConvert("امتیاز زمان:");
        okeyEach20lvl.text = Fa.faConvert("بزن بریم");
        prizeEach20Lvl.text = Fa.faConvert("سکه هدیه");


        wellcomeNoCoin.text = Fa.faConvert("توجه");
        tozhiNoCoin.text = Fa.faConvert("سکه شما تمام شده است");
        storeNoCoin.text = Fa.faConvert("فروشگاه");
        pishnahdNoCoin.text = Fa.faConvert("پیشنهاد ویژه");

        enterNameWellcome.text = Fa.faConvert("خوش آمدید");
        enterNameRequest.text =Fa.faConvert("نام شریفتون؟");
        enterNameokey.text = Fa.faConvert("بزن بریم!");

        errorNameWellcome.text = Fa.faConvert("خطا!");
        errorNameRequest.text = Fa.faConvert("نام وارد شده بایداز 3 تا 20 حرف داشته باشه");
        errorNameokey.text = Fa.faConvert("حله");

        FinishCoinFirstWellcome.text = Fa.faConvert("تبریک");
        // 1000 is appended after conversion, so it is joined as plain digits outside the converted
        // text.
        FinishCoinFirstRequest.text = Fa.faConvert("سکه جایزه پرسون پرسون به شما") + 1000;
        FinishCoinFirstokey.text = Fa.faConvert("دمت گرم");

        each4lvlWellcome.text = Fa.faConvert("توجه");
        // The two phrases are converted separately and the coin count goes between them
        // unconverted, giving first phrase, count, second phrase in string order.
        each4lvlRequest.text = Fa.faConvert(" سکه جایزه بگیر")  + saveClass.gamesaver.countCoinOfServerEach4Lvl + Fa.faConvert("یک ویدئو ببین و ");
        each4lvlokey.text = Fa.faConvert("بزن بریم");
        each4lvlCansel.text = Fa.faConvert("بعدا");

        takhfifStoreWellcome.text = Fa.faConvert("توجه");
        takhfifStoreRequest.text = Fa.faConvert("وارد فروشگاه شو و تخفیفات بی نظیرش را ببین");
        takhfifStoreokey.text = Fa.faConvert("بزن بریم");
        takhfifStoreCansel.text = Fa.faConvert("بعدا");


        reloadReqWellcome.text = Fa.faConvert("توجه");
        reloadReqRequest.text = Fa.faConvert("مطمئنی میخوای مرحله رو از اول بیاری؟");
        reloadReqOkey.text = Fa.faConvert("آره");
        reloadReqCansel.text = Fa.faConvert("نه");

        backToMainWellcome.text = Fa.faConvert("توجه");
        backToMainRequest.text = Fa.faConvert("مطمئنی میخوای  خارج بشی؟");
        backToMainOkey.text = Fa.faConvert("آره");
        backToMainCansel.text = Fa.faConvert("نه");

        finishWellcome.text = Fa.faConvert("تبریک");
        finishRequest.text = Fa.faConvert("شما همه مراحل را به پایان رساندید\nلطفا منتظر آپدیت جدید بمانید");
        finishMainOkey.text = Fa.faConvert("حله");



    }
}
