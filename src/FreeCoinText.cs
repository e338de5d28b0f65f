/*
 * Fills the ten labels of the free-coin screen once at Start, each from a fixed string passed
 * through Fa.faConvert.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class FreeCoinText : MonoBehaviour {

    public Text ShareWithFriend;
    public Text ShareWithFriendPrize;
    public Text telegram;
    public Text telegramPrize;
    public Text instagram;
    public Text instagramPrize;
    public Text update;
    public Text updatePrize;
    public Text giftCode;
    public Text nextUpdate;
	// Use this for initialization
	void Start () {
        ShareWithFriend.text = Fa.faConvert("ارسال بازی به دوستان");
        ShareWithFriendPrize.text = Fa.faConvert("150سکه");
        telegram.text = Fa.faConvert("عضویت در کانال تلگرام");
        // The 130 and 100 coin figures match the amounts hard-coded in btnTelegramFunc and
        // btnInstaFunc, but nothing links them, so changing a reward means editing both places.
        telegramPrize.text = Fa.faConvert("130سکه");
        instagram.text = Fa.faConvert("عضویت در پیج اینستاگرام");
        instagramPrize.text = Fa.faConvert("100سکه");
        update.text = Fa.faConvert("بازی خود را آپدیت کنید");
        updatePrize.text = Fa.faConvert("500سکه");
        giftCode.text = Fa.faConvert("لطفا کد هدیه خود را وارد کنید:");
        nextUpdate.text = Fa.faConvert("آپدیت بعدی : اسفند ماه");
	}
	
	
}
