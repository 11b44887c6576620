/*
 * Switches the color of the sibling Text between two Inspector colors as the pointer enters and
 * leaves it, which gives plain text a hover effect.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ExitGames.UtilityScripts
{
	[RequireComponent(typeof(Text))]
	public class TextButtonTransition : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

		private Text _text;
		public Color NormalColor = Color.white;
		public Color HoverColor = Color.black;

		public void Awake () {
			_text = GetComponent<Text>();
		}

		public void OnPointerEnter(PointerEventData eventData)
		{
			_text.color = HoverColor;
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			_text.color = NormalColor;
		}

	}
}
