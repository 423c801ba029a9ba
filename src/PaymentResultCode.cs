/// <summary>
/// CHARGE codes are strings because they are compared with fields split from the SDK callback text.
/// </summary>
public class PaymentResultCode {
    /// <summary>
    /// 支付成功
    /// </summary>
    public const int PAYMENT_SUCCESS = 1;

    /// <summary>
    /// 支付失败
    /// </summary>
    public const int PAYMENT_FAILED = 2;

    /// <summary>
    /// 支付无结果返回
    /// </summary>
    public const int PAYMENT_NORESULT = -1;

    /// <summary>
    /// 充值成功
    /// </summary>
    public const string CHARGE_SUCCESS = "1";

    /// <summary>
    /// 充值失败
    /// </summary>
    public const string CHARGE_FAILED = "2";
}
