using System;
using UnityEngine;

/// <summary>
/// Demo screen that drives the payment and ad SDKs with IMGUI buttons. Results come back through
/// handleResult.
/// </summary>
public class JoyUnitySdkDemo : MonoBehaviour
{

    private bool isMusic = true;
    private string resultStr = string.Empty;

    /// <summary>
    /// The SDK delivers results by GameObject name, so this component must sit on the object named
    /// "Main Camera" for handleResult to be reached. isMusic is read once here and never refreshed.
    /// </summary>
    private void Awake()
    {

        // init java Class before account init
        PaymentSDK.getInstance.initPaymentSDK();
        //set java class callback GameObject other than init login interface
        PaymentSDK.getInstance.setHandleName("Main Camera");

        //get isMusic
        isMusic = PaymentSDK.getInstance.isMusic();
    }

    // Use this for initialization
    void Start()
    {

    }

    void Pause()
    {
        // when game has Pause do somethings
        PaymentSDK.getInstance.pause();
    }

    //Java SDK调用unity的回调
    // there is you method when user auccessful do some thing, need has this name
    public void handleResult(string result)
    {
        Debug.Log(result);

        // Expects "resultCode,chargeIndex,result", e.g. "1,2,ok" gives code 1 and index 2. Fewer
        // than three fields throws IndexOutOfRangeException.
        string[] array = result.Split(',');

        resultStr = "  resultCode:" + array[0] + "  charge_index:" + array[1] + "  result:" + array[2];
    }

    // Update is called once per frame
    void Update()
    {
        // On Android the back key arrives as KeyCode.Escape. The ad SDK is destroyed before the
        // app quits.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu))
        {
            //这里返回直接退出
            Adunion4Unity.Instance.destroy();
            Application.Quit();
        }
    }

    void OnGUI()
    {

        // Every BeginHorizontal must be closed by EndHorizontal in the same pass, or IMGUI reports
        // a layout error. Half-width buttons put two on a row.
        GUILayout.BeginHorizontal();

        //调用支付接口
        if (GUILayout.Button("do ChargeIndex 1",
            GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {

            // This only starts the charge. Success or failure comes back later through
            // handleResult with this index.
            PaymentSDK.getInstance.doCharge(1);
        }

        if (GUILayout.Button("do ChargeIndex 2",
            GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            PaymentSDK.getInstance.doCharge(2);
        }

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        //示例2：判断更多游戏是否准备好，如果没有准备，点击按钮无响应，知道准备好后，可以弹出更多游戏界面

        if (GUILayout.Button("start moregame",
            GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {

            // haveMoreGame always returns true, so this check never blocks the call.
            if (PaymentSDK.getInstance.haveMoreGame())//if no have gift will do not show
                PaymentSDK.getInstance.startMoreGame();
        }

        //如果是纯文本分享，则输入的参数为 标题、内容、""

        if (GUILayout.Button("start share",
            GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            PaymentSDK.getInstance.startShare("this your title",
                "this is your content", "");
        }
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();

        //开始兑换--弹出兑换界面
        if (GUILayout.Button("gift ExchangeGift",
            GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            // haveGift always returns true. Exchange and free key both go to the SDK's onBuy and
            // are told apart only by the index.
            if (PaymentSDK.getInstance.haveGift())
                PaymentSDK.getInstance.startExchangeGift(3);//fill in yor id 
        }

        //开始领取--一键领取免费水晶的功能接口
        if (GUILayout.Button("gift GetFreeKey",
            GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            if (PaymentSDK.getInstance.haveGift())
                PaymentSDK.getInstance.startGetFreeKey(4);//fill in yor id 
        }
        GUILayout.EndHorizontal();

        if (GUILayout.Button("exit game",
        GUILayout.Height(80), GUILayout.Width(Screen.width)))
        {
            // Game quit do it
            PaymentSDK.getInstance.exitGame();
        }
        // 显示游戏是否有背景音乐
        GUILayout.Label("isMusic : " + isMusic);

        //显示返回的结果
        GUILayout.Label("result : " + resultStr);

        //插屏广告
        GUILayout.Label("Interstitial Ad", GUILayout.Height(30));
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Show 'gamestart' Ad", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.showInterstitialAd("gamestart");
        }
        if (GUILayout.Button("Show 'gamepause' Ad", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.showInterstitialAd("gamepause");
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Show game gift", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.showInterstitialAd("gamegift");
        }
        if (GUILayout.Button("Show 'gameexit' Ad", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.showInterstitialAd("gameexit");
        }
        GUILayout.EndHorizontal();


        GUILayout.Label("Banner Ad", GUILayout.Height(30));
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Show Banner Ad", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.showBannerAd(7);
        }
        if (GUILayout.Button("Close Banner Ad", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.closeBannerAd();
        }
        GUILayout.EndHorizontal();


        //链接跳转
        GUILayout.Label("Link To", GUILayout.Height(30));
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Link to 'moregame'", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.linkTo("moregame");
        }
        if (GUILayout.Button("Link to 'gamescore'", GUILayout.Height(80), GUILayout.Width(Screen.width / 2)))
        {
            Adunion4Unity.Instance.linkTo("gamescore");
        }
        GUILayout.EndHorizontal();
    }
}
