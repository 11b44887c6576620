/*
 * Shows splash particles under four named tire colliders while they touch this trigger, and pushes
 * a body linked to the first tire. Three seconds after Start, LateUpdate looks up the tires and an
 * "offroad"-tagged transform. OnTriggerStay then moves one particle transform under each tire, at
 * the height saved in Start, and sets its emitter size from the platform's z velocity. While the
 * first tire stays inside, a three-second force with reverb runs. After each tire leaves, its
 * particles shrink and are hidden two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleCollision : MonoBehaviour
{
	private void Start()
	{
		this.tempwater = base.transform.position.y;
		// LateUpdate does no lookups until bekk sets ara, three seconds from now.
		base.StartCoroutine(this.bekk());
	}

	private IEnumerator bekk()
	{
		yield return new WaitForSeconds(3f);
		this.ara = true;
		yield break;
	}

	private void LateUpdate()
	{
		if (this.kontrol)
		{
			// This repeats each frame while nokta is null, so the lookups succeed once the named
			// objects exist.
			if (this.ara && this.nokta == null)
			{
				this.platform = GameObject.FindWithTag("offroad").transform;
				this.nokta = GameObject.Find("tireCollider");
				this.nokta1 = GameObject.Find("tireCollider1");
				this.nokta2 = GameObject.Find("tireCollider2");
				this.nokta3 = GameObject.Find("tireCollider3");
			}
			// oncec lets only one three-second push run at a time; bekle resets it when the push
			// ends.
			if (this.sure && this.oncec)
			{
				this.oncec = false;
				this.forcc = true;
				base.StartCoroutine(this.bekle(3));
			}
			if (this.nokta != null && this.forcc)
			{
				// The body is the first child of the object three parents above the first tire
				// collider; bekle and OnTriggerStay reach it by the same path.
				this.nokta.transform.parent.parent.parent.GetChild(0).GetComponent<AudioReverbFilter>().enabled = true;
				Debug.Log("force uyulanıyor");
				this.nokta.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().AddForce(this.kuvvetx, 0f, this.kuvvetz, ForceMode.Force);
			}
		}
	}

	/// <summary>
	/// Ends the push after i seconds and turns the reverb off; resetting oncec last lets a later
	/// stay start a new push.
	/// </summary>
	private IEnumerator bekle(int i)
	{
		yield return new WaitForSeconds(i);
		this.forcc = false;
		this.nokta.transform.parent.parent.parent.GetChild(0).GetComponent<AudioReverbFilter>().enabled = false;
		this.oncec = true;
		yield break;
	}

	private void OnTriggerStay(Collider other)
	{
		if (this.nokta == null)
		{
			return;
		}
		// Tires are matched by name, so any collider with the same name counts as that tire.
		if (other.name == this.nokta.name)
		{
			this.sure = true;
			// Eases drag toward 5; with a 0.02 step, t = 0.012, so drag 0 becomes 0 + (5 - 0) *
			// 0.012 = 0.06.
			this.nokta3.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().drag = Mathf.Lerp(this.nokta3.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().drag, 5f, Time.deltaTime * 0.6f);
			this.particles[0].transform.position = new Vector3(this.nokta.transform.position.x, this.tempwater, this.nokta.transform.position.z);
			this.particles[1].transform.position = new Vector3(this.nokta1.transform.position.x, this.tempwater, this.nokta1.transform.position.z);
			this.particles[2].transform.position = new Vector3(this.nokta2.transform.position.x, this.tempwater, this.nokta2.transform.position.z);
			this.particles[3].transform.position = new Vector3(this.nokta3.transform.position.x, this.tempwater, this.nokta3.transform.position.z);
			// Each flag is true for two seconds after its tire leaves, and during that time its
			// emitter's maxSize eases toward 0.
			if (this.particle)
			{
				this.particles[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(this.particles[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize, 0f, 0.99f * Time.deltaTime);
			}
			if (this.particle1)
			{
				this.particles[1].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(this.particles[1].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize, 0f, 0.99f * Time.deltaTime);
			}
			if (this.particle2)
			{
				this.particles[2].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(this.particles[2].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize, 0f, 0.99f * Time.deltaTime);
			}
			if (this.particle3)
			{
				this.particles[3].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = Mathf.Lerp(this.particles[3].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize, 0f, 0.99f * Time.deltaTime);
			}
			this.particles[0].gameObject.SetActive(true);
			// This comes after the easing above, so particles[0] ends each call at the z-velocity
			// size; for example, a z velocity of 8 gives maxSize 8.
			this.particles[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = this.platform.GetComponent<Rigidbody>().velocity.z;
		}
		// The other tires only show and size their own particles; drag, pushing and repositioning
		// depend on the first tire alone.
		if (other.name == this.nokta1.name)
		{
			this.particles[1].gameObject.SetActive(true);
			this.particles[1].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = this.platform.GetComponent<Rigidbody>().velocity.z;
		}
		if (other.name == this.nokta2.name)
		{
			this.particles[2].gameObject.SetActive(true);
			this.particles[2].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = this.platform.GetComponent<Rigidbody>().velocity.z;
		}
		if (other.name == this.nokta3.name)
		{
			this.particles[3].gameObject.SetActive(true);
			this.particles[3].GetChild(0).GetComponent<EllipsoidParticleEmitter>().maxSize = this.platform.GetComponent<Rigidbody>().velocity.z;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (this.nokta == null)
		{
			return;
		}
		if (other.name == this.nokta.name)
		{
			// When the first tire leaves, drag drops straight back to 0, and clearing sure stops
			// new pushes.
			this.nokta3.transform.parent.parent.parent.GetChild(0).GetComponent<Rigidbody>().drag = 0f;
			this.sure = false;
			this.particle = true;
			// Each exit starts its own two-second hide, so repeated exits run separate coroutines.
			base.StartCoroutine(this.Bekle());
		}
		if (other.name == this.nokta1.name)
		{
			this.particle1 = true;
			base.StartCoroutine(this.Bekle1());
		}
		if (other.name == this.nokta2.name)
		{
			this.particle2 = true;
			base.StartCoroutine(this.Bekle2());
		}
		if (other.name == this.nokta3.name)
		{
			this.particle3 = true;
			base.StartCoroutine(this.Bekle3());
		}
	}

	private IEnumerator Bekle()
	{
		yield return new WaitForSeconds(2f);
		this.particles[0].gameObject.SetActive(false);
		this.particle = false;
		yield break;
	}

	private IEnumerator Bekle1()
	{
		yield return new WaitForSeconds(2f);
		this.particles[1].gameObject.SetActive(false);
		this.particle1 = false;
		yield break;
	}

	private IEnumerator Bekle2()
	{
		yield return new WaitForSeconds(2f);
		this.particles[2].gameObject.SetActive(false);
		this.particle2 = false;
		yield break;
	}

	private IEnumerator Bekle3()
	{
		yield return new WaitForSeconds(2f);
		this.particles[3].gameObject.SetActive(false);
		this.particle3 = false;
		yield break;
	}

	/// <summary>
	/// Its Rigidbody z velocity sets emitter sizes; the lookup in LateUpdate replaces it with the
	/// offroad-tagged object.
	/// </summary>
	public Transform platform;

	/// <summary>
	/// Needs four entries, matching nokta to nokta3 by index, and each needs a first child with an
	/// EllipsoidParticleEmitter.
	/// </summary>
	public Transform[] particles;

	public bool once = true;

	/// <summary>
	/// When false, LateUpdate does nothing: no lookups and no pushes.
	/// </summary>
	public bool kontrol = true;

	private float tempwater;

	private bool ara;

	public GameObject nokta;

	public GameObject nokta1;

	public GameObject nokta2;

	public GameObject nokta3;

	private bool forcc;

	public float kuvvetx;

	public float kuvvetz;

	private bool oncec = true;

	/// <summary>
	/// True while the first tire stays inside; it starts a push.
	/// </summary>
	private bool sure;

	private bool particle;

	private bool particle1;

	private bool particle2;

	private bool particle3;
}
