// Stand-in for Photon PUN's PhotonNetwork: an in-process room list for this one client (outside service; PUN can't be had here).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ExitGames.Client.Photon;

public static class PhotonNetwork
{
    static readonly List<RoomInfo> rooms = new List<RoomInfo>();
    static List<(float due, Action a)> pending = new List<(float, Action)>();
    const float RoundTrip = 0.1f; // a server answers one round trip (real seconds) after it is asked
    static PhotonRunner runner;
    static bool inLobby;
    static int masterId, epoch;

    public static bool autoJoinLobby = true;
    public static bool automaticallySyncScene;
    public static ClientState connectionStateDetailed { get; private set; }
    public static PhotonPlayer player { get; private set; } = new PhotonPlayer();
    public static RoomInfo room { get; private set; }
    public static bool inRoom { get { return room != null; } }
    public static bool isMasterClient { get { return inRoom && masterId == player.ID; } }
    public static string playerName { get { return player.name; } set { player.name = value; } }
    static bool connected { get { return connectionStateDetailed == ClientState.ConnectedToMaster || connectionStateDetailed == ClientState.JoinedLobby; } }

    static void ResetStatics()
    {
        rooms.Clear(); pending.Clear(); runner = null; inLobby = false; room = null; masterId = 0;
        autoJoinLobby = true; automaticallySyncScene = false;
        connectionStateDetailed = ClientState.PeerCreated; player = new PhotonPlayer();
    }

    // Stand-in only: puts a room in the server's list as another player would have made it.
    public static void AddRoomForStandIn(string name, Hashtable props, int maxPlayers, int playerCount)
    {
        rooms.Add(new RoomInfo { name = name, customProperties = props ?? new Hashtable(), maxPlayers = maxPlayers, playerCount = playerCount });
        if (inLobby) Later(() => Send("OnReceivedRoomListUpdate"));
    }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        if (connectionStateDetailed != ClientState.PeerCreated && connectionStateDetailed != ClientState.Disconnected)
        {
            Debug.LogWarning("ConnectUsingSettings() failed. Can only connect while in state 'Disconnected'. Current state: " + connectionStateDetailed);
            return false;
        }
        connectionStateDetailed = ClientState.ConnectingToMasterserver;
        Later(() =>
        {
            connectionStateDetailed = ClientState.ConnectedToMaster;
            if (autoJoinLobby) JoinLobby(); else Send("OnConnectedToMaster");
        });
        return true;
    }

    public static bool JoinLobby()
    {
        if (!connected || inRoom) return false;
        Later(() =>
        {
            inLobby = true;
            connectionStateDetailed = ClientState.JoinedLobby;
            Send("OnJoinedLobby");
            Send("OnReceivedRoomListUpdate");
        });
        return true;
    }

    public static RoomInfo[] GetRoomList() { return inLobby ? rooms.Where(r => r.isVisible).ToArray() : new RoomInfo[0]; }

    public static bool JoinRandomRoom(Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers)
    {
        if (!connected || inRoom) return false;
        Later(() =>
        {
            var match = rooms.FirstOrDefault(r => r.isVisible && r.playerCount < r.maxPlayers
                && (expectedMaxPlayers == 0 || r.maxPlayers == expectedMaxPlayers)
                && (expectedCustomRoomProperties == null || expectedCustomRoomProperties.All(p => r.customProperties.TryGetValue(p.Key, out var v) && Equals(v, p.Value))));
            if (match == null) { Send("OnPhotonRandomJoinFailed", new object[] { (short)32760, "No match found" }); return; }
            Enter(match, false);
        });
        return true;
    }

    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        if (!connected || inRoom) return false;
        Later(() =>
        {
            string name = string.IsNullOrEmpty(roomName) ? Guid.NewGuid().ToString() : roomName;
            if (rooms.Any(r => r.name == name)) { Send("OnPhotonCreateRoomFailed", new object[] { (short)32766, "A game with the specified id already exist." }); return; }
            var options = roomOptions ?? new RoomOptions();
            var created = new RoomInfo { name = name, maxPlayers = options.maxPlayers, isVisible = options.isVisible };
            if (options.customRoomProperties != null) foreach (var p in options.customRoomProperties) created.customProperties[p.Key] = p.Value;
            rooms.Add(created);
            Enter(created, true);
        });
        return true;
    }

    static void Enter(RoomInfo r, bool creator)
    {
        r.playerCount++;
        player.ID = r.playerCount;
        masterId = creator ? player.ID : 1;
        room = r;
        inLobby = false;
        connectionStateDetailed = ClientState.Joined;
        if (creator) Send("OnCreatedRoom");
        Send("OnJoinedRoom");
    }

    // As PUN's, asynchronous: the state is Disconnecting (a Connect is refused) until the server's answer.
    public static void Disconnect()
    {
        if (connectionStateDetailed == ClientState.Disconnecting) return;
        pending.Clear();
        epoch++;
        if (connectionStateDetailed == ClientState.PeerCreated || connectionStateDetailed == ClientState.Disconnected) return;
        bool wasInRoom = inRoom;
        if (wasInRoom && --room.playerCount <= 0) rooms.Remove(room);
        room = null; inLobby = false; player.ID = -1;
        connectionStateDetailed = ClientState.Disconnecting;
        Later(() =>
        {
            connectionStateDetailed = ClientState.Disconnected;
            if (wasInRoom) Send("OnLeftRoom");
            Send("OnDisconnectedFromPhoton");
        });
    }

    public static void LoadLevel(int levelNumber) { UnityEngine.SceneManagement.SceneManager.LoadScene(levelNumber); }

    public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, int group, object[] data)
    {
        if (!isMasterClient) { Debug.LogError("Failed to InstantiateSceneObject prefab: " + prefabName + ". Client should be in a room and be the Master Client."); return null; }
        var go = new GameObject(prefabName + "(Clone)");
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.AddComponent<PhotonView>().ownerId = 0;
        return go;
    }

    static void Later(Action a)
    {
        if (runner == null)
        {
            var go = new GameObject("PhotonMono");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<PhotonRunner>();
        }
        pending.Add((Time.realtimeSinceStartup + RoundTrip, a));
    }

    internal static void RunPending()
    {
        var now = pending.Where(p => p.due <= Time.realtimeSinceStartup).ToList();
        pending.RemoveAll(p => p.due <= Time.realtimeSinceStartup);
        int e = epoch;
        foreach (var p in now) { if (epoch != e) break; p.a(); }
    }

    static void Send(string method, params object[] args)
    {
        foreach (var mb in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>())
        {
            if (mb == null) continue;
            var m = Engine.FindMethod(mb.GetType(), method, null);
            if (m == null) continue;
            // PUN hands a callback's values over as one object[] (e.g. codeAndMsg).
            Engine.CallMethod(mb, m, args);
        }
    }
}

class PhotonRunner : UnityEngine.MonoBehaviour
{
    void Update() { PhotonNetwork.RunPending(); }
}
