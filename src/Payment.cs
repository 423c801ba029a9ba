using UnityEngine;

/// <summary>
/// Game-side bridge to the payment and ad SDKs. Off Android most calls do nothing.
/// </summary>
public class Payment : MonoBehaviour
{

    public delegate void FunctionDelegate(PayFunctionParameterClass payFunctionParameterClass);

    public static Payment Self;

    public FunctionDelegate PayFunctionDelegate;

    private PayFunctionParameterClass TargetPayFunctionParameter = new PayFunctionParameterClass();

    /// <summary>
    /// Self holds the latest instance. It is kept across scenes so that SDK callbacks addressed to
    /// "JavaInterface" still find handleResult, which means the GameObject must carry that name.
    /// </summary>
    void Awake()
    {

        Self = this;

        DontDestroyOnLoad(gameObject);

        if (Application.platform == RuntimePlatform.Android)
        {

            PaymentSDK.getInstance.initPaymentSDK();
            PaymentSDK.getInstance.setHandleName("JavaInterface");
        }
    }

    void Start()
    {

        // When the SDK reports no music, both background and effect audio are switched off and set
        // to volume 0.
        if (Application.platform == RuntimePlatform.Android && !PaymentSDK.getInstance.isMusic())
        {

            DataManager.Self.IsBgAS = false;
            DataManager.Self.SetBgASVolume(0);
            DataManager.Self.IsEffectAS = false;
            DataManager.Self.SetEffectASVolume(0);
        }
    }

    /// <summary>
    /// Jar包回调。返回结果  resultCode + "," + chargeIndex + "," + result
    /// </summary>
    /// <param name="result">
    /// 返回结果  resultCode + "," + chargeIndex + "," + result
    /// </param>
    public void handleResult(string result)
    {

        // Fields are code, charge index and result as text, e.g. "1,14,ok". Code and index are
        // compared as strings.
        string[] array = result.Split(',');

        if (array[0] == PaymentResultCode.CHARGE_SUCCESS)
        {

            // Index 14 routes the success to the gift panel, replacing the delegate set by the
            // last purchase call.
            if (array[1] == "14")
            {

                PayFunctionDelegate = UIManager.Self.GiftPlaneObj
                    .GetComponent<GiftPanel>().PayGift;
            }

            // The same parameter object is reused, so Index still holds the value from the last
            // SetBuy or SetRedeemGift. A delegate must be set before any result arrives.
            TargetPayFunctionParameter.IsPay = true;

            PayFunctionDelegate(TargetPayFunctionParameter);

            // Game data is saved only on success.
            DataManager.Self.SetSaveData();
        }
        else
        {

            TargetPayFunctionParameter.IsPay = false;

            PayFunctionDelegate(TargetPayFunctionParameter);
        }
    }

    /// <summary>
    /// 运行设置购买
    /// </summary>
    /// <param name="index">
    /// SDK指定Index
    /// </param>
    /// <param name="functionDelegate">
    /// 函数指针
    /// </param>
    /// <param name="functionI">
    /// 函数参数
    /// </param>
    public void SetBuy(int index,
        FunctionDelegate functionDelegate,
        int functionI)
    {

        // index is the SDK charge index, while functionI is only stored and handed back to the
        // delegate. Off Android the purchase counts as paid at once, with no SDK call.
        PayFunctionDelegate = functionDelegate;
        TargetPayFunctionParameter.Index = functionI;

        if (Application.platform == RuntimePlatform.Android)
        {

            PaymentSDK.getInstance.doCharge(index);
        }
        else
        {

            TargetPayFunctionParameter.IsPay = true;

            PayFunctionDelegate(TargetPayFunctionParameter);
        }
    }

