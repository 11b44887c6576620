/*
 * Creates one persistent PunSupportLogger object with a SupportLogging component and passes on the
 * traffic-stats flag, unless an object by that name already exists.
 */
using UnityEngine;

public class SupportLogger : MonoBehaviour
{
	public bool LogTrafficStats = true;
	public void Start()
	{
		GameObject logger = GameObject.Find("PunSupportLogger");
		if (logger == null) {
			logger = new GameObject("PunSupportLogger");
			DontDestroyOnLoad(logger);
			var spl = logger.AddComponent<SupportLogging>();
			spl.LogTrafficStats = this.LogTrafficStats;
		}
	}
}
