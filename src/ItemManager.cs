/*
 * Records unlocked item ids in call order, reachable through the static instance that Awake sets.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemManager : MonoBehaviour
{
    public static ItemManager instance;

    public List<string> unlockedItems = new List<string>();

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 解锁武器
    /// </summary>
    public void UnlockItem(string id)
    {
        // Duplicate ids are added again.
        this.unlockedItems.Add(id);
        Debug.Log("UnlockItem -----------------> " + id);
    }
}
