using UnityEngine;
using System;
using UnityEngine.UI;
using Metadata;
using Client;
using SimpleJSON;
using System.Security.Cryptography;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.Chat;
using PathologicalGames;

public class OneStoreIapManager : MonoBehaviour {

    // 원스토어에서 제공하는 ApplicationId
    private const string appId = "YOUR_ONESTORE_APP_ID";
    private AndroidJavaObject unityPlayerClass;
    private AndroidJavaObject currentActivity;
    // JAR파일 클래스명
    private AndroidJavaObject onestoreIapManager;

    private string strLabelPayment = string.Empty;
    private string strLabelQuery = string.Empty;

    // 테스트용 코드
    private bool DEBUG_MODE = true;

    void Start() {
    }

    void Destroy() {
        #if UNITY_ANDROID
			if (unityPlayerClass != null) {
				unityPlayerClass.Dispose();
			}
			if (currentActivity != null) {
				currentActivity.Dispose();
			}
			if(onestoreIapManager != null) {
				onestoreIapManager.Dispose();
			}
        #endif
    }

    public void CommandComplete(string strParam) {
      strLabelQuery = "Result of command request = " + strParam;
      strLabelPayment = string.Empty;
    }

    public void PurchaseComplete(string strParam) {
      strLabelPayment = "Result of payment request = " + strParam;
      strLabelQuery = string.Empty;
    }

    // 유니티로 부터 전달되는 구매 요청.
    public void CallPaymentRequest() {
        if(onestoreIapManager != null) {
            onestoreIapManager.Call("PaymentRequest", "YOUR_ONESTORE_PAYMENT_APP_ID", "0901208001", string.Empty, string.Empty);
        }
    }

    // 구매 이력 확인 요청.
    public void CallCommandRequest() {
        if(onestoreIapManager != null) {
            onestoreIapManager.Call("CommandRequest", "YOUR_ONESTORE_PAYMENT_APP_ID", "0901208001", "request_purchase_history", 0);
        }
    }
}
