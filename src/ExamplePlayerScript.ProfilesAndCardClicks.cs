using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System.Collections.Generic;
using System.Collections;
public partial class ExamplePlayerScript : CaptainsMessPlayer
{
	public void ShowPlayer ()
	{

		if (!networkManager.HasGameStarted ()) {

			if (isLocalPlayer) {
				print ( "ShowPlayer.......................................................1" + networkManager.lobbySlots.Length);

				if (isServer) {
					CallRpcSetProfileImg ();
				} else {
					CallCmdSetProfileImg ();
				}
			}
			if (gameObject.name == "ExampleAIPlayer(Clone)") {
				CallCmdSetProfileImg ();
			}

			GameObject.Find ("PlayerTable").transform.GetChild (0).GetChild (6).GetChild (0).gameObject.GetComponent<Text> ().text = "Players : " + networkManager.NumPlayers () + "/" + ExampleGameSession.instance.TotalPlayer;


			nameField.text = PlayerName;
			OnClientReady (IsReady ());
		}
	}

	[Command]
	public void CmdSetProfileImg ()
	{
		CallRpcSetProfileImg ();
	}

	[ClientRpc]
	public void RpcSetProfileImg ()
	{
		print ("12345");

		int maxPlayer = 0;


		for (int i = 0; i < networkManager.lobbySlots.Length; i++) {
			print ("123456");
			ExamplePlayerScript net = networkManager.lobbySlots [i] as ExamplePlayerScript;
			Sprite tempSprite = new Sprite ();

			if (net != null) {
				maxPlayer++;
				if (net.Player_img_string != string.Empty) {

					Texture2D tex = null;
					byte[] fileData;

					fileData = System.Convert.FromBase64String (net.Player_img_string);
					tex = new Texture2D (2, 2);
					tex.LoadImage (fileData);

					print (tex.height);
					print (tex.width);

					if (tex.width > tex.height) {
						tempSprite = Sprite.Create (tex, new Rect (tex.width / 2 - tex.height / 2, 0, tex.height, tex.height), new Vector2 (0.5f, 0.5f));
					} else if (tex.width < tex.height) {
						tempSprite = Sprite.Create (tex, new Rect (0, tex.height / 2 - tex.width / 2, tex.width, tex.width), new Vector2 (0.5f, 0.5f));
					} else {
						tempSprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), new Vector2 (0.5f, 0.5f));
					}
				} else {
					tempSprite = net.img;
				}

				net.Player_Image = tempSprite;
				net.LobbyPlayer.transform.SetParent (GameObject.Find ("Canvas/PlayerTable/PlayerTable_Inner/PlayerListScroll/Viewport/Content").transform, false);
				net.LobbyPlayer.transform.SetSiblingIndex (net.playerIndex);

				net.LobbyPlayer.transform.GetChild (1).GetComponent<Text> ().text = net.PlayerName;

				if (net.gameObject.name == "ExamplePlayer(Clone)") {
					net.OnClientReady (net.IsReady ());
				} else {
					net.LobbyPlayer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().text = "READY";
				}

				net.LobbyPlayer.transform.GetChild (0).GetChild (0).GetComponent<Image> ().sprite = tempSprite;
				net.LobbyPlayer.transform.GetChild (1).GetComponent<Text> ().text = net.PlayerName;

				net.gameObject.transform.GetChild (4).GetChild (0).GetComponent<Image> ().sprite = tempSprite;
				net.gameObject.transform.GetChild (6).GetComponent<Text> ().text = net.PlayerName;

				if (net.isLocalPlayer) {
					net.gameObject.transform.GetChild (4).gameObject.SetActive (false);
					net.gameObject.transform.GetChild (5).gameObject.SetActive (false);
					net.gameObject.transform.GetChild (6).gameObject.SetActive (false);
				}

				net.LobbyPlayer.transform.GetChild (3).gameObject.SetActive (true);

				net.gameObject.transform.GetChild (5).gameObject.SetActive (false);
				net.gameObject.transform.GetChild (7).gameObject.SetActive (false);
			}
		}

		ExamplePlayerScript lastPlayer = null;
		for (int i = 0; i < networkManager.lobbySlots.Length; i++) {
			ExamplePlayerScript net = networkManager.lobbySlots [i] as ExamplePlayerScript;
			if (net == null) {
				continue;
			}

			if (net.playerIndex % 2 == 0) {
				net.LobbyPlayer.transform.GetChild (4).GetComponent<Image> ().sprite = OurPartner;
			} else {
				net.LobbyPlayer.transform.GetChild (4).GetComponent<Image> ().sprite = Enemypartner;
			}

			net.LobbyPlayer.name = net.playerIndex.ToString ();
			net.LobbyPlayer.transform.GetChild (5).tag = net.playerIndex.ToString ();
			lastPlayer = net;
		}


		lastPlayer.LobbyPlayer.transform.GetChild (3).gameObject.SetActive (false);
	}

	public void Update ()
	{
		if (isLocalPlayer) {
			if (Myturn_flag) {
				GameObject.Find ("MyTurn").transform.GetChild (0).gameObject.SetActive (true);
			} else {
				GameObject.Find ("MyTurn").transform.GetChild (0).gameObject.SetActive (false);
			}
		}
		if (Input.GetKeyDown (KeyCode.Mouse0) && isLocalPlayer) {
			MouseDown (Input.mousePosition);
		}
	}

	public void PhoneVibrate ()
	{
		if (isLocalPlayer) {
			if (PlayerPrefs.GetInt ("Vibrate", 1) == 1) {
				#if UNITY_IOS || UNITY_ANDROID
				Handheld.Vibrate ();
				#endif
			}
		}
	}

	public void MouseDown (Vector3 mouseScreenPosition)
	{
		Vector3 mouseWordPosition = Camera.main.ScreenToWorldPoint (mouseScreenPosition);
		RaycastHit2D hit = Physics2D.Raycast (mouseWordPosition, Vector2.zero);
		if (hit) {
			if (touch == 0) {
				if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
					CardShuffleSound ();
				}
				FirstClickOncard_name = hit;
				hit.collider.gameObject.transform.localPosition = new Vector3 (hit.collider.gameObject.transform.localPosition.x, hit.collider.gameObject.transform.localPosition.y + 0.5f, hit.collider.gameObject.transform.localPosition.z);
				touch = 1;

				if (hit.collider.gameObject.tag != "Back") {
					if (ExampleGameSession.instance.HakamPadi) {
						if (ExampleGameSession.instance.Hakam == string.Empty) {
							GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
						} else {
							if (ExampleGameSession.instance.Hakam [0] == hit.collider.name [0]) {
								GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (123, 210, 73, 255);
							} else {
								GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
							}
						}
					} else {
						GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
					}
				}
			} else {
				if (Myturn_flag) {
					//card
					if (hit.collider.name == FirstClickOncard_name.collider.name) {
						GameObject.Find ("MyTurn").transform.GetChild (0).gameObject.SetActive (false);
						NetworkMyturn_flag = false;
						GameObject.Find ("MyTurn").transform.GetChild (0).gameObject.SetActive (false);
						gameObject.transform.GetChild (5).gameObject.SetActive (false);
						if (hit.collider.gameObject.tag != "Back") {

							touch = 0;
						
							hit.collider.gameObject.GetComponent<Animator> ().enabled = false;

							if (isServer) {
								if (ExampleGameSession.instance.CardInRunningUtter.Count == 0 && KapatUttar == ' ') {
									NetworkKapatUttar = hit.collider.name [0];
								}
							}
							if (isServer) {
								if (ExampleGameSession.instance.TimeForHakam == true) {
									CallRpcSet_Hakam (hit.collider.name);
									HakamUttar.Add (ExampleGameSession.instance.CardInRunningUtter [0] [0].ToString ());
								}
								CallCmdSendCard (hit.collider.name, gameObject);
							} else {
								PickCard = hit.collider.name;
								if (ExampleGameSession.instance.TimeForHakam == true) {
									CallCmdSet_Hakam (PickCard);
									CallCmdAddHakamUtter (gameObject);
									HakamUttar.Add (ExampleGameSession.instance.CardInRunningUtter [0] [0].ToString ());
								}
								CallCmdSendCard (PickCard, gameObject);
							}
							setCardColor ();
						
							FirstClickOncard_name = new RaycastHit2D ();
							hit.collider.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
							DisableTheColliders (LocalPlayerDeck);
						} else {
							//for hakam

							touch = 0;
							NetworkMyturn_flag = true;
							if (isServer) {
								string temp_s = hit.collider.name;
								temp_s = temp_s.Replace ("(Clone)", string.Empty);
								HideBackCard (GameObject.Find (hit.collider.name));
								CallRpcSetHideHakam (hit.collider.gameObject, LocalPlayerDeck [int.Parse (temp_s) - 1], new Vector3 (0, 0, hit.collider.gameObject.transform.position.z));
							} else {
								HideHakamPickcard = hit.collider.name;
								string temp_s = HideHakamPickcard;
								temp_s = temp_s.Replace ("(Clone)", string.Empty);
								HideBackCard (GameObject.Find (HideHakamPickcard));
								CallCmdSetHideHakam (HideHakamPickcard, LocalPlayerDeck [int.Parse (temp_s) - 1], new Vector3 (0, 0, hit.collider.gameObject.transform.position.z));
							}
						}
					} else {
						if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
							CardShuffleSound ();
						}
						FirstClickOncard_name.collider.gameObject.transform.localPosition = new Vector3 (FirstClickOncard_name.collider.gameObject.transform.localPosition.x, FirstClickOncard_name.collider.gameObject.transform.localPosition.y - 0.5f, FirstClickOncard_name.collider.gameObject.transform.localPosition.z);
						if (ExampleGameSession.instance.HakamPadi && ExampleGameSession.instance.Hakam [0] == FirstClickOncard_name.collider.name [0] && hit.collider.gameObject.tag != "Back") {
							GameObject.Find (FirstClickOncard_name.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);	
						} else {
							GameObject.Find (FirstClickOncard_name.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
						}
						hit.collider.gameObject.transform.localPosition = new Vector3 (hit.collider.gameObject.transform.localPosition.x, hit.collider.gameObject.transform.localPosition.y + 0.5f, hit.collider.gameObject.transform.localPosition.z);
						if (ExampleGameSession.instance.HakamPadi && ExampleGameSession.instance.Hakam [0] == hit.collider.name [0] && hit.collider.gameObject.tag != "Back") {
							GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (123, 210, 73, 255);
						} else {
							GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
						}
						FirstClickOncard_name = hit;
						touch = 1;
					}
				} else {
					if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
						CardShuffleSound ();
					}
					FirstClickOncard_name.collider.gameObject.transform.localPosition = new Vector3 (FirstClickOncard_name.collider.gameObject.transform.localPosition.x, FirstClickOncard_name.collider.gameObject.transform.localPosition.y - 0.5f, FirstClickOncard_name.collider.gameObject.transform.localPosition.z);
					if (ExampleGameSession.instance.HakamPadi && ExampleGameSession.instance.Hakam [0] == FirstClickOncard_name.collider.name [0] && hit.collider.gameObject.tag != "Back") {
						GameObject.Find (FirstClickOncard_name.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);	
					} else {
						GameObject.Find (FirstClickOncard_name.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
					}

					hit.collider.gameObject.transform.localPosition = new Vector3 (hit.collider.gameObject.transform.localPosition.x, hit.collider.gameObject.transform.localPosition.y + 0.5f, hit.collider.gameObject.transform.localPosition.z);

					if (ExampleGameSession.instance.HakamPadi && ExampleGameSession.instance.Hakam [0] == hit.collider.name [0] && hit.collider.gameObject.tag != "Back") {
						GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (123, 210, 73, 255);
					} else {
						GameObject.Find (hit.collider.name).GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 150, 255);
					}
					FirstClickOncard_name = hit;
					touch = 1;
				}
			}
		}
	}

	[Command]
	public void CmdAddHakamUtter (GameObject Obj)
	{
		Obj.GetComponent<ExamplePlayerScript> ().HakamUttar.Add (ExampleGameSession.instance.CardInRunningUtter [0] [0].ToString ());
	}

	public void setCardColor ()
	{
		if (ExampleGameSession.instance.HakamPadi) {
			for (int i = 0; i < LocalPlayerDeck.Count; i++) {
				GameObject temp = GameObject.Find (LocalPlayerDeck [i]);
				if (temp.name [0] == ExampleGameSession.instance.Hakam [0]) {
					temp.GetComponent<SpriteRenderer> ().color = new Color32 (122, 216, 177, 255);
				} else {
					temp.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
				}
			}
		} else {
			for (int i = 0; i < LocalPlayerDeck.Count; i++) {
				GameObject temp = GameObject.Find (LocalPlayerDeck [i]);
				temp.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
			}
		}
	}

	public void HideBackCard (GameObject card)
	{
		int CardInBackCards_count = BackCards.Count;
		for (int i = 0; i < CardInBackCards_count; i++) {
			GameObject Obj = GameObject.Find (BackCards [i]);
			if (Obj.gameObject.name != card.gameObject.name) {
				Obj.gameObject.transform.position = new Vector3 (0, 10, 10);
				Obj.SetActive (false);
			}
		}
	}

	IEnumerator HideTheHakamOfUser_local (GameObject HideCard, string CardIndex, Vector3 position)
	{
		HideCard.gameObject.GetComponent<BoxCollider2D> ().enabled = false;

		while (true) {
			yield return new WaitForSeconds (0.001f);
			HideCard.transform.position = Vector3.MoveTowards (HideCard.transform.position, position, 50f * Time.deltaTime);
			if (HideCard.transform.position == position) {
		
				if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches () > 7.5f) {
					StartCoroutine (HideCardPositon (HideCard, new Vector3 (5.5f, -2f, HideCard.transform.position.z)));
				} else {
					StartCoroutine (HideCardPositon (HideCard, new Vector3 (7f, -4f, HideCard.transform.position.z)));
				}
				yield break;
			}
		}
	}

	IEnumerator HideCardPositon (GameObject BackCard, Vector3 Position)
	{
		yield return new WaitForSeconds (0.30f);
		while (true) {
			yield return new WaitForSeconds (0.001f);
			BackCard.transform.position = Vector3.MoveTowards (BackCard.transform.position, Position, 50f * Time.deltaTime);
			if (BackCard.transform.position == Position) {
				yield break;
			}
		}
	}

	[Command]
	public void CmdSetHideHakam (string GO, string cardindex, Vector3 pos)
	{
		CallRpcSetHideHakam (GameObject.Find (GO), cardindex, pos);
	}


	[ClientRpc]
	public void RpcSetHideHakam (GameObject GO, string CardIndex, Vector3 position)
	{
		GO.GetComponent<BoxCollider2D> ().enabled = false;

		ExampleGameSession.instance.NetworkHakam = CardIndex;
		for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++) {
			ExamplePlayerScript temp = networkManager.lobbySlots [i] as ExamplePlayerScript;
			temp.HideHakamPickcard = GO.gameObject.name;
			temp.AllowToBackCardRotate = true;
			StartCoroutine (temp.RotateBackCard ());
		}
		if (isLocalPlayer) {
			StartCoroutine (HideTheHakamOfUser_local (GO, CardIndex, position));

			string temp_s = GO.name;
			temp_s = temp_s.Replace ("(Clone)", string.Empty);

			ExamplePlayerScript temp = networkManager.lobbySlots [FirstUtterIndex] as ExamplePlayerScript;
		
			temp.LocalPlayerDeck.RemoveAt (int.Parse (temp_s) - 1);
			List<string> temp1 = CardSort (temp.LocalPlayerDeck);

			temp.LocalPlayerDeck.Clear ();


			for (int i = 0; i < temp1.Count; i++) {
				temp.LocalPlayerDeck.Add (temp1 [i]);
			}
			SetPositionOfAllCards (LocalPlayerDeck);
		} else {
			HideTheHakamOfUser_other (GO);
		}
	}

	public IEnumerator RotateBackCard ()
	{
		yield return new WaitForSeconds (1);
		GameObject.Find (HideHakamPickcard).GetComponent<Animator> ().enabled = false;
		while (AllowToBackCardRotate) {
			yield return new WaitForSeconds (0.01f);
			GameObject.Find (HideHakamPickcard).transform.Rotate (0, 0, -30 * Time.deltaTime);
		}
	}

	public List<string> CardSort (SyncListString deck)
	{
		List<string> temp = new List<string> ();
		for (int i = 0; i < deck.Count; i++) {
			temp.Add (deck [i]);
		}
		temp.Sort ();
		temp.Reverse ();
		return temp;
	}

	public void HideTheHakamOfUser_other (GameObject HideCard)
	{
		switch (gameObject.tag) {
		case "L":
			HideCard.GetComponent<Animator> ().enabled = true;
			HideCard.GetComponent<Animator> ().Play (HideHakamCardAnimation [0]);
			break;
		case "LU":
			HideCard.GetComponent<Animator> ().enabled = true;
			HideCard.GetComponent<Animator> ().Play (HideHakamCardAnimation [1]);
			break;
		case "U":
			HideCard.GetComponent<Animator> ().enabled = true;
			HideCard.GetComponent<Animator> ().Play (HideHakamCardAnimation [2]);
			break;
		case "RU":
			HideCard.GetComponent<Animator> ().enabled = true;
			HideCard.GetComponent<Animator> ().Play (HideHakamCardAnimation [3]);
			break;
		case "R":
			HideCard.GetComponent<Animator> ().enabled = true;
			HideCard.GetComponent<Animator> ().Play (HideHakamCardAnimation [4]);
			break;
		default:
			HideCard.GetComponent<Animator> ().enabled = true;
			HideCard.GetComponent<Animator> ().Play (HideHakamCardAnimation [5]);
			break;
		}
	}
}
