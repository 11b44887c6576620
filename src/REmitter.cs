/*
 * Plays the particle system in repeating cycles: Timer runs one play-then-pause cycle, and Holder,
 * polled every 1.5 seconds, starts the next once isReady is set.
 */
using UnityEngine;
using System.Collections;

public class REmitter : MonoBehaviour {
	private ParticleSystem pS;
	private bool isReady;
	public int minSec=1;
	public int maxSec=12;

	void Start () {
		pS=GetComponent<ParticleSystem>();
		StartCoroutine(Timer());
		InvokeRepeating("Holder",0,1.5f);
	}

	IEnumerator Timer()
	{
		isReady = false;			
		pS.Play(true);
		// Integer Range excludes maxSec, so 1 and 12 give 1 to 11 seconds.
		yield return new WaitForSeconds(Random.Range(minSec,maxSec));
		pS.Stop(true);		
		yield return new WaitForSeconds(Random.Range(minSec,maxSec));
		isReady = true;
	}

	private void Holder()
	{
		if(isReady)
		StartCoroutine(Timer());
	}
}
