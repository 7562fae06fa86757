/*
 * Holds a status string and a link list that starts empty, not null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ParseJsonData
{
    public string Status;
    public List<string> Single_game_link = new List<string>();
}
