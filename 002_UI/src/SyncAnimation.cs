using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays a panel's "Close" animation and calls back once it has run; a panel without an Animator,
/// or one that is inactive, is called back at once.
/// </summary>
public static class SyncAnimation
{
    private const float CloseTime = 0.25f;

    public static void OnCloseAnim(GameObject target, Action onClosed)
    {
        Animator animator = target.GetComponent<Animator>();
        MonoBehaviour host = target.GetComponent<MonoBehaviour>();
        if (animator == null || host == null || target.activeInHierarchy == false)
        {
            onClosed();
            return;
        }
        animator.Play("Close");
        host.StartCoroutine(WaitClose(onClosed));
    }

    private static IEnumerator WaitClose(Action onClosed)
    {
        yield return new WaitForSeconds(CloseTime);
        onClosed();
    }
}