    /// <summary>
    /// 运行设置兑换
    /// </summary>
    /// <param name="index">
    /// SDK指定Index
    /// </param>
    /// <param name="functionDelegate">
    /// 函数指针
    /// </param>
    /// <param name="functionI">
    /// 函数参数
    /// </param>
    public void SetRedeemGift(int index,
        FunctionDelegate functionDelegate,
        int functionI)
    {

        if (Application.platform == RuntimePlatform.Android
                && PaymentSDK.getInstance.haveGift())
        {

            // Delegate and Index change only when the exchange is actually started.
            PayFunctionDelegate = functionDelegate;
            TargetPayFunctionParameter.Index = functionI;

            PaymentSDK.getInstance.startExchangeGift(index);
        }
    }

    /// <summary>
    /// 运行设置免费礼包
    /// </summary>
    /// <param name="index">
    /// SDK指定Index
    /// </param>
    public void SetGiftKey(int index)
    {

        if (Application.platform == RuntimePlatform.Android
            && PaymentSDK.getInstance.haveGift())
        {

            PaymentSDK.getInstance.startGetFreeKey(index);
        }
    }

    /// <summary>
    /// 退出游戏处理
    /// </summary>
    public void SetExitGame()
    {

        // Data is written before the SDK exit call is made.
        DataManager.Self.SetSaveData();
        DataManager.Self.GetSaveData();

        if (Application.platform == RuntimePlatform.Android)
        {

            PaymentSDK.getInstance.exitGame();
        }
    }

    /// <summary>
    /// 关于
    /// </summary>
    /// <returns>
    /// 关于
    /// </returns>
    public string GetAbout()
    {

        // Builds AndroidJavaClass directly, which works only on Android.
        AndroidJavaClass jc = new AndroidJavaClass("com.joymeng.PaymentSdkV2.PaymentJoy");

        using (AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {

            using (AndroidJavaObject activity =
                jc2.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                return jc.CallStatic<string>("getaboutstr");
            }
        }
    }

    /// <summary>
    /// 是否获取到更多游戏
    /// </summary>
    /// <returns>
    /// 是否获取到更多游戏
    /// </returns>
    public bool GetIsMoreGame()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            return PaymentSDK.getInstance.haveMoreGame();
        }

        return false;
    }

    /// <summary>
    /// 运行显示更多游戏
    /// </summary>
    public void SetMoreGame()
    {

        // Shown through the ad SDK's linkTo rather than PaymentSDK.startMoreGame.
        if (Application.platform == RuntimePlatform.Android && GetIsMoreGame())
        {

            Adunion4Unity.Instance.linkTo("moregame");
        }
    }

    /// <summary>
    /// 运行分享
    /// </summary>
    public void SetShare()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            // On mobile the relative screenshot name is written under persistentDataPath, which is
            // where the share path points.
            Application.CaptureScreenshot("Screenshot.png");

            PaymentSDK.getInstance.startShare("GameShare", "Zombie Craze is Good Game",
                    Application.persistentDataPath + "/Screenshot.png");
        }
    }

    /// <summary>
    /// 显示免费好评（加减分）
    /// </summary>
    public void SetScore()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            Adunion4Unity.Instance.linkTo("gamescore");
        }
    }

    /// <summary>
    /// 显示开始广告
    /// </summary>
    public void SetStartAD()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            Adunion4Unity.Instance.showInterstitialAd("gamestart");
        }
    }

    /// <summary>
    /// 显示暂停广告
    /// </summary>
    public void SetPauseAD()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            Adunion4Unity.Instance.showInterstitialAd("gamepause");
        }
    }

    /// <summary>
    /// 显示礼包广告
    /// </summary>
    public void SetGiftAD()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            Adunion4Unity.Instance.showInterstitialAd("gamegift");
        }
    }

    /// <summary>
    /// 显示Banner广告
    /// </summary>
    public void SetShowBannerAD()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            Adunion4Unity.Instance.showBannerAd(7);
        }
    }

    public void SetCloseBannerAD()
    {

        if (Application.platform == RuntimePlatform.Android)
        {

            Adunion4Unity.Instance.closeBannerAd();
        }
    }
}
