/*
 * Scores a finished trick and starts its cards leaving the table. The parity of m picks the
 * winning entry in team, whose hand count, mindi count and per-letter mindi counters are raised.
 * Each card also gets an Animator clip chosen from its rotation and the seat layout. When any card
 * is tagged "9", a sound may play and marker images on the winning side's seats are shown. The
 * cards, mind, m and Place are then handed to the HideAllCardsOfCardsInRunningUttar coroutine.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public partial class CardShuffle : MonoBehaviour
{

    /// <summary>
    /// Any odd m credits team[0], negative odd values included, since -3 % 2 is -1 and not 0. Even
    /// m, zero included, credits team[1]. An empty RunningCards list still adds a hand and starts
    /// the coroutine, with mind at 0 and Place empty.
    /// </summary>
    public void HideAllRunningCards(List<GameObject> RunningCards, int m)
    {
        // Counts the cards tagged "9" in this trick. The count is added to the winning team's
        // TotalMindi, decides whether markers and sound appear, and is passed to the coroutine.
        int mind = 0;
        // Holds one index per first letter of the "9" cards' names, in order of first appearance
        // and without repeats: 'k' gives 0, 'c' gives 1, any other letter gives 2, and 'f' gives
        // 3. For example, names starting 'f', 'c', 'f' give Place [3, 1] and mind 3, with
        // FaliMindi raised by 2 and ChattiMindi by 1.
        List<int> Place = new List<int>();
        if (m % 2 != 0)
        {
            // Added once per call, whether or not the trick holds any mindi.
            team[0].TotalHand += 1;
            for (int i = 0; i < RunningCards.Count; i++)
            {
                if (RunningCards[i].tag == "9")
                {
                    mind++;
                    // name[0] is read, so every card tagged "9" needs a non-empty name. Cards
                    // without that tag are never read here.
                    if (RunningCards[i].name[0] == 'c')
                    {
                        team[0].ChattiMindi += 1;
                        if (!Place.Contains(1))
                        {
                            Place.Add(1);
                        }
                    }
                    else if (RunningCards[i].name[0] == 'k')
                    {
                        team[0].KaliMindi += 1;
                        if (!Place.Contains(0))
                        {
                            Place.Add(0);
                        }
                    }
                    else if (RunningCards[i].name[0] == 'f')
                    {
                        team[0].FaliMindi += 1;
                        if (!Place.Contains(3))
                        {
                            Place.Add(3);
                        }
                    }
                    else
                    {
                        // Any first letter other than c, k or f lands here, so LaliMindi and index
                        // 2 act as the catch-all.
                        team[0].LaliMindi += 1;
                        if (!Place.Contains(2))
                        {
                            Place.Add(2);
                        }
                    }
                }
                // The four-player layout checks rotations of 90, 0 and -90 degrees. The six-player
                // layout checks 120, 60, 0, -60 and -120.
                if (totalPlayear == 4)
                {
                    // Enabled before any branch, so the Animator is on whichever clip is chosen
                    // below.
                    RunningCards[i].GetComponent<Animator>().enabled = true;
                    // Unity's quaternion == allows a small tolerance, so nearly equal rotations
                    // still match. A rotation that matches no case plays the Down clip.
                    if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 90))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("LeftCardsInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("UpCardsInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, -90))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("RightCardsInRunningUttar", -1, 0f);
                    }
                    else
                    {
                        RunningCards[i].GetComponent<Animator>().enabled = true;
                        RunningCards[i].GetComponent<Animator>().Play("DownCardsInrunningUttar", -1, 0f);
                    }
                }
                else
                {
                    RunningCards[i].GetComponent<Animator>().enabled = true;
                    if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 120))
                    {
                        // These six-player clips differ from the four-player ones, except that 0
                        // degrees and the fallback use the same Up and Down clips in both layouts.
                        RunningCards[i].GetComponent<Animator>().Play("Card6LeftInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 60))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("Card6LeftupInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("UpCardsInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, -60))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("Card6RightupInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, -120))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("Card6RightInRunningUttar", -1, 0f);
                    }
                    else
                    {
                        RunningCards[i].GetComponent<Animator>().enabled = true;
                        RunningCards[i].GetComponent<Animator>().Play("DownCardsInrunningUttar", -1, 0f);
                    }
                }
            }
            // Markers and sound appear only when at least one card is tagged "9". Otherwise only
            // the counters and animations change.
            if (mind > 0)
            {
                // Sound works as a switch: the clip plays only when Sound is exactly 1.
                if (Sound == 1)
                {
                    GetMindi.Play();
                }
                if (totalPlayear == 4)
                {
                    // For team[0], child 2 of seat 1 is shown along with MyTaj. The six-player
                    // case below also shows seat 3.
                    Players4[1].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                    MyTaj.gameObject.SetActive(true);
                }
                else
                {
                    Players6[1].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                    Players6[3].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                    MyTaj.gameObject.SetActive(true);
                }
            }
            // Here the mindi total is added after the marker step, while the team[1] branch adds
            // it before. Nothing in between reads it, so the order has no effect.
            team[0].TotalMindi += mind;
        }
        else
        {
            // Mirrors the team[0] branch with the same per-letter tallies and Place indices, but
            // raises team[1]'s counters and plays clips whose names carry the E prefix.
            team[1].TotalHand += 1;
            for (int i = 0; i < RunningCards.Count; i++)
            {
                if (RunningCards[i].tag == "9")
                {
                    mind++;
                    if (RunningCards[i].name[0] == 'c')
                    {
                        team[1].ChattiMindi += 1;
                        if (!Place.Contains(1))
                        {
                            Place.Add(1);
                        }
                    }
                    else if (RunningCards[i].name[0] == 'k')
                    {
                        team[1].KaliMindi += 1;
                        if (!Place.Contains(0))
                        {
                            Place.Add(0);
                        }
                    }
                    else if (RunningCards[i].name[0] == 'f')
                    {
                        team[1].FaliMindi += 1;
                        if (!Place.Contains(3))
                        {
                            Place.Add(3);
                        }
                    }
                    else
                    {
                        team[1].LaliMindi += 1;
                        if (!Place.Contains(2))
                        {
                            Place.Add(2);
                        }
                    }
                }
                if (totalPlayear == 4)
                {
                    RunningCards[i].GetComponent<Animator>().enabled = true;
                    if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 90))
                    {
                        // Uses the same rotation-to-clip mapping as the team[0] branch, with
                        // E-prefixed clip names.
                        RunningCards[i].GetComponent<Animator>().Play("ELeftCardsInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("EUpCardsInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, -90))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("ERightCardsInRunningUttar", -1, 0f);
                    }
                    else
                    {
                        RunningCards[i].GetComponent<Animator>().enabled = true;
                        RunningCards[i].GetComponent<Animator>().Play("EDownCardsInrunningUttar", -1, 0f);
                    }
                }
                else
                {
                    RunningCards[i].GetComponent<Animator>().enabled = true;
                    if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 120))
                    {
                        // Uses the same six rotations as the team[0] layout. The 0-degree and
                        // fallback cases share the four-player E clips.
                        RunningCards[i].GetComponent<Animator>().Play("Card6ELeftInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 60))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("Card6ELeftUpInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("EUpCardsInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, -60))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("Card6ERightUpInRunningUttar", -1, 0f);
                    }
                    else if (RunningCards[i].transform.rotation == Quaternion.Euler(0, 0, -120))
                    {
                        RunningCards[i].GetComponent<Animator>().Play("Card6ERightInRunninguttar", -1, 0f);
                    }
                    else
                    {
                        RunningCards[i].GetComponent<Animator>().enabled = true;
                        RunningCards[i].GetComponent<Animator>().Play("EDownCardsInrunningUttar", -1, 0f);
                    }
                }
            }
            team[1].TotalMindi += mind;
            // Marker logic for team[1]: it plays EnymyGetMindi instead of GetMindi and never
            // touches MyTaj.
            if (mind > 0)
            {
                if (Sound == 1)
                {
                    EnymyGetMindi.Play();
                }
                if (totalPlayear == 4)
                {
                    // Even seats get their child-2 image shown: 0 and 2 with four players, or 0, 2
                    // and 4 with six players.
                    Players4[0].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                    Players4[2].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                }
                else
                {
                    Players6[0].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                    Players6[2].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                    Players6[4].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);
                }

            }
        }
        // Runs for both teams and also when mind is 0. It receives the RunningCards list passed
        // in, not a copy, along with the Place list built above, so later changes to either list
        // are visible to the coroutine.
        StartCoroutine(HideAllCardsOfCardsInRunningUttar(RunningCards, mind, m, Place));
       
    }


}
