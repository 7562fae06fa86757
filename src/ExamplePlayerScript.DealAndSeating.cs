using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Networking;
using System.Collections;
using LitJson;
using System;
using UnityEngine.EventSystems;

#if UNITY_PURCHASING
using UnityEngine.Purchasing;
#endif

public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    public void PlayHighestCardAnimation(string[] AnimationName)
    {

		int index = playerIndex;
		bool FlagForCatchError = false;
		for(int i = 0; i < AnimationName.Length; i++)
		{
			try
			{
				GameObject.Find(DecideHighest[index]).GetComponent<Animator>().enabled = true;
				GameObject.Find(DecideHighest[index]).GetComponent<Animator>().Play(AnimationName[i]);
				index++;
				if(index > AnimationName.Length - 1)
				{
					index = index - AnimationName.Length;
				}
			}
			catch(Exception e)
			{
				print(e.Message);
				FlagForCatchError = true;
				break;
			}
		}
		if(FlagForCatchError && AnimationName.Length == 4)
		{
			if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				PlayHighestCardAnimation(HighestAnimationName6_Mitab);
			}
			else
			{
				PlayHighestCardAnimation(HighestAnimationName6_Normal);
			}
			return;
		}
		if(AnimationName.Length == 4)
		{
			if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				StartCoroutine(WaitForHighLightedCard(HighestAnimationDissableName4_Mitab));
			}
			else
			{
				StartCoroutine(WaitForHighLightedCard(HighestAnimationDissableName4_Normal));
			}
		}
		else
		{
			if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				StartCoroutine(WaitForHighLightedCard(HighestAnimationDissableName6_Mitab));
			}
			else
			{
				StartCoroutine(WaitForHighLightedCard(HighestAnimationDissableName6_Normal));
			}
		}
    }

	public IEnumerator WaitForHighLightedCard(string[] Dissable)
	{
		yield return new WaitForSeconds(2);
		int index = playerIndex;
		for(int i = 0; i < Dissable.Length; i++)
		{
			GameObject.Find(DecideHighest[index]).GetComponent<Animator>().enabled = true;
			GameObject.Find(DecideHighest[index]).GetComponent<Animator>().Play(Dissable[i]);
			index++;
			if(index > Dissable.Length - 1)
			{
				index = index - Dissable.Length;
			}
		}
		yield return new WaitForSeconds(0.25f);
		for(int i = 0; i < DecideHighest.Count; i++)
		{
			GameObject.Find(DecideHighest[i]).GetComponent<Animator>().enabled = false;
			GameObject.Find(DecideHighest[i]).transform.position = new Vector3(0,10,0);
		}
		if(Dissable.Length == 4)
		{
			if(ExampleGameSession.instance.Gamemode == 0 && RunningPlayearId == playerIndex)
			{
				StartCoroutine(StartBackCardshuflingCardsInNetwork(RunningPlayearId, BackCards,false));
			}
			else
			{
				StartCoroutine(StartshuflingCardsInNetwork(RunningPlayearId, LocalPlayerDeck,false));
			}
		}
		else
		{
			if(ExampleGameSession.instance.Gamemode == 0 && RunningPlayearId == playerIndex)
			{
				StartCoroutine(StartBackCardshuflingCardsInNetwork(RunningPlayearId, BackCards,true));
			}
			else
			{
				StartCoroutine(StartshuflingCardsInNetwork(RunningPlayearId, LocalPlayerDeck,true));
			}
		}
    }

    [ClientRpc]
    public void RpcOnplayAgain()
    {
		Fali.Clear();
		Kali.Clear();
		Chatti.Clear();
		Lali.Clear();
		NetworkKapatUttar = ' ';
		HakamUttar.Clear();
		NetworkKapat = true;
		MindiCoat = false;

		BackCards.Clear();
		LocalPlayerDeck.Clear();
		DecideHighest.Clear();


		gameObject.transform.GetChild(5).gameObject.SetActive(false);

		AllowToBackCardRotate = false;
		ExampleGameSession.instance.NetworkFirstUtterFlag = false;
		if(isLocalPlayer)
		{
			CallCmdSetPLayerCoin(PlayerPrefs.GetInt("Coins",5000));
			GameObject.Find("MindiCoat").GetComponent<Animator>().enabled = false;
			GameObject.Find("MindiCoat").GetComponent<RectTransform>().localScale = new Vector3(0,0,0);

			GameObject.Find("HakamPopup").GetComponent<Animator>().enabled = false;
			GameObject.Find("HakamPopup").GetComponent<RectTransform>().localScale = Vector2.zero;
			GameObject.Find("HakamPopup").GetComponent<RectTransform>().position = Vector2.zero;

			Middle_backCard.gameObject.SetActive(true);
			backCard.SetActive(true);

			backCard.GetComponent<Animator>().enabled = false;
			backCard.transform.position = Vector3.zero;
			GameObject.Find("ResultTextImage").gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("ResultTextImage").gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(0,70,0);


			HideHakamPickcard = string.Empty;

			team[0].FirstChatti = true;
			team[0].FirstFali = true;
			team[0].FirstKali = true;
			team[0].FirstLali = true;

			team[0].LaliMindi = 0;
			team[0].KaliMindi = 0;
			team[0].FaliMindi = 0;
			team[0].ChattiMindi = 0;
			team[0].TotalHand = 0;
			team[0].TotalMindi = 0;

			team[1].FirstChatti = true;
			team[1].FirstFali = true;
			team[1].FirstKali = true;
			team[1].FirstLali = true;

			team[1].LaliMindi = 0;
			team[1].KaliMindi = 0;
			team[1].FaliMindi = 0;
			team[1].ChattiMindi = 0;
			team[1].TotalHand = 0;
			team[1].TotalMindi = 0;

			EnmySocketCount = 0;
			OurSocketCount = 0;
			NetworkMyturn_flag = false;
			MyTeamWin = false;

			PlayerSocket.GetComponent<Animator>().enabled = false;
			PlayerSocket.GetComponent<RectTransform>().pivot = new Vector2(0,0);
			PlayerSocket.GetComponent<RectTransform>().anchorMax = Vector2.zero;
			PlayerSocket.GetComponent<RectTransform>().anchorMin = Vector2.zero;
			if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				SetTheMiTabDesign();
			}
			else
			{
				PlayerSocket.GetComponent<RectTransform>().anchoredPosition = new Vector2(10,10);
			}
			
			PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(40,60);

			PlayerSocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";

			PlayerSocket.transform.GetChild(0).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(1).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(2).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(3).GetComponent<Animator>().enabled = false;

			PlayerSocket.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
			PlayerSocket.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
			PlayerSocket.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
			PlayerSocket.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);


			EnymySocket.GetComponent<Animator>().enabled = false;
			EnymySocket.GetComponent<RectTransform>().pivot = new Vector2(1,1);
			EnymySocket.GetComponent<RectTransform>().anchorMax = new Vector2(1,1);
			EnymySocket.GetComponent<RectTransform>().anchorMin = new Vector2(1,1);
			EnymySocket.GetComponent<RectTransform>().anchoredPosition = new Vector2(-10,-10);
			EnymySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(40,60);

			EnymySocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnymySocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnymySocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnymySocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnymySocket.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";

			EnymySocket.transform.GetChild(0).GetComponent<Animator>().enabled = false;
			EnymySocket.transform.GetChild(1).GetComponent<Animator>().enabled = false;
			EnymySocket.transform.GetChild(2).GetComponent<Animator>().enabled = false;
			EnymySocket.transform.GetChild(3).GetComponent<Animator>().enabled = false;

			EnymySocket.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
			EnymySocket.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
			EnymySocket.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
			EnymySocket.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);

			GameObject.Find("ShowResultPannel").transform.GetChild(0).gameObject.SetActive(false);


			StartCoroutine(CallLateFunction_PLayAgain(ExampleGameSession.instance.TotalPlayer));
		}
    }
	public void SetTheMiTabDesign()
	{
		PlayerSocket.GetComponent<RectTransform>().anchoredPosition = new Vector3(10,120,0);
	}

	public IEnumerator Play_Again_Suffle(int totalPlayer)
	{

		yield return new WaitForSeconds(3);
		if(totalPlayer == 4)
		{
			if(ExampleGameSession.instance.Gamemode == 0 && RunningPlayearId == playerIndex)
			{
				StartCoroutine(StartBackCardshuflingCardsInNetwork(RunningPlayearId, BackCards,false));
			}
			else
			{
				StartCoroutine(StartshuflingCardsInNetwork(RunningPlayearId, LocalPlayerDeck,false));
			}
		}
		else
		{
			if(ExampleGameSession.instance.Gamemode == 0 && RunningPlayearId == playerIndex)
			{
				StartCoroutine(StartBackCardshuflingCardsInNetwork(RunningPlayearId, BackCards,true));
			}
			else
			{
				StartCoroutine(StartshuflingCardsInNetwork(RunningPlayearId, LocalPlayerDeck,true));
			}
		}
	}

	IEnumerator StartshuflingCardsInNetwork(int highest,SyncListString Gm,bool sixPlayers)
	{
		yield return new WaitForSeconds(0.3f);
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[i]).transform.position = new Vector3(0,10,0);
		}
		var index = highest;
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[highest]).transform.position = new Vector3(1000,1000,100);
			highest ++;
			if(highest > Gm.Count - 1)
				highest = 0;
		}
		yield return new WaitForSeconds(0.3f);
		highest = index;
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[highest]).transform.position = Vector3.zero;
			highest ++;
			if(highest > Gm.Count - 1)
				highest = 0;
		}
		yield return new WaitForSeconds(0.5f);
		if(sixPlayers)
		{
			gameObject.transform.localScale = new Vector3(1,1,1);
			SetPositionsOfLocalPlayer(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f ? PLayerPosition6_Mitab : PLayerPosition6, AnchorMIn6, AnchorMax6);
		}
		else
		{
			gameObject.transform.localScale = new Vector3(1,1,1);
			if(ExampleGameSession.instance.TotalPlayer == 4)
			{
				SetPositionsOfLocalPlayer(PLayerPosition4, AnchorMIn4, AnchorMax4);
			}
			else if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				SetPositionsOfLocalPlayer(PLayerPosition6_Mitab, AnchorMIn6, AnchorMax6);
			}
			else
			{
				SetPositionsOfLocalPlayer(PLayerPosition6, AnchorMIn6, AnchorMax6);
			}
		}
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[highest]).transform.position = new Vector3(0,10,0);
			highest ++;
			if(highest > Gm.Count - 1)
				highest = 0;
		}
		StartCoroutine(RollingOfCardFromStartingStage1(highest, sixPlayers, Gm));
	}
	IEnumerator StartBackCardshuflingCardsInNetwork(int highest, SyncListString Gm,bool sixPlayers)
	{
		yield return new WaitForSeconds(0.3f);
		Middle_backCard.transform.position = new Vector3(0,10,0);
		var index = highest;
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[highest]).transform.position = new Vector3(1000,1000,100);
			highest ++;
			if(highest > Gm.Count - 1)
				highest = 0;
		}
		yield return new WaitForSeconds(0.3f);
		highest = index;
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[highest]).transform.position =  new Vector3(0, 0, highest * 0.01f);
			highest ++;
			if(highest > Gm.Count - 1)
				highest = 0;
		}
		Middle_backCard.transform.position = Vector3.zero;
		yield return new WaitForSeconds(0.5f);
		if(sixPlayers)
		{
			gameObject.transform.localScale = new Vector3(1,1,1);
			SetPositionsOfLocalPlayer(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f ? PLayerPosition6_Mitab : PLayerPosition6, AnchorMIn6, AnchorMax6);
		}
		else
		{
			gameObject.transform.localScale = new Vector3(1,1,1);
			if(ExampleGameSession.instance.TotalPlayer == 4)
			{
				SetPositionsOfLocalPlayer(PLayerPosition4, AnchorMIn4, AnchorMax4);
			}
			else if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				SetPositionsOfLocalPlayer(PLayerPosition6_Mitab, AnchorMIn6, AnchorMax6);
			}
			else
			{
				SetPositionsOfLocalPlayer(PLayerPosition6, AnchorMIn6, AnchorMax6);
			}
		}
		for (var i = 0; i < Gm.Count; i++)	
		{
			GameObject.Find(Gm[highest]).transform.position = new Vector3(0,10,0);
			highest ++;
			if(highest > Gm.Count - 1)
				highest = 0;
		}
		StartCoroutine(RollingOfCardFromStartingStage2(highest, sixPlayers, Gm));
	}

	public IEnumerator EnableTheColliders(SyncListString deck)
	{
		yield return new WaitForSeconds(0.2f);
		for (int i = 0; i < deck.Count; i++)
		{
			GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	public void DisableTheColliders(SyncListString deck)
	{
		for (int i = 0; i < deck.Count; i++)
		{
			GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = false;
		}
	}

    public void SetPositionsOfLocalPlayer(Vector3[] Position, Vector2[] MinAnchore, Vector2[] MaxAnchore)
    {


		if (isLocalPlayer) 
		{
			gameObject.transform.SetParent(GameObject.Find("Canvas").transform);
			gameObject.transform.localScale = new Vector3(1,1,1);

			gameObject.GetComponent<RectTransform>().anchoredPosition = Position[0];
			gameObject.GetComponent<RectTransform>().anchorMin = MinAnchore[0];
			gameObject.GetComponent<RectTransform>().anchorMax = MaxAnchore[0];
		}
		int count = playerIndex + 1;
		if(count > Position.Length -1)
		{
			count = count - Position.Length;
		}
		for (int i = 1; i < Position.Length; i++) 
		{
				if(networkManager.lobbySlots[count] != null && !networkManager.lobbySlots[count].isLocalPlayer)
				{
					networkManager.lobbySlots[count].gameObject.transform.SetParent(GameObject.Find("Canvas").transform);
					
					if(ExampleGameSession.instance.gameState == GameState.GameOver)
					{
						var winningScreen = GameObject.Find("WinningScreen(Clone)").gameObject;
						networkManager.lobbySlots[count].gameObject.transform.SetSiblingIndex(winningScreen.transform.GetSiblingIndex() - 1);
					}
				
					networkManager.lobbySlots[count].gameObject.transform.localScale = new Vector3(1,1,1);
					networkManager.lobbySlots[count].gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(Position[i].x,Position[i].y,0);
					networkManager.lobbySlots[count].gameObject.GetComponent<RectTransform>().anchorMin = MinAnchore[i];
					networkManager.lobbySlots[count].gameObject.GetComponent<RectTransform>().anchorMax = MaxAnchore[i];

					if(Position.Length == 4)
					{
						networkManager.lobbySlots[count].gameObject.tag = posCharacter_4[i-1];
						if(i % 2 == 0)
						{
							networkManager.lobbySlots[count].gameObject.transform.GetChild(0).gameObject.SetActive(true);
							networkManager.lobbySlots[count].gameObject.transform.GetChild(2).gameObject.SetActive(true);
						}
						else
						{
							networkManager.lobbySlots[count].gameObject.transform.GetChild(1).gameObject.SetActive(true);
							networkManager.lobbySlots[count].gameObject.transform.GetChild(3).gameObject.SetActive(true);
						}
					}
					else
					{
						networkManager.lobbySlots[count].gameObject.tag = posCharacter_6[i-1];
						if(i % 2 == 0)
						{
							networkManager.lobbySlots[count].gameObject.transform.GetChild(0).gameObject.SetActive(true);
							networkManager.lobbySlots[count].gameObject.transform.GetChild(2).gameObject.SetActive(true);
						}
						else
						{
							networkManager.lobbySlots[count].gameObject.transform.GetChild(1).gameObject.SetActive(true);
							networkManager.lobbySlots[count].gameObject.transform.GetChild(3).gameObject.SetActive(true);
						}
					}
				}
			count ++;
			if(count > Position.Length - 1)
			{
				count = count - Position.Length;
			}
		}
    }
			
	public void ClickOnReady()
	{	
		print("ClickOnReady.........................................................");
		WIFIMUltiplayerHandle.instance.BtnSound();

		if (ExampleGameSession.instance.gameState == GameState.Lobby || ExampleGameSession.instance.gameState == GameState.Countdown)
		{	
			print("ClickOnReady.........................................................1");
			if(isServer)
			{
				if(ExampleGameSession.instance.StartSelection)
				{
					print("First Select Patner..........");
					WIFIMUltiplayerHandle.instance.BackBtnEvent = "SelectPatnerPanel";
					WIFIMUltiplayerHandle.instance.DisablePatnerSelectAlertPanelBtn.gameObject.SetActive(true);
					WIFIMUltiplayerHandle.instance.PatnerSelectPanel.gameObject.GetComponent<Animator>().enabled = true;
					WIFIMUltiplayerHandle.instance.PatnerSelectPanel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable",-1,0);
					return;
				}
				else if(IsReady())
				{
					ReadyBtn.gameObject.GetComponent<Image>().sprite = ReadySprite_Server[0];
					SendNotReadyToBeginMessage();
				}
				else
				{
					ReadyBtn.gameObject.GetComponent<Image>().sprite = ReadySprite_Server[1];
					SendReadyToBeginMessage();
				}
			}
			else
			{
				print("ClickOnReady.........................................................2");
				if(IsReady())
				{
					print("ClickOnReady.........................................................3");
					ReadyBtn.gameObject.GetComponent<Image>().sprite = ReadySprite[0];
					SendNotReadyToBeginMessage();
				}
				else 
				{
					print("ClickOnReady.........................................................4");
					ReadyBtn.gameObject.GetComponent<Image>().sprite = ReadySprite[1];
					SendReadyToBeginMessage();
				}
			}
		}
        
	}
    [ClientRpc]
    public void RpcSetPostionEnterAIplayer()
    {
		if(isLocalPlayer)
        {
			if(ExampleGameSession.instance.TotalPlayer == 4)
			{
				SetPositionsOfLocalPlayer(PLayerPosition4, AnchorMIn4, AnchorMax4);
			}
			else if(Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
			{
				SetPositionsOfLocalPlayer(PLayerPosition6_Mitab, AnchorMIn6, AnchorMax6);
			}
			else
			{
				SetPositionsOfLocalPlayer(PLayerPosition6, AnchorMIn6, AnchorMax6);
			}
		}
		else if(gameObject.name == "ExampleAIPlayer(Clone)")
		{
			Texture2D tempImage = null;
			byte[] imageBytess = Convert.FromBase64String(Player_img_string);
			tempImage = new Texture2D(2, 2);
			tempImage.LoadImage(imageBytess);
			gameObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = Sprite.Create(tempImage, new Rect(0, 0, tempImage.width, tempImage.height), new Vector2(0.5f, 0.5f));
			Player_Image = gameObject.transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite;

			gameObject.transform.GetChild(6).GetComponent<Text>().text = PlayerName;
		}
    }
	public IEnumerator HundleTheCardsPlayOfAIPlayearOnHideMode(int Player_Id)
	{
		print("HundleTheCardsPlayOfAIPlayear......................................................."+"44444444444444444..."+playerIndex+"...localplayer..."+PlayerName);
		yield return new WaitForSeconds(1);
		ExamplePlayerScript EPS = ((ExamplePlayerScript)networkManager.lobbySlots[Player_Id]);
		int HideCardIndex = UnityEngine.Random.Range(0,13);
		EPS.HideHakamPickcard = BackCards[HideCardIndex];
		string LocalCardNo = EPS.HideHakamPickcard;
        LocalCardNo = LocalCardNo.Replace("(Clone)", string.Empty);
		CallCmdSetHideHakam(EPS.HideHakamPickcard,EPS.LocalPlayerDeck[int.Parse(LocalCardNo) - 1],new Vector3(0, 0, GameObject.Find(BackCards[0]).transform.position.z));
		yield return new WaitForSeconds(0.5f);
		EPS.LocalPlayerDeck.Remove(ExampleGameSession.instance.Hakam);
		if(ExampleGameSession.instance.Hakam[0] == 'c')
		{
			EPS.Chatti.Remove(ExampleGameSession.instance.Hakam);
		}
		else if(ExampleGameSession.instance.Hakam[0] == 'f')
		{
			EPS.Fali.Remove(ExampleGameSession.instance.Hakam);
		}
		else if(ExampleGameSession.instance.Hakam[0] == 'k')
		{
			EPS.Kali.Remove(ExampleGameSession.instance.Hakam);
		}
		else
		{
			EPS.Lali.Remove(ExampleGameSession.instance.Hakam);
		}
		StartCoroutine(EPS.HundleTheCardsPlayOfAIPlayear(Player_Id));
	}


	public GameObject PickFirstCardOfFirstUttarOfAIPlayer(ExamplePlayerScript EPS)
	{
		return CheckTheMinimumCard(EPS);
	}
}
