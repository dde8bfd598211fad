// The store's part of the start: the device the edition runs on, the upgrades' prices and the
// product ids the scenes hold, and the purchase switch the commands can't reach.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;

public static partial class Scenes
{
    /// <summary>Each upgrade on the menu's list costs this many sungas.</summary>
    const int UpgradePrice = 10;

    /// <summary>The sunga packs' product ids, with their amounts, as the Android store names them.</summary>
    static readonly string[] Packs = { "handful.10", "satchel.20", "backpack.45", "chest.100", "cart.300", "wagon.1000", "shed.3000" };
    static readonly string[] ZombiePacks = { "handful.10", "satchel.20", "backpack.45", "chest.65", "cart.80", "wagon.125", "shed.250" };
    /// <summary>The Amazon store's golden ticket per title, as PurchaseGoldenTicket buys it; the
    /// other stores' is "golden.ticket".</summary>
    static readonly Dictionary<string, string> KindleTickets = new Dictionary<string, string>
    {
        ["Dino2KindleIAP"] = "dino.golden.ticket", ["IceAgeKindleIAP"] = "ice.golden.ticket",
        ["TrophyKindleIAP"] = "trophy.golden.ticket", ["Safari2KindleIAP"] = "safari.golden.ticket",
        ["DinosaurSafariKindleIAP"] = "dinosafari.golden.ticket", ["SafariKindleIAP"] = "safari4x4.golden.ticket",
    };

    /// <summary>The device the edition runs on, as its flags name it (the store asks for Apple's).</summary>
    static void StorePlatform(IEnumerable<string> flags)
    {
        Application.platform = flags.Contains("MacVersion") ? RuntimePlatform.OSXPlayer
            : flags.Contains("IOSTVVersion") ? RuntimePlatform.tvOS
            : flags.Any(f => f == "IpadVersion" || f == "IphoneVersion" || f == "UniversalVersion") ? RuntimePlatform.IPhonePlayer
            : flags.Contains("Win10Version") ? RuntimePlatform.WSAPlayerX64
            : flags.Contains("FBVersion") ? RuntimePlatform.WebGLPlayer
            : RuntimePlatform.Android;
    }

    /// <summary>The menu's upgrade prices, and the store's product ids of every store: seven packs
    /// whose ids carry their sungas, then the golden ticket.</summary>
    static void StoreMenu()
    {
        GameObject.FindWithTag("MenuMainLoop").GetComponent<MenuMainLoop>().ShopItemPrices = Enumerable.Repeat(UpgradePrice, Inspector.DefaultLength).ToArray();
        OurStoreKitEventListener store = GameObject.Find("OurStoreKitEventListener").GetComponent<OurStoreKitEventListener>();
        foreach (FieldInfo f in typeof(OurStoreKitEventListener).GetFields().Where(f => f.FieldType == typeof(string[])))
            f.SetValue(store, (f.Name.StartsWith("Zombie") ? ZombiePacks : Packs).Select(p => p + ".sungas").Append(KindleTickets.TryGetValue(f.Name, out string ticket) ? ticket : "golden.ticket").ToArray());
    }

    /// <summary>call/set may not pay a purchase: the billing stand-in's switch, the store's answer and
    /// the editions that come from the store are a test's alone.</summary>
    public static void RefuseStoreOnly(string[] args)
    {
        string[] parts = args[0].Split('.');
        string member = parts[parts.Length - 1];
        if (parts[0] == nameof(StandInBilling) || member == nameof(MenuMainLoop.purchaseSuccessfulEvent) || args.Any(a => TestOnlyFlags.Contains(a.Split('.').Last())))
            throw new ArgumentException(args[0] + ": only a test may pay a purchase or set that edition");
    }
}
