/*
 * Sets up a buy button's price label, its currency icon and an optional name label. Both Setting
 * overloads switch on the currency so that exactly one of the three icons is active, then write
 * the price. They differ only in how the price reaches the label: an int is converted, while a
 * string is shown as given. SettingName works on its own and does nothing when no name label is
 * assigned.
 */
using System;
using Enums;
using static Enums.Common;
using UnityEngine;
using UnityEngine.UI;
using Util;

public class PirateCoinBuyButton : MonoBehaviour
{
    [SerializeField] private Text priceText;
    [SerializeField] private GameObject CashIcon;
    [SerializeField] private GameObject GoldIcon;
    [SerializeField] private GameObject MoneyIcon;
    [SerializeField] private TableText NameText;

    public void Setting(Currency currency, int price)
    {
        // Gold and Cash are matched explicitly, and every other currency falls through to the
        // money icon.
        if (currency == Currency.Gold)
        {
            CashIcon.SetActive(false);
            GoldIcon.SetActive(true);
            MoneyIcon.SetActive(false);
        }
        else if (currency == Currency.Cash)
        {
            CashIcon.SetActive(true);
            GoldIcon.SetActive(false);
            MoneyIcon.SetActive(false);
        }
        else
        {
            CashIcon.SetActive(false);
            GoldIcon.SetActive(false);
            MoneyIcon.SetActive(true);
        }

        // The int is printed without group separators, so 1500 appears as "1500".
        priceText.text = price.ToString();
    }

    public void Setting(Currency currency, string price)
    {
        if (currency == Currency.Gold)
        {
            CashIcon.SetActive(false);
            GoldIcon.SetActive(true);
            MoneyIcon.SetActive(false);
        }
        else if (currency == Currency.Cash)
        {
            CashIcon.SetActive(true);
            GoldIcon.SetActive(false);
            MoneyIcon.SetActive(false);
        }
        else
        {
            CashIcon.SetActive(false);
            GoldIcon.SetActive(false);
            MoneyIcon.SetActive(true);
        }

        // The string is shown as given, which suits prices that are already formatted.
        priceText.text = price;
    }

    public void SettingName(string name)
    {
        // The name label is optional, so a button without one ignores the name instead of
        // throwing.
        if (NameText != null)
        {
            NameText.Init(name);
        }

    }
}
