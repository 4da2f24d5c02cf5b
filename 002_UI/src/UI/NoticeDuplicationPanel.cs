/*
 * Empty panel tagged with the UIAtt name NoticeDuplicationPanel; it adds no members.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("NoticeDuplicationPanel")]
    public class NoticeDuplicationPanel : UI
    {

    }
}
