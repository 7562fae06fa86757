/*
 * Plays card.ShuffleCard, only when card.Sound equals 1.
 */
using UnityEngine;

public class PlaySound: MonoBehaviour {
    public CardShuffle card;
    public void CardShuffleSound () {
        if (card.Sound == 1) {
            card.ShuffleCard.Play ();
        }
    }
}
