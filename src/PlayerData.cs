/*
 * Plain data holder for a player's id, name, belt level, score and ranking.
 */
using UnityEngine;

public class PlayerData
{
    public string id { get; set; }

    public string name { get; set; }

    public int beltLevel { get; set; }

    public int coinCombo { get; set; }

    public int score { get; set; }

    public int ranking { get; set; }
}
