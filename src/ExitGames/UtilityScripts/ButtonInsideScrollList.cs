/*
 * Freezes the nearest parent ScrollRect while a pointer is held on this object and turns it back
 * on at release, so a press here cannot drag the list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ExitGames.UtilityScripts
{
	public class ButtonInsideScrollList: MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

		private ScrollRect scrollRect;

		void Start ()
		{
			// This stays null when no ancestor has a ScrollRect, and both handlers then do
			// nothing.
			scrollRect = GetComponentInParent<ScrollRect>();
		}

		void IPointerDownHandler.OnPointerDown (PointerEventData eventData)
		{
			if( scrollRect!= null)
			{
				scrollRect.StopMovement();
				scrollRect.enabled = false;
			}
		}

		void IPointerUpHandler.OnPointerUp (PointerEventData eventData)
		{
			if( scrollRect != null && scrollRect.enabled == false)
			{
				scrollRect.enabled = true;
			}
		}
	}
}
