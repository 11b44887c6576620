/*
 * Places four particle objects under four wheel colliders found by name, at this object's starting
 * height, and sizes them from a body's forward speed while those colliders stay inside this
 * trigger. After a one-second delay, LateUpdate looks up the "offroad"-tagged transform and the
 * objects named tireCollider to tireCollider3. While the first collider stays inside,
 * OnTriggerStay sets sure and raises drag, and LateUpdate pushes the body with kuvvetx/kuvvetz in
 * three-second bursts. OnTriggerExit resets drag and starts two-second timers that hide each
 * particle object.
 */
using UnityEngine;
using System.Collections;

public class particle_camur : MonoBehaviour {

	public Transform platform;
	public Transform[] particles;
	public bool once = true;
	private float tempwater;
	public bool kontrol = true;
	private bool ara;
	public GameObject nokta;
	public GameObject nokta1;
	public GameObject nokta2;
	public GameObject nokta3;
	private bool forcc;
	public float kuvvetx;
	public float kuvvetz;
	private bool oncec=true;
	private bool sure;
	private bool particle;
	private bool particle1;
	private bool particle2;
	private bool particle3;
	
	void Start ()
	{
		// Stored once, so every particle sits at this height rather than at each wheel's own
		// height.
		tempwater = transform.position.y;
		StartCoroutine(bekk());
	}

	IEnumerator bekk()
	{
		yield return new WaitForSeconds(1.0f);
		// Until this is set, LateUpdate skips the scene lookups.
		ara=true;
	}


	void LateUpdate () {
		if(kontrol){
		// The lookups repeat every frame until an object named tireCollider is found.
		if(ara && nokta==null){
		platform = GameObject.FindWithTag("offroad").transform;
		nokta = GameObject.Find("tireCollider");
		nokta1 = GameObject.Find("tireCollider1");
		nokta2 = GameObject.Find("tireCollider2");
		nokta3 = GameObject.Find("tireCollider3");
		}
		// oncec allows only one bekle timer at a time; because bekle sets it back to true, a
		// collider that stays inside starts a new three-second burst on the next frame.
		if(sure && oncec){
			oncec=false;
			forcc=true;
			StartCoroutine(bekle(3));
		}
		if(nokta!=null && forcc){
		// The body is the first child of the object three parents above the collider, the same
		// path used in bekle and in the trigger methods.
		nokta.transform.parent.parent.parent.GetChild(0).GetComponent<AudioReverbFilter>().enabled=true;
		Debug.Log("force uyulanıyor");
		// ForceMode.Force is applied once per LateUpdate, so the total push over a burst grows
		// with the frame rate.
		nokta.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().AddForce(kuvvetx,0,kuvvetz,ForceMode.Force);
		}
		}
	}

	/// <summary>
	/// Ends a burst after i seconds and turns the reverb filter off again.
	/// </summary>
	IEnumerator bekle(int i){
		yield return new WaitForSeconds(i);
		forcc=false;
		nokta.transform.parent.parent.parent.GetChild(0).GetComponent<AudioReverbFilter>().enabled=false;
		oncec=true;
	}

	void OnTriggerStay(Collider other)
	{
		if (nokta == null) return;
		// Colliders are matched by name, so any collider with the same name counts.
		if (other.name == nokta.name){
			sure=true;
			// Each frame moves drag toward 9 by deltaTime*0.6 of the gap; from 0 at deltaTime
			// 0.02, this step gives 0.108.
			nokta3.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().drag = Mathf.Lerp(nokta3.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().drag,9.0f,Time.deltaTime*0.6f);
			particles[0].transform.position = new Vector3(nokta.transform.position.x,tempwater,nokta.transform.position.z);
			particles[1].transform.position = new Vector3(nokta1.transform.position.x,tempwater,nokta1.transform.position.z);
			particles[2].transform.position = new Vector3(nokta2.transform.position.x,tempwater,nokta2.transform.position.z);
			particles[3].transform.position = new Vector3(nokta3.transform.position.x,tempwater,nokta3.transform.position.z);

			// The flags are set only by a recent exit, so these shrink steps run only on re-entry
			// within the two seconds before the Bekle timers clear them.
			if(particle)
			particles[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(particles[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize,0,0.99f*Time.deltaTime);

			if(particle1)
			particles[1].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(particles[1].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize,0,0.99f*Time.deltaTime);

			if(particle2)
			particles[2].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(particles[2].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize,0,0.99f*Time.deltaTime);

			if(particle3)
			particles[3].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(particles[3].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize,0,0.99f*Time.deltaTime);

			particles[0].gameObject.SetActive(true);
			// The size follows the platform's z velocity, so it is negative when that body moves
			// backward.
			particles[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = platform.GetComponent<Rigidbody>().velocity.z;

		}

		if (other.name == nokta1.name){
			particles[1].gameObject.SetActive(true);
			particles[1].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = platform.GetComponent<Rigidbody>().velocity.z;
		}

		if (other.name == nokta2.name){
			particles[2].gameObject.SetActive(true);
			particles[2].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = platform.GetComponent<Rigidbody>().velocity.z;
		}

		if (other.name == nokta3.name){
			particles[3].gameObject.SetActive(true);
			particles[3].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = platform.GetComponent<Rigidbody>().velocity.z;
		}

	}

	void OnTriggerExit(Collider other)
	{
		if (nokta == null) return;
		if (other.name == nokta.name){
		// Drag is set to 0 here rather than back to its earlier value.
		nokta3.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().drag = 0;
		sure=false;
		particle=true;
        // Each exit starts its own timer, so quick repeated exits stack timers, and an older one
        // can hide a particle during a newer stay.
        StartCoroutine(Bekle());
		}
		if (other.name == nokta1.name){
		particle1=true;
        StartCoroutine(Bekle1());
		}
		if (other.name == nokta2.name){
		particle2=true;
        StartCoroutine(Bekle2());
		}
		if (other.name == nokta3.name){
		particle3=true;
        StartCoroutine(Bekle3());
		}
	}

	/// <summary>
	/// Runs two seconds after an exit; Bekle1 to Bekle3 do the same for particles 1 to 3.
	/// </summary>
	IEnumerator Bekle()
    {
		yield return new WaitForSeconds(2.0f);
		particles[0].gameObject.SetActive(false);
		particle=false;
    }
	IEnumerator Bekle1()
    {
		yield return new WaitForSeconds(2.0f);
		particles[1].gameObject.SetActive(false);
		particle1=false;
    }

	IEnumerator Bekle2()
    {
		yield return new WaitForSeconds(2.0f);
		particles[2].gameObject.SetActive(false);
		particle2=false;
    }
	IEnumerator Bekle3()
    {
		yield return new WaitForSeconds(2.0f);
		particles[3].gameObject.SetActive(false);
		particle3=false;
    }
	
}
