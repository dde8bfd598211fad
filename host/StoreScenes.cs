// The store's part of the start: the device the edition runs on, a fresh store each start, the
// upgrades' prices and product ids the scenes hold, and the purchase switch the commands can't reach.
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
    /// <summary>The bike's upgrade, sold in every title.</summary>
    const int BikeUpgrade = 17;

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

    /// <summary>A new start: the platform the edition's flags name, and a store that has not been
    /// set up yet (the listener keeps it in statics, as one run of the program does).</summary>
    static void StoreStart(IEnumerable<string> flags)
    {
        Application.platform = flags.Contains("MacVersion") ? RuntimePlatform.OSXPlayer
            : flags.Contains("IOSTVVersion") ? RuntimePlatform.tvOS
            : flags.Any(f => f == "IpadVersion" || f == "IphoneVersion" || f == "UniversalVersion") ? RuntimePlatform.IPhonePlayer
            : flags.Contains("Win10Version") ? RuntimePlatform.WSAPlayerX64
            : flags.Contains("FBVersion") ? RuntimePlatform.WebGLPlayer
            : RuntimePlatform.Android;
        foreach (FieldInfo f in typeof(OurStoreKitEventListener).GetFields(BindingFlags.NonPublic | BindingFlags.Static)) f.SetValue(null, null);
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

    /// <summary>The game scene: every title sells the bike's upgrade.</summary>
    static void StoreGame()
    {
        MainLoop round = GameObject.Find("MainLoop").GetComponent<MainLoop>();
        foreach (bool[] title in new[] { round.IsDinosaur, round.IsSafari, round.IsIceAge, round.IsTrophyHunt, round.IsFortress, round.IsAssassin })
            title[BikeUpgrade] = true;
    }

    /// <summary>call/set may not pay a purchase: the billing stand-in's switch, the store's answer and
    /// the editions that come from the store are a test's alone.</summary>
    public static void RefuseStoreOnly(string path)
    {
        string[] parts = path.Split('.');
        string member = parts[parts.Length - 1];
        if (Commands.FindType(parts[0]) == typeof(StandInBilling) || member == nameof(MenuMainLoop.purchaseSuccessfulEvent) || TestOnlyFlags.Contains(member))
            throw new ArgumentException(path + ": only a test may pay a purchase or set that edition");
    }
}
