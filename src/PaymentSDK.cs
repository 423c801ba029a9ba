using UnityEngine;

/// <summary>
/// Lazily created singleton around the Java class com.gamemenu.engine.SDK. Each call builds a new
/// AndroidJavaClass, so the Java calls need Android.
/// </summary>
public class PaymentSDK
{

    AndroidJavaClass mJavaClass;
    bool isCreated;

    private PaymentSDK()
    {
    }

    private static PaymentSDK mInstance = null;

    public static PaymentSDK getInstance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PaymentSDK();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// 初始化支付接口
    /// </summary>
    public void initPaymentSDK()
    {
        // Only sets a flag. No Java call happens here.
        isCreated = true;
    }

    /// <summary>
    /// 调起支付接口
    /// </summary>
    public void doCharge(int chargeIndex)
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        // The outcome is not returned. It arrives later as text sent to the object named in
        // setHandleName.
        jClass.CallStatic("onBuy", chargeIndex);
    }
    /// <summary>
    /// 获得支付的结果
    /// </summary>
    /// <returns>The result.</returns>
    /// <param name="chargeIndex">Charge index.</param>
    public int getResult(int chargeIndex)
    {
        // Returns its argument unchanged.
        return chargeIndex;
    }

    /// <summary>
    /// 退出游戏接口
    /// </summary>
    public void exitGame()
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        jClass.CallStatic("onExit");
    }

    /// <summary>
    /// 接口是否具有更多游戏
    /// </summary>
    /// <returns><c>true</c>, if more game was haved, <c>false</c> otherwise.</returns>
    public bool haveMoreGame()
    {
        // Always true, so callers' availability checks always pass.
        return true;
    }
    /// <summary>
    /// 接口是否开始礼包功能
    /// </summary>
    /// <returns><c>true</c>, if gift was haved, <c>false</c> otherwise.</returns>
    public bool haveGift()
    {
        return true;
    }


    /// <summary>
    /// 暂停接口
    /// </summary>
    public void pause()
    {
    }

    /// <summary>
    /// 显示更多游戏
    /// </summary>
    public void startMoreGame()
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        jClass.CallStatic("onShowMore");
    }

    /// <summary>
    /// 游戏声音是否开启
    /// </summary>
    /// <returns><c>true</c>, if music was ised, <c>false</c> otherwise.</returns>
    public bool isMusic()
    {
        return true;
    }
    /// <summary>
    /// 设置回调接受的Object名称
    /// </summary>
    /// <param name="name">Name.</param>
    public void setHandleName(string name)
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        // The Java side sends results to the GameObject with this name, which needs a public
        // handleResult(string).
        jClass.CallStatic("setHandleName", name);
    }

    /// <summary>
    /// 开始分享功能，参数为：标题、内容
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="content">Content.</param>
    public void startShare(string title, string content, string imgPath)
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        jClass.CallStatic("onShare", title, content, imgPath);
    }

    /// <summary>
    /// 开始兑换
    /// </summary>
    /// <param name="chargeIndex">Charge index.</param>
    public void startExchangeGift(int chargeIndex)
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        // This is the same onBuy call as doCharge. Only the index tells exchange, free key and
        // purchase apart.
        jClass.CallStatic("onBuy", chargeIndex);
    }
    /// <summary>
    /// 开始获取免费礼包
    /// </summary>
    /// <param name="chargeIndex">Charge index.</param>
    public void startGetFreeKey(int chargeIndex)
    {
        AndroidJavaClass jClass = new AndroidJavaClass("com.gamemenu.engine.SDK");
        jClass.CallStatic("onBuy", chargeIndex);
    }
}
