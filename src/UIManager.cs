/*
 * Exposes its instance as Self from Awake and holds the gift panel object.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{

    public static UIManager Self;

    /// <summary>
    /// 礼包面板
    /// </summary>
    public GameObject GiftPlaneObj;

    void Awake()
    {

        Self = this;
    }
}
