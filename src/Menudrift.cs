/*
 * On each enable, snaps to Outside, then slides toward İnsinde at 1000 units per second.
 */
using UnityEngine;

public class MenuDrift : MonoBehaviour 
	{
		public Transform İnsinde;
		public Transform Outside;
			private void OnEnable()
			{
				transform.position = Outside.position;
			}
			private void Update()
		{
			transform.position = Vector3.MoveTowards(transform.position, İnsinde.position, Time.deltaTime * 1000);
		}
	}
