/*
 * Hides its own object when a payment callback reports paid, and leaves it showing otherwise.
 */
using UnityEngine;

public class GiftPanel : MonoBehaviour
{

    /// <summary>
    /// 礼包支付回调，支付成功后关闭面板
    /// </summary>
    public void PayGift(PayFunctionParameterClass payFunctionParameterClass)
    {

        if (payFunctionParameterClass.IsPay)
        {

            gameObject.SetActive(false);
        }
    }
}
