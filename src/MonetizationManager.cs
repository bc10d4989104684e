/*
 * Holds the coin and gift totals, which AddCoins and GetGift raise, on the instance that the
 * latest Awake makes static.
 */
using UnityEngine;

public class MonetizationManager : MonoBehaviour
{
    public static MonetizationManager instance;

    public int coins = 0;
    public int gifts = 0;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 商店福利
    /// </summary>
    public void GetGift()
    {
        this.gifts += 1;
        Debug.Log("GetGift -----------------> " + this.gifts.ToString());
    }

    public void AddCoins(int amount)
    {
        // A negative amount lowers the total.
        this.coins += amount;
        Debug.Log("AddCoins -----------------> " + this.coins.ToString());
    }
}
