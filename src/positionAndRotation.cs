using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class positionAndRotation :Photon.MonoBehaviour {
	/// <summary>
	/// Pose the owner records in FixedUpdate and streams out; on remote copies it is the received
	/// target that FixedUpdate interpolates toward.
	/// </summary>
	Vector3 eskipos;
	Quaternion eskirot;
	public bool basla;
	/// <summary>
	/// -1 means not yet set. On the owner, Start maps the clone name to 0..6 and LateUpdate reads
	/// Renk from PlayerPrefs; remote copies get both from the stream.
	/// </summary>
	public int Araba = -1 , Renk = -1;
	public bool kazandim;
	string player_isim;

	public Material[] Scirocco_garaj_beyaz ,m3_garaj_beyaz , m4_garaj_beyaz, amg_garaj_beyaz, skyline_garaj_beyaz, revolt_garaj_beyaz, range_garaj_beyaz;
	public Material[] Scirocco_garaj_gri ,m3_garaj_gri , m4_garaj_gri, amg_garaj_gri, skyline_garaj_gri, revolt_garaj_gri, range_garaj_gri;
	public Material[] Scirocco_garaj_mavi ,m3_garaj_mavi , m4_garaj_mavi, amg_garaj_mavi, skyline_garaj_mavi, revolt_garaj_mavi, range_garaj_mavi;
	public Material[] Scirocco_garaj_kirmizi ,m3_garaj_kirmizi , m4_garaj_kirmizi, amg_garaj_kirmizi, skyline_garaj_kirmizi, revolt_garaj_kirmizi, range_garaj_kirmizi;
	public Material[] Scirocco_garaj_sari ,m3_garaj_sari , m4_garaj_sari, amg_garaj_sari, skyline_garaj_sari, revolt_garaj_sari, range_garaj_sari;
	public Material[] Scirocco_garaj_siyah ,m3_garaj_siyah , m4_garaj_siyah, amg_garaj_siyah, skyline_garaj_siyah, revolt_garaj_siyah, range_garaj_siyah;


	/// <summary>
	/// Values are read back in the same order they were sent, so any field added or moved must
	/// change on both sides. The sent name also renames the remote copy, which lets
	/// GameObject.Find("Oyuncu") locate the master's car on the other client.
	/// </summary>
	void OnPhotonSerializeView(PhotonStream stream , PhotonMessageInfo info){
		if (stream.isWriting){
			stream.SendNext (eskipos);
			stream.SendNext (eskirot);
			stream.SendNext (name);
			stream.SendNext (basla);
			stream.SendNext (kazandim);
			stream.SendNext (Araba);
			stream.SendNext (Renk);
			stream.SendNext (player_isim);
			stream.SendNext (bitti);

		}
		else{
			eskipos = (Vector3)stream.ReceiveNext();
			eskirot = (Quaternion)stream.ReceiveNext();
			name = (string)stream.ReceiveNext();
			basla = (bool)stream.ReceiveNext ();
			kazandim = (bool)stream.ReceiveNext ();
			Araba = (int)stream.ReceiveNext ();
			Renk = (int)stream.ReceiveNext ();
			player_isim = (string)stream.ReceiveNext ();
			bitti = (int)stream.ReceiveNext ();
			
			
		}
	}




	/// <summary>
	/// Found lazily by the object name "Oyuncu", which the master client's car takes in Start.
	/// </summary>
	public Transform MasterAraba;


	public Text BenimAd , SeninAd;

	/// <summary>
	/// once lets basla be copied from the master's car a single time; deg lets the master's car be
	/// placed at its start point a single time.
	/// </summary>
	bool once = true, renk_calis = true;
	public bool deg = true;

	// Use this for initialization
	void Start () {

		if (this.photonView.isMine) {
			if (this.transform.name == "Scirokko(Clone)") {
				Araba = 0;

			}
			if (this.transform.name == "amg(Clone)") {
				Araba = 1;

			}
			if (this.transform.name == "m3(Clone)") {
				Araba = 2;
				
			}
			if (this.transform.name == "skyline(Clone)") {
				Araba = 3;
				
			}
			if (this.transform.name == "m4(Clone)") {
				Araba = 4;
				
			}
			if (this.transform.name == "revolt(Clone)") {
				Araba = 5;
				
			}
			if (this.transform.name == "range(Clone)") {
				Araba = 6;
				
			}


		}








		// Outside game mode 5 the component removes itself, so no pose or state is synced.
		if (PlayerPrefs.GetInt ("Oyun_modu") != 5) {
			Destroy (this.gameObject.GetComponent<positionAndRotation> ());
		} else {
			// The Master pref (1 or 2) chosen here decides which branch FixedUpdate uses to record
			// the pose.
			if (PhotonNetwork.isMasterClient) {
				PlayerPrefs.SetString ("name", "Oyuncu"); 
				Debug.Log ("Master");
				PlayerPrefs.SetInt ("Master", 1);
			} else {
				PlayerPrefs.SetString ("name", "Oyuncu1");
				Debug.Log ("Degil");
				PlayerPrefs.SetInt ("Master", 2);
			}

			name = PlayerPrefs.GetString ("name");
			PhotonNetwork.playerName = name;
			// The non-master client sets basla itself, and its own name goes into BenimAd; on the
			// master client it goes into SeninAd.
			if (!PhotonNetwork.isMasterClient) {
				basla = true;



				if (BenimAd == null)
					BenimAd = GameObject.FindGameObjectWithTag ("benimAdim").GetComponent<Text> ();
				if (SeninAd == null)
					SeninAd = GameObject.FindGameObjectWithTag ("RakipAd").GetComponent<Text> ();
				BenimAd.text = PhotonNetwork.player.name;


			} else {
				if (BenimAd == null)
					BenimAd = GameObject.FindGameObjectWithTag ("benimAdim").GetComponent<Text> ();
				if (SeninAd == null)
					SeninAd = GameObject.FindGameObjectWithTag ("RakipAd").GetComponent<Text> ();
				SeninAd.text = PhotonNetwork.player.name;



			}
			// Seeding the pose here means the first serialization sends the real spawn pose rather
			// than zero.
			eskipos = transform.position;
			eskirot = transform.rotation;

		}



	
	
	
	}
	public int say;
	int bitti;
	/// <summary>
	/// Seven seconds after starting, clears basla and sets say to 1, which makes LateUpdate start
	/// sayy.
	/// </summary>
	IEnumerator baslat(){

		yield return new WaitForSeconds (7);
		basla = false;
		say = 1;
	}
	/// <summary>
	/// Three seconds later, physics is enabled on the car. say becomes 2 so LateUpdate stops
	/// starting this coroutine.
	/// </summary>
	IEnumerator sayy(){
		yield return new WaitForSeconds (3);
		this.transform.GetComponent<Rigidbody> ().isKinematic = false;
		say = 2;
	}

	void LateUpdate () {
		if (say == 1) {
			StartCoroutine (sayy ());
		}
		if (this.photonView.isMine) {
			// bitti is only changed by the stream, so it reflects the other side's value.
			if (bitti == 1) {
				Debug.Log ("Kazandin");
			}
		} else {
			if (bitti == 1) {
				Debug.Log ("Kaybettin");
			}
		}

		// The name follows GameObject.ToString's format and is used as a PlayerPrefs key suffix;
		// for example Araba 2 reads "Renk_arac_m3(Clone) (UnityEngine.GameObject)".
		if (Araba == 0) {

			player_isim = "Scirokko(Clone) (UnityEngine.GameObject)";
		}
		if (Araba == 1) {

			player_isim = "amg(Clone) (UnityEngine.GameObject)";
		}
		if (Araba == 2) {

			player_isim = "m3(Clone) (UnityEngine.GameObject)";
		}
		if (Araba == 3) {

			player_isim = "skyline(Clone) (UnityEngine.GameObject)";
		}
		if (Araba == 4) {

			player_isim = "m4(Clone) (UnityEngine.GameObject)";
		}
		if (Araba == 5) {

			player_isim = "revolt(Clone) (UnityEngine.GameObject)";
		}
		if (Araba == 6) {

			player_isim = "range(Clone) (UnityEngine.GameObject)";
		}
		



		if (photonView.isMine) {
			Renk = PlayerPrefs.GetInt ("Renk_arac_"+player_isim);
			Debug.Log (player_isim);
		}

		
	}

	void FixedUpdate(){


		try {
			// If no "Oyuncu" object exists yet, the exception is swallowed and the lookup is
			// retried on the next physics step.
			if(MasterAraba == null){
				MasterAraba = GameObject.Find ("Oyuncu").transform;
			}
			if(once){
				if(MasterAraba.GetComponent<positionAndRotation> ().basla == true){
				basla = true;
					once = false;
				}
			}
		}catch(System.Exception){

		}
		if (basla && this.photonView.isMine) {
			StartCoroutine (baslat ());

		}
		



		if (this.photonView.isMine) {
			// The master's car is placed at (-3,0,0) once, then both roles copy the current pose
			// each step for sending.
			if(PlayerPrefs.GetInt("Master") == 1 ){
				if(deg){
					transform.position = new Vector3(-3,0,0);
					transform.rotation = Quaternion.identity;

					deg = false;
				}
				eskipos = transform.position;
				eskirot = transform.rotation;
			}
			if(PlayerPrefs.GetInt("Master") == 2 ){
				eskipos = transform.position;
				eskirot = transform.rotation;
			}
		} else{
			// Each step covers Time.deltaTime * 4 of the gap after a 0.2 z offset. With a step of
			// 0.02, z 0 and a target of 10, the result is 0.2 + 0.08 * 9.8 = 0.984.
			transform.position = Vector3.Lerp(transform.position+new Vector3(0,0,0.2f), eskipos, Time.deltaTime * 4);
			transform.rotation = Quaternion.Lerp(transform.rotation , eskirot, Time.deltaTime * 4);
		}

		// Name labels follow the master car's synced name; a missing car or label is ignored.
		try{
			if(PhotonNetwork.isMasterClient){
				BenimAd.text = MasterAraba.GetComponent<positionAndRotation>().name;
			}else{
				SeninAd.text = MasterAraba.GetComponent<positionAndRotation>().name;
			}
			
			
		}catch(System.Exception){
			
		}

	
	}
	
	
}
