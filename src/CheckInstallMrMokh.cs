/*
 * Checks once, on the first launch, whether another Android package is installed, and shows the
 * install prompt only if it was missing then. If that package turns up installed on a later
 * launch, a reward panel opens, and its confirm handler pays 1000 coins and saves flags so neither
 * the prompt nor the panel returns. All of this state lives in saveClass.gamesaver, which Awake
 * loads before reading any flag. Package detection and opening the store both go through Android
 * Java calls on Unity's current activity.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CheckInstallMrMokh : MonoBehaviour
{
    public bool isInstall;
    public bool isInstallFirst;
    public SaveClass saveClass;
    public GameObject mrMokhInstall;
    public GameObject panelTabrikInstall;
    public Text tabrik;
    public Text tozih;
    public Text okey;
    public Text Coin;
    void Awake()
    {
        tabrik.text = Fa.faConvert("تبریک");
        tozih.text = Fa.faConvert("شما برنده 1000 سکه شدید");
        okey.text = Fa.faConvert("حله");

        // Loading has to come before the flags are read; otherwise default values would be seen
        // and the first-run block could run again.
        saveClass.gamesaver.LoadGameData();
        isInstallFirst = IsAppInstalled("ir.valnodex");

        // The guard flag is set and saved before the installed state is recorded, so this block
        // runs only on the first launch.
        if (!saveClass.gamesaver.isInstallMrMokhFirstTimeTrue)
        {
            saveClass.gamesaver.isInstallMrMokhFirstTimeTrue = true;
            saveClass.gamesaver.SaveGameData();

            // If the package was already present on the first launch, the prompt is hidden for
            // good and no reward is ever offered.
            if (isInstallFirst)
            {
                saveClass.gamesaver.isInstallMrMokhFirstTime = true;
                saveClass.gamesaver.SaveGameData();
            }
            else
            {
                saveClass.gamesaver.isInstallMrMokhFirstTime = false;
                saveClass.gamesaver.SaveGameData();
            }
        }

        if (saveClass.gamesaver.isInstallMrMokhFirstTime)
        {
            mrMokhInstall.gameObject.SetActive(false);
        }
        else if (!saveClass.gamesaver.isInstallMrMokhFirstTime)
        {
            // For example, if the package was absent on the first launch, is installed now and the
            // reward is still unpaid, the panel opens.
            isInstall = IsAppInstalled("ir.valnodex");
            // The panel shows until its reward is paid in closeInstallTabrik.
            if (isInstall && !saveClass.gamesaver.isInstallMrMokh)
            {
                panelTabrikInstall.gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Builds a VIEW intent with a store details URI for PackageName, limits it to one store
    /// package and starts it from the current activity.
    /// </summary>
    public void OpenAPP(string PackageName)
    {
        var intentClass = new AndroidJavaClass("android.content.Intent");
        var intent = new AndroidJavaObject("android.content.Intent");

        var uriClass = new AndroidJavaClass("android.net.Uri");

        // Intent.setAction(ACTION_VIEW)
        intent.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_VIEW"));

        // Intent.setData(uri.parse)
        intent.Call<AndroidJavaObject>("setData", uriClass.CallStatic<AndroidJavaObject>("parse", @"bazaar://details?id=" + PackageName));

        // Intent.setPackage
        intent.Call<AndroidJavaObject>("setPackage", "com.farsitel.bazaar");

        // send
        var unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intent);
    }

    public bool IsAppInstalled(string bundleID)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");

        Debug.Log(" ********LaunchOtherApp ");

        AndroidJavaObject launchIntent = null;
        try
        {
            // This gives null when no launch intent exists for the package. An exception is logged
            // and also leaves launchIntent null, so the method returns false.
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (Exception ex)
        {
            Debug.Log("exception" + ex.Message);
        }

        if (launchIntent == null)
            return false;
        return true;
    }

    public void closeInstallTabrik()
    {
        panelTabrikInstall.gameObject.SetActive(false);
        mrMokhInstall.gameObject.SetActive(false);
        // Adds 1000 to the number parsed from Coin.text; Convert.ToInt32 throws if that text is
        // not an integer.
        PlayerPrefs.SetInt("coinCountInstall", Convert.ToInt32(Coin.text) + 1000);
        Coin.text = PlayerPrefs.GetInt("coinCountInstall", 0).ToString();
        PlayerPrefs.SetInt("coinAddSaveInstall", 1000);
        // The 1000 is also added to the saved coin total, separately from the coinCountInstall
        // preference.
        saveClass.gamesaver.CoinCount += PlayerPrefs.GetInt("coinAddSaveInstall", 1000);
        // isInstallMrMokh keeps the panel from showing again; isInstallMrMokhFirstTime also hides
        // the prompt from the next launch on.
        saveClass.gamesaver.isInstallMrMokhFirstTime = true;
        saveClass.gamesaver.isInstallMrMokh = true;
        saveClass.gamesaver.SaveGameData();
    }
}
