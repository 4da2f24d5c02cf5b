/*
 * Hides the loading and connecting labels when the component wakes; this class changes them
 * nowhere else.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class PivotStatePanel : MonoBehaviour
    {
        [SerializeField]
        GameObject InfoParent;
        [SerializeField]
        GameObject LoadText;
        [SerializeField]
        GameObject ConnectText;

        void Awake()
        {
            OffAllText();
        }

        void Update()
        {

        }
        void OffAllText()
        {
            LoadText.SetActive(false);
            ConnectText.SetActive(false);
        }
    }
}
