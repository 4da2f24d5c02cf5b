/*
 * A separate slot type for the evolution panel; adds nothing to UICoinItemSlot.
 */
using UI;
using UnityEngine;

namespace UI
{
	public class ItemEvolutionSlot : UICoinItemSlot
	{
	}
}
