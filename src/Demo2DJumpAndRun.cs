/*
 * When the local client joins a room, only the master client spawns six networked scene boxes, so
 * other joining clients do not add copies.
 */
using ExitGames.Client.Photon;
using UnityEngine;

public class Demo2DJumpAndRun : MonoBehaviour
{
	private void OnJoinedRoom()
	{
		if (!PhotonNetwork.isMasterClient)
		{
			return;
		}
		// Two columns of three boxes, one unit apart, at x = -4.5 and x = 4.5.
		PhotonNetwork.InstantiateSceneObject("Physics Box", new Vector3(-4.5f, 5.5f, 0f), Quaternion.identity, 0, null);
		PhotonNetwork.InstantiateSceneObject("Physics Box", new Vector3(-4.5f, 4.5f, 0f), Quaternion.identity, 0, null);
		PhotonNetwork.InstantiateSceneObject("Physics Box", new Vector3(-4.5f, 3.5f, 0f), Quaternion.identity, 0, null);
		PhotonNetwork.InstantiateSceneObject("Physics Box", new Vector3(4.5f, 5.5f, 0f), Quaternion.identity, 0, null);
		PhotonNetwork.InstantiateSceneObject("Physics Box", new Vector3(4.5f, 4.5f, 0f), Quaternion.identity, 0, null);
		PhotonNetwork.InstantiateSceneObject("Physics Box", new Vector3(4.5f, 3.5f, 0f), Quaternion.identity, 0, null);
	}
}
