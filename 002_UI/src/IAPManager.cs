/*
 * Exposes a static Instance that only this class can assign.
 */
using UnityEngine;

using System.Security.Cryptography;


public class IAPManager : MonoBehaviour
{

    public static IAPManager Instance
    {
        get;
        private set;
    }
}
