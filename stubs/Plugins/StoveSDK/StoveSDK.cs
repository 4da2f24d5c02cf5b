// Stand-in for the Stove SDK's Unity bridge (StoveSDK): each invoke is answered at once through the
// listeners with the JSON reply the SDK would send. Sign-in gives an account made from the device
// (a guest until its registration, which completes at once and is kept with the device's data);
// a purchase answers "not paid" unless a test has set one with SetPurchase.
using System;
using System.Collections.Generic;
using UnityEngine;
using StoveMiniJSON;

public static class StoveSDK
{
    public interface IStoveSDKListener
    {
        void OnStoveSDKListener(string value);
    }

    public enum StoveAPI
    {
        StoveSDKAPIInitialize,
        StoveSDKAPIGuestMigrationLogin,
        StoveSDKAPIStartPurchase,
        StoveSDKAPIGameLaunchUI,
        StoveSDKAPIGMUpdateNotify,
        StoveSDKAPILogout,
        StoveSDKAPIGetPushInfo,
        StoveSDKAPISetPushInfo,
        StoveSDKAPIUnregisterPlayer,
        StoveSDKAPISetCharacter,
    }

    public enum StoveLaunchUI
    {
        GameExit,
        DupLoginLogoutPopup,
        Register,
        Community,
        EventWeb,
        AutopatientreadingInquiry,
        FAQ,
        GuestMigrationQnA,
        Coupon,
        InguiryForm,
        GameNotice,
    }

    /// <summary>The code a purchase gets when nothing was paid.</summary>
    public const int NotPaidCode = 40001;

    static readonly List<IStoveSDKListener> listeners = new List<IStoveSDKListener>();
    static int requestCount;
    static bool pushActive;
    // the member registration, kept as the SDK keeps its session
    static bool registered
    {
        get { return PlayerPrefs.GetInt("StoveSDK.registered") == 1; }
        set { PlayerPrefs.SetInt("StoveSDK.registered", value ? 1 : 0); }
    }
    static string paidItemId;
    static string paidOrderId;

    public static void addListener(IStoveSDKListener listener)
    {
        if (listener != null && !listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Test hook: the next StartPurchase of itemId answers paid with orderId (once).
    /// </summary>
    public static void SetPurchase(string itemId, string orderId)
    {
        paidItemId = itemId;
        paidOrderId = orderId;
    }

    public static void invoke(StoveAPI api, string json = null)
    {
        var param = Json.Deserialize(json) as Dictionary<string, object> ?? new Dictionary<string, object>();
        var reply = new Dictionary<string, object>();
        reply["api_id"] = (int)api;
        reply["request_id"] = (++requestCount).ToString();
        reply["return_code"] = 0;
        reply["return_message"] = "success";

        switch (api)
        {
            case StoveAPI.StoveSDKAPIGuestMigrationLogin:
                reply["login_info"] = AccountInfo();
                break;
            case StoveAPI.StoveSDKAPIStartPurchase:
                object itemId;
                param.TryGetValue("item_id", out itemId);
                if (paidOrderId != null && Equals(itemId as string, paidItemId))
                {
                    reply["order_id"] = paidOrderId;
                    paidItemId = null;
                    paidOrderId = null;
                }
                else
                {
                    reply["return_code"] = NotPaidCode;
                    reply["return_message"] = "not paid";
                }
                break;
            case StoveAPI.StoveSDKAPIGameLaunchUI:
                object uiNum;
                param.TryGetValue("ui_num", out uiNum);
                var ui = (StoveLaunchUI)Convert.ToInt32(uiNum ?? 0L);
                // The duplicate-login notice comes from the SDK when another device signs in, which
                // never happens here; answering its launch would only start it again.
                if (ui == StoveLaunchUI.DupLoginLogoutPopup)
                {
                    return;
                }
                reply["ui_num"] = (int)ui;
                if (ui == StoveLaunchUI.GameExit)
                {
                    // The exit screen is confirmed at once, as the player asked to leave.
                    reply["return_code"] = -1;
                    reply["return_message"] = "exit";
                }
                else if (ui == StoveLaunchUI.Register)
                {
                    // The registration completes at once, as sign-in does: the device's account
                    // becomes a member account.
                    registered = true;
                    var info = AccountInfo();
                    info["nickname"] = info["member_id"];
                    reply["register_info"] = info;
                }
                break;
            case StoveAPI.StoveSDKAPIGetPushInfo:
                reply["is_active"] = pushActive;
                break;
            case StoveAPI.StoveSDKAPISetPushInfo:
                object active;
                if (param.TryGetValue("is_active", out active) && active is bool)
                {
                    pushActive = (bool)active;
                }
                break;
        }

        string text = Json.Serialize(reply);
        foreach (var listener in listeners.ToArray())
        {
            listener.OnStoveSDKListener(text);
        }
    }

    /// <summary>
    /// The device's account, a guest until registered, whose number is a stable hash of the device id.
    /// </summary>
    static Dictionary<string, object> AccountInfo()
    {
        string device = SystemInfo.deviceUniqueIdentifier ?? string.Empty;
        ulong hash = 14695981039346656037UL;
        foreach (char c in device)
        {
            hash = (hash ^ c) * 1099511628211UL;
        }
        long memberNo = (long)(hash & 0x7FFFFFFFFFFFFFFFUL);

        var info = new Dictionary<string, object>();
        info["member_no"] = memberNo;
        info["member_id"] = (registered ? "member" : "guest") + memberNo;
        info["profile_img_url"] = string.Empty;
        // 0 a guest, 1 a Stove member
        info["account_type"] = registered ? 1 : 0;
        info["game_access_token"] = memberNo.ToString("x16");
        return info;
    }
}
