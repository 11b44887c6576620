/*
 * Runs Photon matchmaking for two-player races. Each mode method sets gameType, level and flags,
 * disconnects and reconnects. OnConnectedToMaster joins the lobby, and OnJoinedLobby calls qtJoin
 * for every mode except "vs". A failed random join sets creat and retries by creating a room.
 * Joining any room stops the status coroutine and loads scene 2. The "vs" path waits for
 * vsJoinOrCreate and uses a title and password copied from UI text fields.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using ExitGames.Client.Photon;

public class networkManager : Photon.MonoBehaviour
{
	public class RoomProperty
	{
		/// <summary>
		/// These keys match the string literals that qtJoin and vsJoin write.
		/// </summary>
		public const string MapIndex = "MI";
		public const string Mode = "MO";
		public const string Level = "LV";
		public const string Password = "PA";
		public const string odaadi = "VS";
	}


	public Text connectionText;

	/// <summary>
	/// The tournament level methods set this to 1, 2 or 3, and random joins only match rooms whose
	/// "LV" has the same value.
	/// </summary>
	public int playerLevel;
	public Text roomName;
	public string roomName2;
	public Text password;
	public Text password22;

	public string password2;

	public Transform roomList;
	public int sceneName;


	public string gameType;

	/// <summary>
	/// While this is true, a disconnect leads to a reconnect and qtJoin may join. geriMainMenu
	/// clears it so that leaving stays disconnected.
	/// </summary>
	public bool joinlobby;

	/// <summary>
	/// When false, the code tries a random join that matches the room properties.
	/// OnPhotonRandomJoinFailed sets it to true so the retry creates a room.
	/// </summary>
	public bool creat;
	bool quickkRace;
	int say;

    private void Start()
    {
		// The stored mode and tournament level start at 0 on each load. OnJoinedLobby and the
		// tournament methods overwrite them later.
		PlayerPrefs.SetInt ("Oyun_modu", 0);
        PhotonNetwork.autoJoinLobby = true;
		PlayerPrefs.SetInt ("tournemen", 0);
        // Without a saved "OyuncuAdi" this is an empty string.
        PhotonNetwork.playerName = PlayerPrefs.GetString("OyuncuAdi");
    }

	//Quick Race 대전모드
	public void quickRace ()
	{
		// The old session is dropped first. The flags below are set before the disconnect callback
		// reads joinlobby.
		PhotonNetwork.Disconnect ();
        gameType = "quickRace";
        joinlobby = true;
        creat = false;
        PhotonNetwork.automaticallySyncScene = true;
		PhotonNetwork.ConnectUsingSettings ("1.0");
		// It is started by name so that StopCoroutine in OnJoinedRoom can stop it by the same
		// name.
		StartCoroutine ("UpdateConnectionString");
	}


	
	void OnConnectedToMaster()
	{
		PhotonNetwork.JoinLobby();

	}

	// A mode chosen while connected: its connect was refused while the disconnect went on, so connect now.
	void OnDisconnectedFromPhoton()
	{
		if(joinlobby)PhotonNetwork.ConnectUsingSettings ("1.0");
	}

	IEnumerator UpdateConnectionString()
	{
		do{
			connectionText.text = PhotonNetwork.connectionStateDetailed.ToString (); //Shows the Photoncloud connection status				
			yield return null;
		}while(true);
	}

	/// <summary>
	/// The lobby is joined explicitly in OnConnectedToMaster, and this callback picks the
	/// matchmaking path.
	/// </summary>
	void OnJoinedLobby()
	{
		// These fixed values overwrite the Oyun_modu 0 that Start wrote, before any room is
		// joined.
		PlayerPrefs.SetInt("Oyun_modu",5);
		PlayerPrefs.SetInt("Yogunluk",0);
		PlayerPrefs.SetInt("Yol_tur",1);

		// For "vs" nothing happens here, because vsJoinOrCreate joins or creates the room later.
		if(gameType == "vs")
		{
		}
		else
		{
			qtJoin();
		}
		

	}




	// 오브젝트 생성  또는 조인
	public void qtJoin ()
	{
		if(joinlobby)
		{
			RoomOptions roomOptions = new RoomOptions();
			roomOptions.maxPlayers = 2;
		    roomOptions.isVisible = true;
			roomOptions.customRoomProperties = new ExitGames.Client.Photon.Hashtable();
			roomOptions.customRoomProperties.Add("MO", gameType);  //대전모드 넣기
			roomOptions.customRoomProperties.Add("LV", playerLevel);  //맵레벨 넣기
			// Only MO and LV are shown to the lobby, so JoinRandomRoom can filter on them.
			roomOptions.customRoomPropertiesForLobby = new string[] { "MO", "LV" };
		
			// Only open rooms with matching MO and LV and two max players qualify, so a level-2
			// tournament player only meets level-2 tournament rooms.
			if(!creat)PhotonNetwork.JoinRandomRoom(roomOptions.customRoomProperties, 2);
			else{
				if(creat)PhotonNetwork.CreateRoom(roomName2, roomOptions , TypedLobby.Default);
				}
		}
	}

	// 친구들과 대전
	public void vsJoin ()
	{
			RoomOptions roomOptions = new RoomOptions();
			roomOptions.maxPlayers = 2;
			roomOptions.isVisible = true;
			roomOptions.customRoomProperties = new ExitGames.Client.Photon.Hashtable();
			roomOptions.customRoomProperties.Add("MO", gameType);  //대전모드 넣기
			// With the title and password among the expected properties, a random join only finds
			// a room with the same title and the same password.
			roomOptions.customRoomProperties.Add("PA", password2); //패스워드 넣
			roomOptions.customRoomProperties.Add("VS", roomName2); //방제목 넣기
			roomOptions.customRoomPropertiesForLobby = new string[] { "PA", "MO" , "VS"};

			if(!creat)PhotonNetwork.JoinRandomRoom(roomOptions.customRoomProperties, 2);
			else{
				if(creat)PhotonNetwork.CreateRoom(roomName2, roomOptions , TypedLobby.Default  );
			}
	

	}



	public void OnPhotonRandomJoinFailed () 
	{
			
		// Setting creat makes the retry create a room with the same properties, and the next
		// matching searcher can then join it.
		if (gameType == "vs")
		{
			creat = true;
			vsJoin ();
		}
		else
		{
			creat = true; 
			qtJoin ();
		}



	}



	public void OnJoinedRoom()
	{
		
		StopCoroutine ("UpdateConnectionString"); 
		PhotonNetwork.automaticallySyncScene = true;
		// This loads build index 2. Because automaticallySyncScene is set, the other players in
		// the room follow the master client's scene.
		PhotonNetwork.LoadLevel (2);

	}





	public void tournement ()
	{
		// It only sets the mode and starts no connection.
		gameType = "tournement";
	}


	//토너먼트 1 매치
	public void tournementlevel1 ()
	{
		// This uses the same connect sequence as quickRace with LV 1, so random joins only find
		// level-1 tournament rooms.
		PlayerPrefs.SetInt("tournemen" ,1);
		PhotonNetwork.Disconnect ();
		gameType = "tournement";
		playerLevel = 1;
		joinlobby = true;
		creat = false;

        PhotonNetwork.automaticallySyncScene = true;
		PhotonNetwork.ConnectUsingSettings("1.0"); //Connect to the Photoncloud with version 1
		StartCoroutine("UpdateConnectionString");
	}
	
	public void tournementlevel2 ()
	{
		PlayerPrefs.SetInt("tournemen" ,2);
		PhotonNetwork.Disconnect ();
		gameType = "tournement";
		playerLevel = 2;
		joinlobby = true;
		creat = false;

        PhotonNetwork.automaticallySyncScene = true;
		PhotonNetwork.ConnectUsingSettings("1.0"); //Connect to the Photoncloud with version 1
		StartCoroutine("UpdateConnectionString");
	}
	
	public void tournementlevel3 ()
	{
		PhotonNetwork.Disconnect ();
		PlayerPrefs.SetInt("tournemen" ,3);
		gameType = "tournement";
		playerLevel = 3;
		joinlobby = true;
		creat = false;

        PhotonNetwork.automaticallySyncScene = true;
		PhotonNetwork.ConnectUsingSettings("1.0"); //Connect to the Photoncloud with version 1
		StartCoroutine("UpdateConnectionString");
	}

	public void vs ()
	{
		// Unlike the other modes, creat is left unchanged here, and vsJoinOrCreate resets it
		// before joining.
		PhotonNetwork.Disconnect ();
        gameType = "vs";
        joinlobby = true;

        PhotonNetwork.automaticallySyncScene = true;
        PhotonNetwork.ConnectUsingSettings("1.0"); //Connect to the Photoncloud with version 1
		StartCoroutine("UpdateConnectionString");
	}
	
	// 조인 .... 
	public void vsJoinOrCreate ()
	{
		// The join always starts as a random join, and a failure switches it to room creation.
		creat = false;
		vsJoin ();
		say = 0;
		

	}

	void OnReceivedRoomListUpdate()
	{
		RoomInfo[] rooms  = PhotonNetwork.GetRoomList();

		foreach(RoomInfo room in rooms ) 
		{
			Debug.Log ("333sikik sie");
			// This matches any custom property whose value is "vs", whatever its key.
			if(room.customProperties.ContainsValue("vs") ) 
			{
				Debug.Log ("333sikik emre");
			}
		}
	}

	public void geriMainMenu ()
	{
		// joinlobby is cleared first so that OnDisconnectedFromPhoton does not reconnect.
		joinlobby = false;
		PhotonNetwork.Disconnect ();
	}




	public void odaadi ()
	{
		// vsJoin uses roomName2 as both the room name and the VS property.
		roomName2 = roomName.text;
	}

	public void sifre ()
	{
		password2 = password.text;
		
		
	}
	
	public void sifre2 ()
	{
		// Both password fields write to password2, so the field used last wins.
		password2 = password22.text;
		
	}

	public void ArkadasinlaOynaPanel()
	{

	}

	public void sifreDegis()
	{
        
	}

}
