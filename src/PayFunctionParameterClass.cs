/// <summary>
/// Passed to the purchase delegate. Index is the caller's value from SetBuy, and IsPay is the
/// outcome.
/// </summary>
public class PayFunctionParameterClass
{

    public int Index;

    public bool IsPay;
}
