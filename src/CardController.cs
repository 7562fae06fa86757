/*
 * Handles clicks on one card sprite and the animations that follow, reading and writing game state
 * kept on the shared CardShuffle in card. OnMouseDown runs a select-then-play flow tracked by
 * card.Touch and card.Compair. A first click raises a card, and a second click on the same card
 * plays it when card.AllowToTouchCard is set. Playing starts CardUttar, which slides the card to
 * the table, removes it from the hand of player totalPlayear-1 and re-fans that hand with
 * SetPositionOfAllCards. CardUttar then either resolves the finished round or calls
 * HundleTheCardsPlayOfAIPlayear(0). Clicking a card tagged "Back" instead runs HideTheHakamOfUser,
 * which chains into HideCardPositon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class CardController: MonoBehaviour {
    /// <summary>
    /// Shared game state: this class reads and writes its Touch, Compair, Hakam, hand lists and
    /// flags rather than keeping state of its own.
    /// </summary>
    public CardShuffle card;
    void Start () {

    }

    void Update () {

    }

    /// <summary>
    /// Plays ShuffleCard only when card.Sound is 1; any other value stays silent.
    /// </summary>
    public void CardShuffleSound () {
        if (card.Sound == 1) {
            card.ShuffleCard.Play ();
        }
    }

    /// <summary>
    /// Raises the mouse down event.
    /// </summary>
    void OnMouseDown () {

        // Touch 0 means no card is raised yet: this click lifts the card by 0.5 and stores it in
        // Compair, so the next click can tell whether the same card was clicked again.
        if (card.Touch == 0) {
            if (card.Sound == 1) {
                card.CardShuffleSound ();
            }

            card.Compair = this.gameObject;
            this.gameObject.transform.localPosition = new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + .5f, this.gameObject.transform.localPosition.z);
            card.Touch = 1;
            // Back cards keep their colour. Face cards get the raised tint: green (123,210,73)
            // when HakamPadi is set and the first character of the name matches the Hakam's, pale
            // yellow otherwise.
            if (this.gameObject.tag != "Back") {

                if (card.HakamPadi) {

                    // With no Hakam yet the name comparison is skipped, so a null Hakam is never
                    // dereferenced.
                    if (card.Hakam == null) {
                        this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
                    } else if (this.gameObject.name[0] == card.Hakam.name[0]) {
                        this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (123, 210, 73, 255);
                    } else {
                        this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
                    }
                } else {
                    this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
                }
            }
        } else if (card.AllowToTouchCard) {
            if (this.gameObject == card.Compair) {
                card.Touch = 0;
                // A card tagged "9" also plays Pickmindi.
                if (this.gameObject.tag == "9" && card.Sound == 1) {
                    card.Pickmindi.Play ();
                }
                if (this.gameObject.tag != "Back") {
                    if (card.Sound == 1) {
                        CardShuffleSound ();
                    }
                    // Hides MyTurn and disables this card's collider so it cannot be clicked again
                    // while it animates.
                    card.MyTurn.SetActive (false);
                    this.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
                    // The played card becomes the Hakam and is pushed to all players. The flag is
                    // cleared so only one card is chosen, and the first character of
                    // RunningFirstCard's name is appended to this player's HakamUttar.
                    if (card.TimeForHakam) {
                       
                        card.Hakam = this.gameObject;
                        card.SetHakamToAllPlayers ();
                        card.TimeForHakam = false;
                        card.Playears[card.totalPlayear-1].HakamUttar.Add(card.RunningFirstCard.name[0]);

                    }
                    // CardUttar yields before reading CardsInRunningUttar.Count, so it sees the
                    // Add below: the round's first card reads Count 1 and lands at z -1.
                    StartCoroutine (CardUttar (this.gameObject));
                    // Count is 0 only for the round's first card, which becomes RunningFirstCard.
                    // KapatUttar takes its first character only while it still holds a space, so
                    // later rounds keep the first value.
                    if (card.CardsInRunningUttar.Count == 0) {
                        card.RunningFirstCard = this.gameObject;
                        if (card.Playears[card.totalPlayear-1].KapatUttar == ' ') {
                            card.Playears[card.totalPlayear-1].KapatUttar = this.gameObject.name[0];
                        }
                    }
                    // Resets every card left in the hand to its resting tint (teal-green for Hakam
                    // matches when HakamPadi is set, white otherwise) and disables all their
                    // colliders; HideCardPositon is one place that re-enables them.
                    for (int i = 0; i < card.Playears[card.totalPlayear-1].TotalCards.Count; i++) {
                        if (!card.HakamPadi) {
                            card.Playears[card.totalPlayear-1].TotalCards[i].gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
                        } else if (card.Playears[card.totalPlayear-1].TotalCards[i].gameObject.name[0] == card.Hakam.name[0]) {
                            card.Playears[card.totalPlayear-1].TotalCards[i].gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);
                        } else {
                            card.Playears[card.totalPlayear-1].TotalCards[i].gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
                        }
                        card.Playears[card.totalPlayear-1].TotalCards[i].gameObject.GetComponent<BoxCollider2D> ().enabled = false;
                    }
                    card.TotalRunningCards++;
                    card.CardsInRunningUttar.Add (this.gameObject);
                    // Touch was reset to 0 above, so the next click starts a fresh selection.
                    card.AllowToTouchCard = false; 
                } else {
                        // Back card: its name must parse as an integer (int.Parse throws
                        // otherwise), used as a 1-based hand index. The card slides to the table
                        // centre at its own z, its collider is disabled and AllowToTouchCard is
                        // set back to true.
                        StartCoroutine (HideTheHakamOfUser (this.gameObject, int.Parse (this.gameObject.name), new Vector3 (0, 0, this.gameObject.transform.position.z)));
                        this.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
                        card.AllowToTouchCard = true;
                    
                    
                }


            } else {
                // Different card clicked: lower the previous one by 0.5 and restore its resting
                // tint, then raise and tint this one and make it Compair.
                if (card.Sound == 1) {
                    card.CardShuffleSound ();
                }
                card.Compair.transform.localPosition = new Vector3 (card.Compair.transform.localPosition.x, card.Compair.transform.localPosition.y - .5f, card.Compair.transform.localPosition.z);

                // The null check comes first, so a missing Hakam is never dereferenced.
                if (card.Hakam != null && card.HakamPadi && card.Compair.name[0] == card.Hakam.name[0]) {
                    card.Compair.GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);
                } else {
                    card.Compair.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
                }

                this.gameObject.transform.localPosition = new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + .5f, this.gameObject.transform.localPosition.z);
                if (card.Hakam != null && card.HakamPadi && this.gameObject.name[0] == card.Hakam.name[0]) {
                    this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (123, 210, 73, 255);
                } else {
                    this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
                }
                card.Compair = this.gameObject;
                card.Touch = 1;
            }

        } else {
            if (card.Sound == 1) {
                card.CardShuffleSound ();
            }
            card.Compair.transform.localPosition = new Vector3 (card.Compair.transform.localPosition.x, card.Compair.transform.localPosition.y - .5f, card.Compair.transform.localPosition.z);

            if (card.Hakam != null && card.HakamPadi && card.Compair.name[0] == card.Hakam.name[0]) {
                card.Compair.GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);
            } else {
                card.Compair.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
            }
            this.gameObject.transform.localPosition = new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + .5f, this.gameObject.transform.localPosition.z);
            if (card.Hakam != null && card.HakamPadi && this.gameObject.name[0] == card.Hakam.name[0]) {
                this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (123, 210, 73, 255);
            } else {
                this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
            }
            card.Compair = this.gameObject;
            card.Touch = 1;
        }

    }

    /// <summary>
    /// Coroutine of the cards shuffle for move into target position
    /// </summary>
    /// <returns>The uttar.</returns>
    private IEnumerator CardUttar (GameObject PlayedCard) {
        // Each pass resumes after at least one frame and moves the card at 50 units per second
        // toward (0, -1.5, -Count), turning it at 2500 degrees per second toward -180 on z. The
        // target is recomputed every pass.
        var TargetRotation = Quaternion.Euler (0, 0, -180);
        while (true) {
            yield return new WaitForSeconds (.001f);
            Vector3 position = new Vector3 (0, -1.5f, -card.CardsInRunningUttar.Count);
            PlayedCard.transform.position = Vector3.MoveTowards (PlayedCard.transform.position, position, 50 * Time.deltaTime);

            transform.rotation = Quaternion.RotateTowards (transform.rotation, TargetRotation, 2500 * Time.deltaTime);
            // MoveTowards lands exactly on the target, so equality ends the loop; the rotation is
            // then snapped in case turning is unfinished.
            if (PlayedCard.transform.position == position) {
                transform.rotation = Quaternion.Euler (0, 0, -180);

                break;
            }
        }
        // The card leaves the hand only after it arrives, and the remaining cards are then
        // re-fanned.
        card.RemoveCard (PlayedCard, card.totalPlayear - 1);
        SetPositionOfAllCards (card.Playears[card.totalPlayear-1].TotalCards);

        yield return new WaitForSeconds (Random.Range (1f, 1.5f));

        // A round is complete when every player has a card in the run. CheckHighestCard gives an
        // offset from the starting player, wrapped into range: with 4 players, offset 2 from
        // RunningPlayearId 3 gives 5, wrapped to 1, who starts next.
        if (card.CardsInRunningUttar.Count == card.totalPlayear) {
            int winner = card.CheckHighestCard (card.CardsInRunningUttar);
            winner = winner + card.RunningPlayearId;
            if (winner >= card.totalPlayear) {
                winner = winner - card.totalPlayear;
            }
            card.HideAllRunningCards (card.CardsInRunningUttar, winner);
            card.RunningPlayearId = winner;
        } else {
            // Any player count other than 4 uses the Players6 layout.
            if (card.totalPlayear == 4) {
                StartCoroutine (card.HighlightedAnimation (0, card.Players4));
            } else {
                StartCoroutine (card.HighlightedAnimation (0, card.Players6));
            }
            card.HundleTheCardsPlayOfAIPlayear (0);
        }
    }

    /// <summary>
    /// Coroutine for hide the hakam on the user click
    /// </summary>
    /// <returns>The hakam of user.</returns>
    /// <param name="HideCard">Hide card.</param>
    /// <param name="CardIndex">Card index.</param>
    /// <param name="position">Position.</param>
    private IEnumerator HideTheHakamOfUser (GameObject HideCard, int CardIndex, Vector3 position) {

        // Slides the Back card at 50 units per second, then resets its rotation and starts
        // HideCardPositon. That coroutine first waits 0.3 s, so this loop breaks before the second
        // move begins.
        while (true) {
            yield return new WaitForSeconds (.001f);
            HideCard.transform.position = Vector3.MoveTowards (HideCard.transform.position, position, 50 * Time.deltaTime);
            if (HideCard.transform.position == position) {
            
                // Android screens over 7.5 inches diagonal send the card to (5.5, -2); all others
                // send it to (7, -4).
                if (Application.platform == RuntimePlatform.Android && (DeviceDiagonalSizeInInches () > 7.5f)) {
                    StartCoroutine (HideCardPositon (HideCard, new Vector3 (5.5f, -2f, HideCard.transform.position.z)));
                } else {
                    StartCoroutine (HideCardPositon (HideCard, new Vector3 (7f, -4f, HideCard.transform.position.z)));
                }
                HideCard.transform.rotation = Quaternion.Euler (0, 0, 0);
                break;
            }
        }
        // CardIndex is 1-based, so a Back card named "3" makes hand index 2 the Hakam. HideIndex
        // keeps that index for SetHakam. The card leaves the hand and PLayear1Cards, and the hand
        // is re-sorted with CardSort and then re-fanned.
        card.Hakam = card.Playears[card.totalPlayear-1].TotalCards[CardIndex - 1];
        card.HideIndex = CardIndex - 1;
        card.RemoveCard (card.Hakam, card.totalPlayear - 1);
        card.PLayear1Cards.Remove (card.Hakam);
        card.HideBackCard (HideCard);
        card.Playears[card.totalPlayear-1].TotalCards = card.CardSort (card.Playears[card.totalPlayear-1].TotalCards);
        SetPositionOfAllCards (card.Playears[card.totalPlayear-1].TotalCards);
    }

    /// <summary>
    /// Pixel sizes divided by Screen.dpi give inches: 1080x1920 at 480 dpi gives 2.25 by 4, about
    /// 4.59 inches diagonal.
    /// </summary>
    public static float DeviceDiagonalSizeInInches () {
        float width = Screen.width / Screen.dpi;
        float height = Screen.height / Screen.dpi;
        float diagonalInches = Mathf.Sqrt (Mathf.Pow (width, 2) + Mathf.Pow (height, 2));
        return (diagonalInches);
    }

    /// <summary>
    /// After 0.3 s the Back card slides to Position. On arrival its collider is disabled and every
    /// hand card's collider is re-enabled, then card.rotate is set and RotateBackCard starts.
    /// </summary>
    private IEnumerator HideCardPositon (GameObject BackCard, Vector3 Position) {
        yield return new WaitForSeconds (.3f);
        while (true) {
            yield return new WaitForSeconds (.001f);
            BackCard.transform.position = Vector3.MoveTowards (BackCard.transform.position, Position, 50 * Time.deltaTime);
            if (BackCard.transform.position == Position) {

                BackCard.GetComponent<BoxCollider2D> ().enabled = false;
                for (int i = 0; i < card.Playears[card.totalPlayear-1].TotalCards.Count; i++) {

                    card.Playears[card.totalPlayear-1].TotalCards[i].GetComponent<BoxCollider2D> ().enabled = true;
                }
                break;
            }


        }
        card.rotate = true;

        StartCoroutine (card.RotateBackCard (BackCard));

    }

    /// <summary>
    /// Sets the position of all cards.
    /// </summary>
    /// <param name="deak">Deak.</param>
    public void SetPositionOfAllCards (List<GameObject> deak) {
        // Fans the hand around slot 6 of PositionOfCards and disables each Animator so it cannot
        // drive these transforms. With 4 cards, index 2 goes to slot 6 (z -1, 0°), index 1 to slot
        // 5 (z 1, 1.5°), index 3 to slot 7 (z -2, -1.5°) and index 0 to slot 4 (z 2, 3°). An empty
        // list places nothing.
        if ((deak.Count % 2 == 0)) {
            int j = (deak.Count / 2) - 1;
            int k = (deak.Count / 2);
            for (int i = 0; i < (deak.Count / 2); i++) {
                deak[k].GetComponent<Animator> ().enabled = false;
                deak[k].transform.position = new Vector3 (card.PositionOfCards[6 + i].x, card.PositionOfCards[6 + i].y, -(i + 1));
                deak[k].transform.rotation = Quaternion.Euler (0, 0, (-i * 1.5f));

                deak[j].GetComponent<Animator> ().enabled = false;
                deak[j].transform.position = new Vector3 (card.PositionOfCards[(6 - i) - 1].x, card.PositionOfCards[(6 - i) - 1].y, (i + 1));
                deak[j].transform.rotation = Quaternion.Euler (0, 0, ((i + 1) * 1.5f));
                k++;
                j--;

            }
        } else if ((deak.Count % 2 != 0)) {
            // Odd count: the middle card sits unrotated on slot 6 at z 0, and the others spread
            // outward. With 3 cards, index 2 goes to slot 7 (z -2, -1.5°) and index 0 to slot 5 (z
            // 2, 1.5°).
            int j = (deak.Count / 2) - 1;
            int k = (deak.Count / 2) + 1;
            for (int i = 0; i < ((deak.Count / 2) + 1); i++) {
                if (i == 0) {
                    deak[(deak.Count / 2)].GetComponent<Animator> ().enabled = false;
                    deak[(deak.Count / 2)].transform.position = new Vector3 (card.PositionOfCards[6 + i].x, card.PositionOfCards[6 + i].y, 0);
                    deak[deak.Count / 2].transform.rotation = Quaternion.Euler (0, 0, 0);
                } else {
                    deak[k].GetComponent<Animator> ().enabled = false;
                    deak[k].transform.position = new Vector3 (card.PositionOfCards[6 + i].x, card.PositionOfCards[6 + i].y, -(i + 1));
                    deak[k].transform.rotation = Quaternion.Euler (0, 0, (-i * 1.5f));

                    deak[j].GetComponent<Animator> ().enabled = false;
                    deak[j].transform.position = new Vector3 (card.PositionOfCards[6 - i].x, card.PositionOfCards[6 - i].y, (i + 1));
                    deak[j].transform.rotation = Quaternion.Euler (0, 0, (i * 1.5f));
                    k++;
                    j--;

                }
            }
        }
    }

    /// <summary>
    /// Sets the hakam image of user when card checked and the first hakam card come
    /// </summary>
    public void SetHakam () {
        // Shows the Hakam's sprite, tinted teal-green, on Back[0], or on Back[HideIndex] (set by
        // HideTheHakamOfUser) when Check equals totalPlayear-1.
        if (card.Check != card.totalPlayear - 1) {
            card.Back[0].GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);
            card.Back[0].GetComponent<SpriteRenderer> ().sprite = card.Hakam.GetComponent<SpriteRenderer> ().sprite;
        } else {
            card.Back[card.HideIndex].GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);
            card.Back[card.HideIndex].GetComponent<SpriteRenderer> ().sprite = card.Hakam.GetComponent<SpriteRenderer> ().sprite;

        }
    }

    /// <summary>
    /// Hides the back card when user click or AI Player.
    /// </summary>
    public void HideBackCard () {

        // Deactivates Back[0] only.
        card.Back[0].SetActive (false);
    }

    public void SetTheCardIndex () {
        StartCoroutine (DelayForSetIndex ());
    }

    /// <summary>
    ///delay for set index.
    /// </summary>
    /// <returns>The for set index.</returns>
    private IEnumerator DelayForSetIndex () {
        // After 0.05 s, stacks this card at z equal to minus the run's card count, like CardUttar
        // does: with 2 cards in the run it sits at z -2.
        yield return new WaitForSeconds (.05f);
        this.gameObject.GetComponent<Animator> ().enabled = false;
        this.gameObject.transform.position = new Vector3 (this.gameObject.transform.position.x, this.gameObject.transform.position.y, -card.CardsInRunningUttar.Count);
    }
}
