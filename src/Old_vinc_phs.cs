/*
 * Holds three assignable transforms; its Start and Update do nothing.
 */
using UnityEngine;

public class Old_vinc_phs : MonoBehaviour
{
	public Transform Y_dön;

	public Transform X_dön;

	public Transform Z_ileri;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
