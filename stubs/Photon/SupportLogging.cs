// Stand-in for PUN's SupportLogging: logs the client's room events (outside package; PUN can't be had here).
using UnityEngine;

public class SupportLogging : MonoBehaviour
{
    public bool LogTrafficStats;

    void OnJoinedRoom() { Debug.Log("SupportLogger OnJoinedRoom " + PhotonNetwork.room.name + " state: " + PhotonNetwork.connectionStateDetailed); }
    void OnLeftRoom() { Debug.Log("SupportLogger OnLeftRoom"); }
    void OnDisconnectedFromPhoton() { Debug.Log("SupportLogger OnDisconnectedFromPhoton"); }
}
