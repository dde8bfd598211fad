/*
 * Tests the menu shop and paid purchases made through StandInBilling. Buying items with sungas
 * deducts their prices and records the purchase, but the effects appear only once the next round
 * starts. Too few sungas or a No answer change nothing. An approved purchase grants either sungas
 * or the golden ticket, and every path that skips approval is declined without granting anything.
 * PlayerPrefs are seeded before Start so the menu reads the starting balance.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : Play
{
    [Theory]
    [InlineData("IceAgeGame", 13)]
    [InlineData("Safari2Game", 1)]
    public void UpgradesAndAnAnimalBoughtWithSungasAreUnlockedAtTheNextRound(string title, int marker)
    {
        PlayerPrefs.SetInt("SungaAmount", 45);
        Start(title, "AndroidVersion");
        Frames(300);
        // The animal's shop item is the index at which the unlocked-quest table holds the title's
        // marker. This lets one test reach the right item on both titles.
        int animal = System.Array.IndexOf(Find<MainLoop>().AnimalsQuestUnlocked, marker);
        // Each purchase opens the shop, picks the item and confirms, always in that order.
        foreach (int item in new[] { 6, 45, 63, animal })
            Type("call MenuMainLoop.ShopInit", "call MenuMainLoop.ShopBuyItemClicked " + item, "call MenuMainLoop.ClickedBuyYesButton");

        MenuMainLoop menu = Find<MenuMainLoop>();
        Assert.Equal(1, PlayerPrefs.GetInt("ShopSQBought" + animal));
        // Expects four deductions of item 6's price. At a price of 10, for example, the label
        // shows 45 - 40 = 5.
        Assert.Equal((45 - 4 * menu.ShopItemPrices[6]).ToString(), menu.ShopSungaAmountLabel.text);
        Assert.False(menu.ShopBuyChoiceObj[63].activeSelf);
        // Bought upgrades do not act in the menu, so the jeep is still off until Play.
        Assert.False(Find<CarMain>().JeepOn);

        Type("call MenuMainLoop.PlayClicked", "frames 60");
        Assert.True(Find<CarMain>().JeepOn && Find<AIHumanCharacterController>().MinesUnlocked && Find<MainLoop>().TrackerButtonObj.activeSelf);
        Assert.True(Find<Quest>().AnimalQuestOn[marker]);
        // Only the marked animal's quest opens, not the one after it.
        Assert.False(Find<Quest>().AnimalQuestOn[marker + 1]);
    }

    [Theory]
    [InlineData(-1, "ClickedBuyYesButton")]
    [InlineData(0, "ClickedBuyNoButton")]
    public void TooFewSungasOrNoBuysNothing(int sungasOverPrice, string answer)
    {
        Start("Safari2Game", "AndroidVersion");
        Frames(300);
        MenuMainLoop menu = Find<MenuMainLoop>();
        // Two cases: one sunga short with Yes, or exactly enough with No. Both must leave the
        // balance, the bought flag and the choice button unchanged, and both must close the
        // confirmation.
        int sungas = menu.ShopItemPrices[17] + sungasOverPrice;
        PlayerPrefs.SetInt("SungaAmount", sungas);
        Type("call MenuMainLoop.ShopInit", "call MenuMainLoop.ShopBuyItemClicked 17", "call MenuMainLoop." + answer);

        Assert.Equal(0, PlayerPrefs.GetInt("ShopSQBought17"));
        Assert.Equal(sungas, PlayerPrefs.GetInt("SungaAmount"));
        Assert.False(menu.ShopBuyConfirmObj.activeSelf);
        Assert.True(menu.ShopBuyChoiceObj[17].activeSelf);
    }

    [Theory]
    [InlineData("ShopBackPackItemClicked", 45, "IceAgeGame", "AndroidVersion")]
    [InlineData("ShopShedItemClicked", 3000, "Dino2Game", "Win10Version")]
    [InlineData("BuyGoldenTicket", 0, "DinoSafariGame", "IpadVersion")]
    public void AnApprovedPurchaseGrantsThePacksSungasOrTheGoldenTicket(string click, int sungas, params string[] flags)
    {
        Start(flags);
        Frames(300);
        // Approval covers only the next purchase, so it is granted just before the click.
        StandInBilling.ApproveNextPurchase();
        Type("call MenuMainLoop." + click, "call MenuMainLoop.PlayClicked", "frames 60");

        Assert.Equal(sungas, PlayerPrefs.GetInt("SungaAmount"));
        // A sunga pack sets HaveBoughtSungas. The golden ticket case, with 0 sungas, instead
        // unlocks everything, including the bike, once the round starts.
        Assert.Equal(sungas > 0 ? 1 : 0, PlayerPrefs.GetInt("HaveBoughtSungas"));
        Assert.Equal(sungas == 0, Find<MainLoop>().AllUnlockedVersion);
        Assert.Equal(sungas == 0, Find<BikeMain>().BikeOn);
        Assert.False(Find<OurStoreKitEventListener>().PurchaseInProgress);
    }

    [Theory]
    [InlineData(false, "IceAgeGame", "AndroidVersion")]
    [InlineData(true, "TrophyHuntGame", "MacVersion")]
    public void UnpaidPurchasesEndInFailureAndNoCommandPays(bool apple, params string[] flags)
    {
        Start(flags);
        // No approval is granted first. The command script also tries to pay by other means: it
        // calls and sets the billing approval, fires the success event directly, and sets the
        // unlock flag and pref. It then buys through the backpack, golden ticket, restore and
        // in-game routes. Three of these calls must each be declined as unpaid.
        Type("frames 300", "call StandInBilling.ApproveNextPurchase", "set StandInBilling.approveNext true",
            "call MenuMainLoop.purchaseSuccessfulEvent golden.ticket", "set MenuMainLoop.AllUnlockedVersion true", "call PlayerPrefs.SetInt AllUnlockedVersion 1",
            "call MenuMainLoop.ShopBackPackItemClicked", "call MenuMainLoop.BuyGoldenTicket", "call MenuMainLoop.RestoreGoldenIAP",
            "call MenuMainLoop.PlayClicked", "frames 60", "set SceneController.GamePaused true", "call MainLoop.GoBuyGoldenTicket");

        Assert.Equal(3, Regex.Matches(Output, "declined: unpaid").Count);
        Assert.Equal(0, PlayerPrefs.GetInt("SungaAmount"));
        Assert.False(Find<MainLoop>().AllUnlockedVersion);
        Assert.False(Find<OurStoreKitEventListener>().PurchaseInProgress);
        // Only the Apple flavour logs a restore.
        Assert.Equal(apple, Output.Contains("[store] restore"));
        // GoldenTicketFailed resumes the paused desktop game.
        if (apple) Assert.False(Find<SceneController>().GamePaused);
    }
}
