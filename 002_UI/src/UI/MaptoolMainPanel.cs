using UnityEngine;

namespace UI
{
    /// <summary>
    /// The map tool's main menu; a list panel that closes over it opens it again.
    /// </summary>
    [UIManager.UIAtt("MaptoolMainPanel")]
    public class MaptoolMainPanel : UI
    {
        [SerializeField] Animator animator;

        public void ReturnOpen()
        {
            gameObject.SetActive(true);
            animator.Play("Open");
        }
    }
}
