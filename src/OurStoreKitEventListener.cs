/*
 * Registers in-app purchase products with Unity IAP and starts purchases for whichever store and
 * game the flags on Script select. BeginStart calls InitializePurchasing, which fills a
 * ConfigurationBuilder from per-store arrays of product IDs or from fixed strings and hands it to
 * UnityPurchasing.Initialize. Unity IAP then calls OnInitialized, which stores the controller and
 * extensions in static fields. PurchaseItem and PurchaseGoldenTicket walk the same flags to pick
 * one ID and pass it to BuyIAP, which starts a purchase only after initialization has finished.
 * The result comes back through ProcessPurchase or OnPurchaseFailed, which clear
 * PurchaseInProgress and report to Script.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Acts as the IStoreListener passed to UnityPurchasing.Initialize, so Unity IAP calls
/// OnInitialized, OnInitializeFailed, ProcessPurchase and OnPurchaseFailed on this component. Every
/// public entry point reads flags from Script without a null check, so Script must be assigned
/// before BeginStart, PurchaseItem or PurchaseGoldenTicket runs. For a given set of flags,
/// registration and purchase must pick the same ID, because BuyIAP drops any ID the store
/// controller does not know.
/// </summary>
public class OurStoreKitEventListener : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// PurchaseItem sets this to its ItemNo before any branching. It therefore holds the last
    /// requested slot even when the flags match no branch and no purchase starts. Nothing in this
    /// class reads it back, and the purchase callbacks report the product ID rather than this
    /// index.
    /// </summary>
    public int productIndex;
    /// <summary>
    /// Every product array in this class is read as eight slots. Entries 0 to 6 are registered as
    /// consumables, and entry 7 is the single non-consumable that PurchaseGoldenTicket buys. For
    /// the selected game, an array shorter than eight throws IndexOutOfRangeException inside
    /// InitializePurchasing, and a null array throws NullReferenceException. The arrays under these
    /// two headings serve non-Mac builds with UniversalVersion, IphoneVersion or IpadVersion set.
    /// </summary>
    [Header("Universal IOS")]
    [Header("Zombie")]
    public string[] ZombieFortressIAP;
    public string[] ZombieFortressProIAP;
    public string[] ZombieDinoIAP;
    public string[] ZombieDinoProIAP;
    public string[] ZombieSafariIAP;
    public string[] ZombieSafariProIAP;
    public string[] ZombieIceAgeIAP;
    public string[] ZombieIceAgeProIAP;
    public string[] ZombieTrophyIAP;
    public string[] ZombieTrophyProIAP;
    /// <summary>
    /// These arrays replace the ones above whenever MacVersion is set, because every Apple branch
    /// tests MacVersion before any other device flag. FreeVersion again chooses between the plain
    /// and the Pro array. A build with MacVersion and IpadVersion both set therefore uses these
    /// arrays, never the iPad ones.
    /// </summary>
    [Header("Zombie MAC")]
    public string[] ZombieFortressMacIAP;
    public string[] ZombieFortressProMacIAP;
    public string[] ZombieDinoMacIAP;
    public string[] ZombieDinoProMacIAP;
    public string[] ZombieSafariMacIAP;
    public string[] ZombieSafariProMacIAP;
    public string[] ZombieIceAgeMacIAP;
    public string[] ZombieIceAgeProMacIAP;
    public string[] ZombieTrophyMacIAP;
    public string[] ZombieTrophyProMacIAP;
    /// <summary>
    /// Only free arrays exist in this group. InitializePurchasing registers them when the runtime
    /// platform is tvOS, while PurchaseItem and PurchaseGoldenTicket read them when
    /// Script.IOSTVVersion is set. With FreeVersion false, those two methods start nothing on this
    /// path. A purchase reaches the store only when the platform check and the flag agree on the
    /// same device.
    /// </summary>
    [Header("Hunters TV")]
    public string[] Dino2TVIAP;
    public string[] IceAgeTVIAP;
    public string[] TrophyTVIAP;
    public string[] Safari2TVIAP;
    public string[] DinoAssassinTVIAP;
    public string[] DinosaurSafariTVIAP;
    public string[] SafariTVIAP;
    /// <summary>
    /// Read for Dino2Game, IceAgeGame and TrophyHuntGame on non-Mac Apple builds. These three games
    /// have no iPad arrays, so the same IDs serve iPhone, iPad and universal builds. The games
    /// under the iPhone and iPad headings are split by device instead.
    /// </summary>
    [Header("Hunters")]
    public string[] Dino2IAP;
    public string[] Dino2ProIAP;
    public string[] IceAgeIAP;
    public string[] IceAgeProIAP;
    public string[] TrophyIAP;
    public string[] TrophyProIAP;
    /// <summary>
    /// MacVersion arrays for the hunting games, in free and Pro pairs. Safari2 and DinoAssassin are
    /// grouped here, while their non-Mac arrays sit under the iPhone and iPad headings further
    /// down.
    /// </summary>
    [Header("Hunters MAC")]
    public string[] Dino2MacIAP;
    public string[] Dino2ProMacIAP;
    public string[] IceAgeMacIAP;
    public string[] IceAgeProMacIAP;
    public string[] TrophyMacIAP;
    public string[] TrophyProMacIAP;
    public string[] Safari2MacIAP;
    public string[] Safari2ProMacIAP;
    public string[] DinoAssassinMacIAP;
    public string[] DinoAssassinProMacIAP;
    /// <summary>
    /// Mac arrays for DinoSafariGame and Safari4x4Game. The fields named Safari without a suffix
    /// belong to the Safari4x4Game flag, as every branch in InitializePurchasing and PurchaseItem
    /// shows.
    /// </summary>
    [Header("Legacy Hunters MAC")]
    public string[] DinosaurSafariMacIAP;
    public string[] DinosaurSafariProMacIAP;
    public string[] SafariMacIAP;
    public string[] SafariProMacIAP;
    /// <summary>
    /// For DinoAssassin, DinosaurSafari, Safari and Safari2, non-Mac Apple builds split by device.
    /// These arrays are used whenever IpadVersion is false, which includes UniversalVersion and
    /// IphoneVersion builds. Each array has a free and a Pro variant, chosen by FreeVersion.
    /// </summary>
    [Header("iPhone IOS")]
    public string[] DinoAssassinIAP;
    public string[] DinoAssassinProIAP;
    public string[] DinosaurSafariIAP;
    public string[] DinosaurSafariProIAP;
    public string[] SafariIAP;
    public string[] SafariProIAP;
    public string[] Safari2IAP;
    public string[] Safari2ProIAP;
    /// <summary>
    /// Chosen over the iPhone arrays when IpadVersion is true and MacVersion is false. Only the
    /// four games listed here have an iPad split; every other game ignores IpadVersion.
    /// </summary>
    [Header("iPad IOS")]
    public string[] DinoAssassinIpadIAP;
    public string[] DinoAssassinProIpadIAP;
    public string[] DinosaurSafariIpadIAP;
    public string[] DinosaurSafariProIpadIAP;
    public string[] SafariIpadIAP;
    public string[] SafariProIpadIAP;
    public string[] Safari2IpadIAP;
    public string[] Safari2ProIpadIAP;
    /// <summary>
    /// Arrays for builds with Script.Win10Version set, where FreeVersion picks the plain array and
    /// otherwise the Pro one. Registration adds every game whose flag is set. PurchaseItem and
    /// PurchaseGoldenTicket, however, stop at the first matching game in a fixed order, so with
    /// several game flags on, purchases only ever reach the first one.
    /// </summary>
    [Header("Hunters W10")]
    public string[] Dino2W10IAP;
    public string[] Dino2ProW10IAP;
    public string[] IceAgeW10IAP;
    public string[] IceAgeProW10IAP;
    public string[] TrophyW10IAP;
    public string[] TrophyProW10IAP;
    public string[] Safari2W10IAP;
    public string[] Safari2ProW10IAP;
    public string[] DinoAssassinW10IAP;
    public string[] DinoAssassinProW10IAP;
    /// <summary>
    /// Legacy Win10 arrays for DinoSafariGame and Safari4x4Game, with the same free and Pro pairing
    /// and the same eight-slot layout.
    /// </summary>
    [Header("Legacy Hunters W10")]
    public string[] DinosaurSafariW10IAP;
    public string[] DinosaurSafariProW10IAP;
    public string[] SafariW10IAP;
    public string[] SafariProW10IAP;
    /// <summary>
    /// Registered on AndroidVersion builds with AmazonVersion set, and only when FreeVersion is
    /// true, so a paid AmazonVersion build registers nothing from these arrays. PurchaseItem
    /// indexes them directly with ItemNo. PurchaseGoldenTicket on this store passes fixed strings
    /// instead of reading slot 7, so a ticket purchase goes through only if slot 7 holds exactly
    /// the string that method uses for the game.
    /// </summary>
    [Header("Hunters Kindle")]
    public string[] Dino2KindleIAP;
    public string[] IceAgeKindleIAP;
    public string[] TrophyKindleIAP;
    public string[] Safari2KindleIAP;
    public string[] DinoAssassinKindleIAP;
    /// <summary>
    /// Legacy Kindle arrays for DinoSafariGame and Safari4x4Game. The free-only rule of the group
    /// above applies to them too.
    /// </summary>
    [Header("Legacy Hunters Kindle")]
    public string[] DinosaurSafariKindleIAP;
    public string[] SafariKindleIAP;
    /// <summary>
    /// On free AmazonVersion builds the zombie products are registered from these arrays.
    /// PurchaseItem builds the zombie IDs from fixed strings beginning with zom, and
    /// PurchaseGoldenTicket also uses fixed strings. Slots 0 to 7 must therefore equal those
    /// strings, or BuyIAP will not find the products. This store has no Pro variant.
    /// </summary>
    [Header("Zombie Kindle")]
    public string[] ZombieFortressKindleIAP;
    public string[] ZombieDinoKindleIAP;
    public string[] ZombieSafariKindleIAP;
    public string[] ZombieIceAgeKindleIAP;
    public string[] ZombieTrophyKindleIAP;
    /// <summary>
    /// Read only when Script.FBVersion is set. InitializePurchasing handles this store first and
    /// returns straight after initializing, so an FBVersion build registers no other store's
    /// products. Purchases use these arrays only when FreeVersion is true.
    /// </summary>
    [Header("Hunters FB")]
    public string[] Dino2FBIAP;
    public string[] IceAgeFBIAP;
    public string[] TrophyFBIAP;
    public string[] Safari2FBIAP;
    public string[] DinoAssassinFBIAP;
    /// <summary>
    /// Legacy FB arrays for DinoSafariGame and Safari4x4Game, following the same eight-slot layout.
    /// </summary>
    [Header("Legacy Hunters FB")]
    public string[] DinosaurSafariFBIAP;
    public string[] SafariFBIAP;
    public string GoldenBoneIDIAP;
    private GameObject TmpObj;
    /// <summary>
    /// ProcessPurchase and OnPurchaseFailed clear this flag when a purchase ends, and this class
    /// never sets it to true. When BuyIAP returns without starting a purchase, no callback arrives,
    /// so the flag keeps whatever value it had.
    /// </summary>
    public bool PurchaseInProgress;
    /// <summary>
    /// Supplies every store, platform, game and free/Pro flag that drives the branches here. It
    /// also receives purchaseSuccessfulEvent and FailedToBuy. Every public method reads it without
    /// a null check.
    /// </summary>
    public MenuMainLoop Script;
    /// <summary>
    /// Static, so it is shared by every instance and outlives this component. Once any instance has
    /// been initialized, BeginStart on a later instance finds it set and skips initialization. It
    /// stays null until Unity IAP calls OnInitialized.
    /// </summary>
    private static IStoreController controller;
    /// <summary>
    /// Set in the same call as controller, and IsInitialized requires both. RestorePurchases takes
    /// the Apple extension from it.
    /// </summary>
    private static IExtensionProvider extensions;

    public void FindScripts()
    {
    }

    /// <summary>
    /// Entry point for setting up purchasing. AllUnlockedVersion and AmazonUnderVersion builds
    /// return at once. Otherwise initialization starts only while no controller exists, so a repeat
    /// call after success does nothing. While an earlier Initialize is still pending, controller is
    /// still null, so a second call builds and submits the product list again.
    /// </summary>
    public void BeginStart()
    {
        // On these builds controller stays null, so BuyIAP and RestorePurchases return without
        // doing anything for the whole session unless another path calls InitializePurchasing.
        if (Script.AllUnlockedVersion || Script.AmazonUnderVersion)
        {
            return;
        }

        // This test checks only controller, while InitializePurchasing checks controller and
        // extensions together. OnInitialized sets both in one call, so the two tests agree.
        if (controller == null)
        {
            InitializePurchasing();
        }
    }

    /// <summary>
    /// True only after OnInitialized has run with non-null arguments. BuyIAP, RestorePurchases and
    /// InitializePurchasing all use this as their gate.
    /// </summary>
    private bool IsInitialized()
    {
        return controller != null && extensions != null;
    }

    /// <summary>
    /// Called when Unity IAP encounters an unrecoverable initialization error.
    /// </summary>
    /// <param name="error"></param>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    /// <summary>
    /// Unity IAP calls this once the store has answered for the registered product list. Storing
    /// both objects in static fields makes IsInitialized true, which unblocks BuyIAP and
    /// RestorePurchases.
    /// </summary>
    public void OnInitialized(IStoreController StoreController, IExtensionProvider StoreExtensions)
    {
        // Overall Purchasing system, configured with products for this application.
        controller = StoreController;
        // Store specific subsystem, for accessing device-specific store features.
        extensions = StoreExtensions;
    }

    /// <summary>
    /// Starts a purchase for one product ID. The call is silently dropped in three cases:
    /// initialization has not finished, the ID was never added to the builder, or the store reports
    /// the product as unavailable. In those cases neither ProcessPurchase nor OnPurchaseFailed
    /// runs, so Script is told nothing.
    /// </summary>
    public void BuyIAP(string productId)
    {
        if (IsInitialized())
        {
            // WithID searches only the products registered at initialization and returns null for
            // any other ID. This is why each ID chosen in PurchaseItem and PurchaseGoldenTicket
            // must also appear in InitializePurchasing for the same flags.
            Product product = controller.products.WithID(productId);
            if (product != null && product.availableToPurchase)
            {
                // Asynchronous: the result arrives later, in ProcessPurchase on success or in
                // OnPurchaseFailed otherwise, possibly frames after this method returns.
                controller.InitiatePurchase(productId);
            }
        }
    }


    /// <summary>
    /// Asks the store to replay earlier purchases, on iPhone, macOS and tvOS players only; other
    /// platforms return without doing anything. Each restored product arrives through
    /// ProcessPurchase, so Script receives purchaseSuccessfulEvent for it just as for a new
    /// purchase.
    /// </summary>
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            return;
        }

        // The check uses the runtime platform rather than Script flags. A MacVersion build running
        // as an OSXPlayer can therefore restore, while the same flag on another player cannot.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.tvOS)
        {
            // Fetch the Apple store-specific subsystem.
            var apple = extensions.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
            });
        }
    }

    /// <summary>
    /// Unity IAP calls this on success, for new purchases and restored ones alike. It clears
    /// PurchaseInProgress, passes the store product ID to Script.purchaseSuccessfulEvent, and tells
    /// the store the transaction is finished.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        bool validPurchase = true;

        // Unlock the appropriate content here.
        PurchaseInProgress = false;

        if (validPurchase)
        {
            // Passes the ID exactly as it was registered, for example golden.ticket on a
            // non-Amazon Android build, not the ItemNo slot. The receiver gets the string, not
            // productIndex.
            Script.purchaseSuccessfulEvent(e.purchasedProduct.definition.id);
        }

        // Returning Complete tells Unity IAP that no further handling is needed. A consumable is
        // then finished and is not delivered again on a later launch.
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Unity IAP calls this on failure, including when the user cancels. It clears
    /// PurchaseInProgress and calls Script.FailedToBuy. The product and reason arguments are not
    /// passed on.
    /// </summary>
    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        PurchaseInProgress = false;
        Script.FailedToBuy();
    }


    /// <summary>
    /// Builds the product catalogue from the Script flags and starts Unity IAP. The store sections
    /// are plain if blocks, so Android, Win10, the tvOS runtime check and the Apple flags can each
    /// add products to the same builder; only the FBVersion section returns early. Within a
    /// section, every game flag that is set adds its eight products, so registration adds up across
    /// games even where the purchase methods pick just one.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.

        if (Script.FBVersion)
        {
            // The game flags here are independent ifs, so a build with several game flags
            // registers all their products. No FreeVersion test applies in this section, although
            // purchases on FBVersion builds require FreeVersion.
            if (Script.AssassinGame)
            {
                // Slots 0 to 6 become consumables and slot 7 the non-consumable, the layout every
                // array in this class follows. For example, DinoAssassinFBIAP needs at least eight
                // entries; with only seven, reading slot 7 throws before Initialize is reached,
                // and purchasing never starts.
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(DinoAssassinFBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(DinoAssassinFBIAP[7], ProductType.NonConsumable);
            }
            if (Script.IceAgeGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(IceAgeFBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(IceAgeFBIAP[7], ProductType.NonConsumable);
            }
            if (Script.Safari2Game)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(Safari2FBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(Safari2FBIAP[7], ProductType.NonConsumable);
            }
            if (Script.Dino2Game)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(Dino2FBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(Dino2FBIAP[7], ProductType.NonConsumable);
            }
            if (Script.TrophyHuntGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(TrophyFBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(TrophyFBIAP[7], ProductType.NonConsumable);
            }
            // DinoSafariGame and Safari4x4Game read the DinosaurSafari and plain Safari arrays.
            // The same pairing of flag to array name holds in every store section below.
            if (Script.DinoSafariGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(DinosaurSafariFBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(DinosaurSafariFBIAP[7], ProductType.NonConsumable);
            }
            if (Script.Safari4x4Game)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(SafariFBIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(SafariFBIAP[7], ProductType.NonConsumable);
            }
            // The FBVersion section initializes here and returns at once. The Android, Win10, tvOS
            // and Apple sections below are skipped even if their flags are also set, and the
            // shared Initialize call at the end of the method is never reached twice.
            UnityPurchasing.Initialize(this, builder);
            return;
        }

        // Android splits between AmazonVersion, which uses the Kindle arrays, and every other
        // Android store, which uses fixed IDs. No return follows this section, so a build with
        // AndroidVersion and Win10Version both set registers both lists.
        if (Script.AndroidVersion)
        {
            // Every game test below also requires FreeVersion, so a paid AmazonVersion build
            // reaches Initialize with no products from this section.
            if (Script.AmazonVersion)
            {
                // On this store the individual zombie flags (ZombieFortress, ZombieDinoGame and so
                // on) select arrays, whereas the non-Amazon branch further down tests only
                // ZombieGame.
                if (Script.ZombieFortress && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(ZombieFortressKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(ZombieFortressKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.ZombieDinoGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(ZombieDinoKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(ZombieDinoKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.ZombieIceAgeGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(ZombieIceAgeKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(ZombieIceAgeKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.ZombieSafariGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(ZombieSafariKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(ZombieSafariKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.ZombieTrophyGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(ZombieTrophyKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(ZombieTrophyKindleIAP[7], ProductType.NonConsumable);
                }
                // The hunting games on this store use their Kindle arrays. PurchaseItem reads
                // these same arrays with ItemNo, so registered and purchased IDs match slot for
                // slot.
                if (Script.AssassinGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(DinoAssassinKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(DinoAssassinKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.IceAgeGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(IceAgeKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(IceAgeKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.Safari2Game && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(Safari2KindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(Safari2KindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.Dino2Game && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(Dino2KindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(Dino2KindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.TrophyHuntGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(TrophyKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(TrophyKindleIAP[7], ProductType.NonConsumable);
                }
                if (Script.DinoSafariGame && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(DinosaurSafariKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(DinosaurSafariKindleIAP[7], ProductType.NonConsumable);
                }
                // Safari4x4Game on this store reads SafariKindleIAP. Like every branch in this
                // section, it adds nothing when FreeVersion is false.
                if (Script.Safari4x4Game && Script.FreeVersion)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(SafariKindleIAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(SafariKindleIAP[7], ProductType.NonConsumable);
                }
            }
            else
            {

                // Non-Amazon Android registers fixed IDs instead of arrays and splits only on
                // ZombieGame; the individual zombie and hunting game flags play no part here. Slot
                // 7 is golden.ticket in both lists, which is the ID PurchaseGoldenTicket buys on
                // these builds.
                if (Script.ZombieGame)
                {
                    builder.AddProduct("handful.10.sungas", ProductType.Consumable);
                    builder.AddProduct("satchel.20.sungas", ProductType.Consumable);
                    builder.AddProduct("backpack.45.sungas", ProductType.Consumable);
                    builder.AddProduct("chest.65.sungas", ProductType.Consumable);
                    builder.AddProduct("cart.80.sungas", ProductType.Consumable);
                    builder.AddProduct("wagon.125.sungas", ProductType.Consumable);
                    builder.AddProduct("shed.250.sungas", ProductType.Consumable);
                    builder.AddProduct("golden.ticket", ProductType.NonConsumable);
                }
                else
                {

                    // Slots 0 to 2 and 7 share their IDs with the ZombieGame list, while slots 3
                    // to 6 differ. PurchaseItem repeats this exact mapping by hand, so a change to
                    // either list has to be made in both places.
                    builder.AddProduct("handful.10.sungas", ProductType.Consumable);
                    builder.AddProduct("satchel.20.sungas", ProductType.Consumable);
                    builder.AddProduct("backpack.45.sungas", ProductType.Consumable);
                    builder.AddProduct("chest.100.sungas", ProductType.Consumable);
                    builder.AddProduct("cart.300.sungas", ProductType.Consumable);
                    builder.AddProduct("wagon.1000.sungas", ProductType.Consumable);
                    builder.AddProduct("shed.3000.sungas", ProductType.Consumable);
                    builder.AddProduct("golden.ticket", ProductType.NonConsumable);
                }
            }
        }
        // Checked whether or not the Android section ran. Unlike the Android section, this one
        // registers for both free and paid builds, with FreeVersion choosing between the plain and
        // Pro W10 arrays for every game.
        if (Script.Win10Version)
        {
            
            // Free W10 arrays, one eight-slot block for each game flag that is set.
            if (Script.FreeVersion)
            {
                if (Script.AssassinGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(DinoAssassinW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(DinoAssassinW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.IceAgeGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(IceAgeW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(IceAgeW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.Safari2Game)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(Safari2W10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(Safari2W10IAP[7], ProductType.NonConsumable);
                }
                if (Script.Dino2Game)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(Dino2W10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(Dino2W10IAP[7], ProductType.NonConsumable);
                }
                if (Script.TrophyHuntGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(TrophyW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(TrophyW10IAP[7], ProductType.NonConsumable);
                }
                // DinoSafariGame and Safari4x4Game take the legacy W10 arrays, with the same
                // eight-slot rule as the rest.
                if (Script.DinoSafariGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(DinosaurSafariW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(DinosaurSafariW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.Safari4x4Game)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(SafariW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(SafariW10IAP[7], ProductType.NonConsumable);
                }
            }
            else
            {
                // Pro W10 arrays, used when FreeVersion is false. The slot layout is the same, so
                // PurchaseItem can index free and Pro arrays with the same ItemNo.
                if (Script.AssassinGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(DinoAssassinProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(DinoAssassinProW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.IceAgeGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(IceAgeProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(IceAgeProW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.Safari2Game)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(Safari2ProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(Safari2ProW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.Dino2Game)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(Dino2ProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(Dino2ProW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.TrophyHuntGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(TrophyProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(TrophyProW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.DinoSafariGame)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(DinosaurSafariProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(DinosaurSafariProW10IAP[7], ProductType.NonConsumable);
                }
                if (Script.Safari4x4Game)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        builder.AddProduct(SafariProW10IAP[i], ProductType.Consumable);
                    }
                    builder.AddProduct(SafariProW10IAP[7], ProductType.NonConsumable);
                }
            }
        }
        // This section is keyed on the runtime platform, whereas the purchase methods test
        // Script.IOSTVVersion. Only free TV arrays exist, and they are registered whatever
        // FreeVersion holds.
        if (Application.platform == RuntimePlatform.tvOS)
        {
            if (Script.AssassinGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(DinoAssassinTVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(DinoAssassinTVIAP[7], ProductType.NonConsumable);
            }
            if (Script.IceAgeGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(IceAgeTVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(IceAgeTVIAP[7], ProductType.NonConsumable);
            }
            if (Script.Safari2Game)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(Safari2TVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(Safari2TVIAP[7], ProductType.NonConsumable);
            }
            // Dino2Game on tvOS uses Dino2TVIAP; as in every TV branch, all eight slots must be
            // present.
            if (Script.Dino2Game)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(Dino2TVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(Dino2TVIAP[7], ProductType.NonConsumable);
            }
            if (Script.TrophyHuntGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(TrophyTVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(TrophyTVIAP[7], ProductType.NonConsumable);
            }
            if (Script.DinoSafariGame)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(DinosaurSafariTVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(DinosaurSafariTVIAP[7], ProductType.NonConsumable);
            }
            if (Script.Safari4x4Game)
            {
                for (int i = 0; i < 7; i++)
                {
                    builder.AddProduct(SafariTVIAP[i], ProductType.Consumable);
                }
                builder.AddProduct(SafariTVIAP[7], ProductType.NonConsumable);
            }
        }
        // Apple builds are selected by any of four flags. Inside, each game tests MacVersion
        // first, so a build with MacVersion and another Apple flag uses the Mac arrays.
        // FreeVersion then chooses between free and Pro.
        if (Script.MacVersion || Script.UniversalVersion || Script.IphoneVersion || Script.IpadVersion)
        {
            // The zombie games have no iPad variant, so iPhone, iPad and universal builds all
            // reach the same non-Mac array.
            if (Script.ZombieFortress)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieFortressMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieFortressMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieFortressProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieFortressProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    { 
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieFortressIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieFortressIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieFortressProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieFortressProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            // ZombieDinoGame follows the same two-level split: MacVersion first, then FreeVersion.
            if (Script.ZombieDinoGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieDinoMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieDinoMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieDinoProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieDinoProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieDinoIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieDinoIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieDinoProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieDinoProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            if (Script.ZombieIceAgeGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieIceAgeMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieIceAgeMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieIceAgeProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieIceAgeProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieIceAgeIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieIceAgeIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieIceAgeProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieIceAgeProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            if (Script.ZombieSafariGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieSafariMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieSafariMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieSafariProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieSafariProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieSafariIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieSafariIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieSafariProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieSafariProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            // ZombieTrophyGame closes the zombie games. Each zombie flag is an independent if, so
            // a build with two zombie flags registers both sets of eight products.
            if (Script.ZombieTrophyGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieTrophyMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieTrophyMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieTrophyProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieTrophyProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieTrophyIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieTrophyIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(ZombieTrophyProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(ZombieTrophyProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            // From this game on, the non-Mac branch adds a third choice. IpadVersion selects the
            // iPad arrays, and UniversalVersion or IphoneVersion builds fall through to the iPhone
            // arrays. For example, a free iPad build with AssassinGame registers
            // DinoAssassinIpadIAP.
            if (Script.AssassinGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(DinoAssassinMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(DinoAssassinMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(DinoAssassinProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(DinoAssassinProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        // IpadVersion is tested inside the FreeVersion split here, while
                        // PurchaseGoldenTicket tests it before that split. Both orders lead to the
                        // same array for a given set of flags.
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinoAssassinIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinoAssassinIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinoAssassinIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinoAssassinIAP[7], ProductType.NonConsumable);
                        }
                    }
                    else
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinoAssassinProIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinoAssassinProIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinoAssassinProIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinoAssassinProIAP[7], ProductType.NonConsumable);
                        }
                    }
                }
            }
            // IceAgeGame, Dino2Game and TrophyHuntGame have no iPad arrays, so IpadVersion is
            // ignored and only MacVersion and FreeVersion matter.
            if (Script.IceAgeGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(IceAgeMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(IceAgeMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(IceAgeProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(IceAgeProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(IceAgeIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(IceAgeIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(IceAgeProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(IceAgeProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            if (Script.Dino2Game)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(Dino2MacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(Dino2MacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(Dino2ProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(Dino2ProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(Dino2IAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(Dino2IAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(Dino2ProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(Dino2ProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            // TrophyHuntGame ends the games without an iPad split. An iPad build with this flag
            // registers TrophyIAP or TrophyProIAP.
            if (Script.TrophyHuntGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(TrophyMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(TrophyMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(TrophyProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(TrophyProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(TrophyIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(TrophyIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(TrophyProIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(TrophyProIAP[7], ProductType.NonConsumable);
                    }
                }
            }
            // DinoSafariGame follows the same three-way split as AssassinGame: Mac, then iPad,
            // then the others.
            if (Script.DinoSafariGame)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(DinosaurSafariMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(DinosaurSafariMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(DinosaurSafariProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(DinosaurSafariProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinosaurSafariIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinosaurSafariIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinosaurSafariIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinosaurSafariIAP[7], ProductType.NonConsumable);
                        }
                    }
                    else
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinosaurSafariProIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinosaurSafariProIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(DinosaurSafariProIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(DinosaurSafariProIAP[7], ProductType.NonConsumable);
                        }
                    }
                }
            }
            // Safari4x4Game uses the arrays named Safari without a suffix, with the same iPad
            // split.
            if (Script.Safari4x4Game)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(SafariMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(SafariMacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(SafariProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(SafariProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(SafariIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(SafariIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(SafariIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(SafariIAP[7], ProductType.NonConsumable);
                        }
                    }
                    else
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(SafariProIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(SafariProIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(SafariProIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(SafariProIAP[7], ProductType.NonConsumable);
                        }
                    }
                }
            }
            // Safari2Game completes the games that have iPad arrays. A Pro universal build with
            // this flag registers Safari2ProIAP, because IpadVersion is false.
            if (Script.Safari2Game)
            {
                if (Script.MacVersion)
                {
                    if (Script.FreeVersion)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(Safari2MacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(Safari2MacIAP[7], ProductType.NonConsumable);
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            builder.AddProduct(Safari2ProMacIAP[i], ProductType.Consumable);
                        }
                        builder.AddProduct(Safari2ProMacIAP[7], ProductType.NonConsumable);
                    }
                }
                else
                {
                    if (Script.FreeVersion)
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(Safari2IpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(Safari2IpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(Safari2IAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(Safari2IAP[7], ProductType.NonConsumable);
                        }
                    }
                    else
                    {
                        if (Script.IpadVersion)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(Safari2ProIpadIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(Safari2ProIpadIAP[7], ProductType.NonConsumable);
                        }
                        else
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                builder.AddProduct(Safari2ProIAP[i], ProductType.Consumable);
                            }
                            builder.AddProduct(Safari2ProIAP[7], ProductType.NonConsumable);
                        }
                    }
                }
            }
        }

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Starts buying consumable slot ItemNo for the current build, using the same flags as
    /// InitializePurchasing so that the chosen ID was registered there. Stores are tried in the
    /// order Android, Win10, IOSTVVersion, FBVersion, then the Apple games, and the first match
    /// wins. Array branches index with ItemNo unchecked: a value outside the array throws
    /// IndexOutOfRangeException, and 7 reaches the non-consumable slot. The fixed-string branches
    /// start nothing for values outside 0 to 6.
    /// </summary>
    public void PurchaseItem(int ItemNo)
    {
        productIndex = ItemNo;
        // Android is handled entirely here and then returns, so no later store flag is consulted
        // on an AndroidVersion build.
        if (Script.AndroidVersion)
        {
            // Unlike the other stores, the Amazon checks below are independent ifs. With several
            // game flags set, one call starts one purchase for each matching game. Each check also
            // requires FreeVersion, so a paid build starts nothing.
            if (Script.AmazonVersion)
            {
                // Zombie games build their ID from fixed strings rather than reading an array. The
                // ItemNo tests are separate ifs, but only one of them can match, so each game
                // starts at most one purchase.
                if (Script.ZombieFortress && Script.FreeVersion)
                {
                    if (ItemNo == 0)
                    {
                        BuyIAP("zom.handful.10.sungas");
                    }
                    if (ItemNo == 1)
                    {
                        BuyIAP("zom.satchel.20.sungas");
                    }
                    if (ItemNo == 2)
                    {
                        BuyIAP("zom.backpack.45.sungas");
                    }
                    if (ItemNo == 3)
                    {
                        BuyIAP("zom.chest.65.sungas");
                    }
                    if (ItemNo == 4)
                    {
                        BuyIAP("zom.cart.80.sungas");
                    }
                    if (ItemNo == 5)
                    {
                        BuyIAP("zom.wagon.125.sungas");
                    }
                    if (ItemNo == 6)
                    {
                        BuyIAP("zom.shed.250.sungas");
                    }
                }
                // Same slot order as ZombieFortress, with its own fixed prefix. These strings must
                // equal the entries of ZombieDinoKindleIAP for WithID to find them.
                if (Script.ZombieDinoGame && Script.FreeVersion)
                {
                    if (ItemNo == 0)
                    {
                        BuyIAP("zom.dino.handful.10.sungas");
                    }
                    if (ItemNo == 1)
                    {
                        BuyIAP("zom.dino.satchel.20.sungas");
                    }
                    if (ItemNo == 2)
                    {
                        BuyIAP("zom.dino.backpack.45.sungas");
                    }
                    if (ItemNo == 3)
                    {
                        BuyIAP("zom.dino.chest.65.sungas");
                    }
                    if (ItemNo == 4)
                    {
                        BuyIAP("zom.dino.cart.80.sungas");
                    }
                    if (ItemNo == 5)
                    {
                        BuyIAP("zom.dino.wagon.125.sungas");
                    }
                    if (ItemNo == 6)
                    {
                        BuyIAP("zom.dino.shed.250.sungas");
                    }
                }
                // ZombieIceAgeGame mapping; these strings must match ZombieIceAgeKindleIAP slot
                // for slot.
                if (Script.ZombieIceAgeGame && Script.FreeVersion)
                {
                    if (ItemNo == 0)
                    {
                        BuyIAP("zom.ice.handful.10.sungas");
                    }
                    if (ItemNo == 1)
                    {
                        BuyIAP("zom.ice.satchel.20.sungas");
                    }
                    if (ItemNo == 2)
                    {
                        BuyIAP("zom.ice.backpack.45.sungas");
                    }
                    if (ItemNo == 3)
                    {
                        BuyIAP("zom.ice.chest.65.sungas");
                    }
                    if (ItemNo == 4)
                    {
                        BuyIAP("zom.ice.cart.80.sungas");
                    }
                    if (ItemNo == 5)
                    {
                        BuyIAP("zom.ice.wagon.125.sungas");
                    }
                    if (ItemNo == 6)
                    {
                        BuyIAP("zom.ice.shed.250.sungas");
                    }
                }
                // ZombieSafariGame mapping; these strings must match ZombieSafariKindleIAP slot
                // for slot.
                if (Script.ZombieSafariGame && Script.FreeVersion)
                {
                    if (ItemNo == 0)
                    {
                        BuyIAP("zom.safari.handful.10.sungas");
                    }
                    if (ItemNo == 1)
                    {
                        BuyIAP("zom.safari.satchel.20.sungas");
                    }
                    if (ItemNo == 2)
                    {
                        BuyIAP("zom.safari.backpack.45.sungas");
                    }
                    if (ItemNo == 3)
                    {
                        BuyIAP("zom.safari.chest.65.sungas");
                    }
                    if (ItemNo == 4)
                    {
                        BuyIAP("zom.safari.cart.80.sungas");
                    }
                    if (ItemNo == 5)
                    {
                        BuyIAP("zom.safari.wagon.125.sungas");
                    }
                    if (ItemNo == 6)
                    {
                        BuyIAP("zom.safari.shed.250.sungas");
                    }
                }
                // ZombieTrophyGame mapping; these strings must match ZombieTrophyKindleIAP slot
                // for slot.
                if (Script.ZombieTrophyGame && Script.FreeVersion)
                {
                    if (ItemNo == 0)
                    {
                        BuyIAP("zom.trophy.handful.10.sungas");
                    }
                    if (ItemNo == 1)
                    {
                        BuyIAP("zom.trophy.satchel.20.sungas");
                    }
                    if (ItemNo == 2)
                    {
                        BuyIAP("zom.trophy.backpack.45.sungas");
                    }
                    if (ItemNo == 3)
                    {
                        BuyIAP("zom.trophy.chest.65.sungas");
                    }
                    if (ItemNo == 4)
                    {
                        BuyIAP("zom.trophy.cart.80.sungas");
                    }
                    if (ItemNo == 5)
                    {
                        BuyIAP("zom.trophy.wagon.125.sungas");
                    }
                    if (ItemNo == 6)
                    {
                        BuyIAP("zom.trophy.shed.250.sungas");
                    }
                }
                // The hunting games use their Kindle array directly, so ItemNo selects the slot.
                // An out-of-range ItemNo throws here, instead of being ignored as in the zombie
                // branches above.
                if (Script.Safari2Game && Script.FreeVersion)
                {
                    BuyIAP(Safari2KindleIAP[ItemNo]);
                }
                if (Script.TrophyHuntGame && Script.FreeVersion)
                {
                    BuyIAP(TrophyKindleIAP[ItemNo]);
                }
                if (Script.IceAgeGame && Script.FreeVersion)
                {
                    BuyIAP(IceAgeKindleIAP[ItemNo]);
                }
                if (Script.Dino2Game && Script.FreeVersion)
                {
                    BuyIAP(Dino2KindleIAP[ItemNo]);
                }
                if (Script.DinoSafariGame && Script.FreeVersion)
                {
                    BuyIAP(DinosaurSafariKindleIAP[ItemNo]);
                }
                if (Script.AssassinGame && Script.FreeVersion)
                {
                    BuyIAP(DinoAssassinKindleIAP[ItemNo]);
                }
                if (Script.Safari4x4Game && Script.FreeVersion)
                {
                    BuyIAP(SafariKindleIAP[ItemNo]);
                }
            }

            else if (Script.ZombieGame)
            {
                // ZombieGame on other Android stores. ItemNo 0 to 6 map to the fixed IDs
                // registered for ZombieGame in InitializePurchasing; any other value starts
                // nothing. The golden ticket is bought through PurchaseGoldenTicket instead.
                if (ItemNo == 0)
                {
                    BuyIAP("handful.10.sungas");
                }
                if (ItemNo == 1)
                {
                    BuyIAP("satchel.20.sungas");
                }
                if (ItemNo == 2)
                {
                    BuyIAP("backpack.45.sungas");
                }
                if (ItemNo == 3)
                {
                    BuyIAP("chest.65.sungas");
                }
                if (ItemNo == 4)
                {
                    BuyIAP("cart.80.sungas");
                }
                if (ItemNo == 5)
                {
                    BuyIAP("wagon.125.sungas");
                }
                if (ItemNo == 6)
                {
                    BuyIAP("shed.250.sungas");
                }
            }
            else
            {
                // Non-zombie mapping. For example, ItemNo 4 starts cart.300.sungas here, while the
                // ZombieGame branch above starts cart.80.sungas for the same slot.
                if (ItemNo == 0)
                {
                    BuyIAP("handful.10.sungas");
                }
                if (ItemNo == 1)
                {
                    BuyIAP("satchel.20.sungas");
                }
                if (ItemNo == 2)
                {
                    BuyIAP("backpack.45.sungas");
                }
                if (ItemNo == 3)
                {
                    BuyIAP("chest.100.sungas");
                }
                if (ItemNo == 4)
                {
                    BuyIAP("cart.300.sungas");
                }
                if (ItemNo == 5)
                {
                    BuyIAP("wagon.1000.sungas");
                }
                if (ItemNo == 6)
                {
                    BuyIAP("shed.3000.sungas");
                }
            }
            // Ends the method, so the store chains below are skipped. The remaining stores share
            // one else-if chain instead.
            return;
        }

        // From here a single store and a single game are chosen through else-if chains. Games are
        // tested in the order Assassin, IceAge, Safari2, Dino2, TrophyHunt, DinoSafari, Safari4x4,
        // so with two game flags set only the first is bought, even though both were registered.
        // Zombie flags are not tested on this store.
        if (Script.Win10Version)
        {
            if (Script.AssassinGame)
            {
                if (Script.FreeVersion)
                {
                    BuyIAP(DinoAssassinW10IAP[ItemNo]);
                }
                else
                {
                    BuyIAP(DinoAssassinProW10IAP[ItemNo]);
                }
            }
            else
                if (Script.IceAgeGame)
                {
                    // Reached only when AssassinGame is false. FreeVersion again decides between
                    // IceAgeW10IAP and IceAgeProW10IAP.
                    if (Script.FreeVersion)
                    {
                        BuyIAP(IceAgeW10IAP[ItemNo]);
                    }
                    else
                    {
                        BuyIAP(IceAgeProW10IAP[ItemNo]);
                    }
                }
                else
                    if (Script.Safari2Game)
                    {
                        if (Script.FreeVersion)
                        {
                            BuyIAP(Safari2W10IAP[ItemNo]);
                        }
                        else
                        {
                            BuyIAP(Safari2ProW10IAP[ItemNo]);
                        }
                    }
                    else
                        if (Script.Dino2Game)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Dino2W10IAP[ItemNo]);
                            }
                            else
                            {
                                BuyIAP(Dino2ProW10IAP[ItemNo]);
                            }
                        }
                        else
                            if (Script.TrophyHuntGame)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(TrophyW10IAP[ItemNo]);
                                }
                                else
                                {
                                    BuyIAP(TrophyProW10IAP[ItemNo]);
                                }
                            }
                            else
                                if (Script.DinoSafariGame)
                                {
                                    // DinoSafariGame reads the legacy W10 arrays; an ItemNo of 8
                                    // or more throws here.
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(DinosaurSafariW10IAP[ItemNo]);
                                    }
                                    else
                                    {
                                        BuyIAP(DinosaurSafariProW10IAP[ItemNo]);
                                    }
                                }
                                else
                                    if (Script.Safari4x4Game)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(SafariW10IAP[ItemNo]);
                                        }
                                        else
                                        {
                                            BuyIAP(SafariProW10IAP[ItemNo]);
                                        }
                                    } 
        } 
        else
            if (Script.IOSTVVersion)
            {

                // Reached only when Win10Version is false. Each TV game buys only when FreeVersion
                // is true. Otherwise the matched game ends without a purchase, and the chain does
                // not fall through to later games.
                if (Script.AssassinGame)
                {
                    if (Script.FreeVersion)
                    {
                        BuyIAP(DinoAssassinTVIAP[ItemNo]);
                    }
                }
                else
                    if (Script.IceAgeGame)
                    {
                        if (Script.FreeVersion)
                        {
                            BuyIAP(IceAgeTVIAP[ItemNo]);
                        }
                    }
                    else
                        if (Script.Safari2Game)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Safari2TVIAP[ItemNo]);
                            }
                        }
                        else
                            if (Script.Dino2Game)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(Dino2TVIAP[ItemNo]);
                                }
                            }
                            else
                                if (Script.TrophyHuntGame)
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(TrophyTVIAP[ItemNo]);
                                    }
                                }
                                else
                                    if (Script.DinoSafariGame)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(DinosaurSafariTVIAP[ItemNo]);
                                        }
                                    }
                                    else
                                        if (Script.Safari4x4Game)
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(SafariTVIAP[ItemNo]);
                                            }
                                        }
            }

            else
                if (Script.FBVersion)
                {
                    // FBVersion purchases follow the TV chain's game order and free-only rule,
                    // reading the FB arrays with ItemNo.
                    if (Script.AssassinGame)
                    {
                        if (Script.FreeVersion)
                        {
                            BuyIAP(DinoAssassinFBIAP[ItemNo]);
                        }
                    }
                    else
                        if (Script.IceAgeGame)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(IceAgeFBIAP[ItemNo]);
                            }
                        }
                        else
                            if (Script.Safari2Game)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(Safari2FBIAP[ItemNo]);
                                }
                            }
                            else
                                if (Script.Dino2Game)
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(Dino2FBIAP[ItemNo]);
                                    }
                                }
                                else
                                    if (Script.TrophyHuntGame)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(TrophyFBIAP[ItemNo]);
                                        }
                                    }
                                    else
                                        if (Script.DinoSafariGame)
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(DinosaurSafariFBIAP[ItemNo]);
                                            }
                                        }
                                        else
                                            if (Script.Safari4x4Game)
                                            {
                                                if (Script.FreeVersion)
                                                {
                                                    BuyIAP(SafariFBIAP[ItemNo]);
                                                }
                                            }
                }

                else
                    if (Script.ZombieFortress)
                    {
                        // Fallback for every build that matched none of the store flags above,
                        // which covers the Apple builds. Games are tested in this order: the five
                        // zombie games, then IceAge, TrophyHunt, Dino2, Safari2, Assassin,
                        // DinoSafari and Safari4x4. MacVersion picks the Mac arrays and
                        // FreeVersion picks free or Pro. No Apple flag is checked, so a build with
                        // no store flag at all also ends up in this chain.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieFortressMacIAP[ItemNo]);
                            }
                            else
                            {
                                BuyIAP(ZombieFortressProMacIAP[ItemNo]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieFortressIAP[ItemNo]);
                            }
                            else
                            {
                                BuyIAP(ZombieFortressProIAP[ItemNo]);
                            }
                        }
                    }
                    else
                        if (Script.ZombieDinoGame)
                        {
                            // ZombieDinoGame is reached only when ZombieFortress is false; its
                            // split mirrors the one above.
                            if (Script.MacVersion)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(ZombieDinoMacIAP[ItemNo]);
                                }
                                else
                                {
                                    BuyIAP(ZombieDinoProMacIAP[ItemNo]);
                                }
                            }
                            else
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(ZombieDinoIAP[ItemNo]);
                                }
                                else
                                {
                                    BuyIAP(ZombieDinoProIAP[ItemNo]);
                                }
                            }
                        }
                        else
                            if (Script.ZombieIceAgeGame)
                            {
                                if (Script.MacVersion)
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(ZombieIceAgeMacIAP[ItemNo]);
                                    }
                                    else
                                    {
                                        BuyIAP(ZombieIceAgeProMacIAP[ItemNo]);
                                    }
                                }
                                else
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(ZombieIceAgeIAP[ItemNo]);
                                    }
                                    else
                                    {
                                        BuyIAP(ZombieIceAgeProIAP[ItemNo]);
                                    }
                                }
                            }
                            else
                                if (Script.ZombieSafariGame)
                                {
                                    if (Script.MacVersion)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(ZombieSafariMacIAP[ItemNo]);
                                        }
                                        else
                                        {
                                            BuyIAP(ZombieSafariProMacIAP[ItemNo]);
                                        }
                                    }
                                    else
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(ZombieSafariIAP[ItemNo]);
                                        }
                                        else
                                        {
                                            BuyIAP(ZombieSafariProIAP[ItemNo]);
                                        }
                                    }
                                }
                                else
                                    if (Script.ZombieTrophyGame)
                                    {
                                        if (Script.MacVersion)
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(ZombieTrophyMacIAP[ItemNo]);
                                            }
                                            else
                                            {
                                                BuyIAP(ZombieTrophyProMacIAP[ItemNo]);
                                            }
                                        }
                                        else
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(ZombieTrophyIAP[ItemNo]);
                                            }
                                            else
                                            {
                                                BuyIAP(ZombieTrophyProIAP[ItemNo]);
                                            }
                                        }
                                    }
                                    else
                                        if (Script.IceAgeGame)
                                        {
                                            // IceAgeGame has no iPad arrays, which matches its
                                            // registration, so IpadVersion builds buy from
                                            // IceAgeIAP or IceAgeProIAP.
                                            if (Script.MacVersion)
                                            {
                                                if (Script.FreeVersion)
                                                {
                                                    BuyIAP(IceAgeMacIAP[ItemNo]);
                                                }
                                                else
                                                {
                                                    BuyIAP(IceAgeProMacIAP[ItemNo]);
                                                }
                                            }
                                            else
                                            {
                                                if (Script.FreeVersion)
                                                {
                                                    BuyIAP(IceAgeIAP[ItemNo]);
                                                }
                                                else
                                                {
                                                    BuyIAP(IceAgeProIAP[ItemNo]);
                                                }
                                            }
                                        }
                                        else
                                            if (Script.TrophyHuntGame)
                                            {
                                                // TrophyHuntGame is tested before Dino2Game here.
                                                // InitializePurchasing uses independent ifs, so this
                                                // order matters only for purchases.
                                                if (Script.MacVersion)
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(TrophyMacIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(TrophyProMacIAP[ItemNo]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(TrophyIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(TrophyProIAP[ItemNo]);
                                                    }
                                                }
                                            }
                                            else if (Script.Dino2Game)
                                            {
                                                if (Script.MacVersion)
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(Dino2MacIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(Dino2ProMacIAP[ItemNo]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(Dino2IAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(Dino2ProIAP[ItemNo]);
                                                    }
                                                } 
                                            }
                                            else if (Script.Safari2Game)
                                            {
                                                // Safari2Game is the first game in this chain to
                                                // check IpadVersion, mirroring the registration
                                                // split.
                                                if (Script.MacVersion)
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(Safari2MacIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(Safari2ProMacIAP[ItemNo]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        // IpadVersion selects the iPad array. For example, a
                                                        // Pro iPad build with Safari2Game buys
                                                        // Safari2ProIpadIAP[ItemNo], and a Pro universal
                                                        // build buys Safari2ProIAP[ItemNo].
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(Safari2IpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(Safari2IAP[ItemNo]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(Safari2ProIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(Safari2ProIAP[ItemNo]);
                                                        }
                                                    }
                                                } 
                                            }
                                            else if (Script.AssassinGame)
                                            {
                                                // AssassinGame uses the same Mac, iPad and other
                                                // split as Safari2Game, reading the DinoAssassin
                                                // arrays.
                                                if (Script.MacVersion)
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(DinoAssassinMacIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(DinoAssassinProMacIAP[ItemNo]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(DinoAssassinIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(DinoAssassinIAP[ItemNo]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(DinoAssassinProIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(DinoAssassinProIAP[ItemNo]);
                                                        }
                                                    } 
                                                }
                                            }
                                            else if (Script.DinoSafariGame)
                                            {
                                                // DinoSafariGame reads the DinosaurSafari arrays
                                                // with the same three-way split.
                                                if (Script.MacVersion)
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(DinosaurSafariMacIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(DinosaurSafariProMacIAP[ItemNo]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(DinosaurSafariIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(DinosaurSafariIAP[ItemNo]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(DinosaurSafariProIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(DinosaurSafariProIAP[ItemNo]);
                                                        }
                                                    } 
                                                }
                                            }
                                            else if (Script.Safari4x4Game)
                                            {
                                                // Safari4x4Game, the last game tested, reads the
                                                // arrays named Safari without a suffix. If no game
                                                // flag matches at all, the method ends without
                                                // buying anything.
                                                if (Script.MacVersion)
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        BuyIAP(SafariMacIAP[ItemNo]);
                                                    }
                                                    else
                                                    {
                                                        BuyIAP(SafariProMacIAP[ItemNo]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Script.FreeVersion)
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(SafariIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(SafariIAP[ItemNo]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Script.IpadVersion)
                                                        {
                                                            BuyIAP(SafariProIpadIAP[ItemNo]);
                                                        }
                                                        else
                                                        {
                                                            BuyIAP(SafariProIAP[ItemNo]);
                                                        }
                                                    } 
                                                }
                                            }
    }

    /// <summary>
    /// Buys the single non-consumable for the current build, which InitializePurchasing registered
    /// either as slot 7 or as golden.ticket. The store order matches PurchaseItem. The Apple chain,
    /// however, tests games in a different order: Assassin, DinoSafari, Safari4x4, Safari2, IceAge,
    /// TrophyHunt, Dino2, then the zombie games. This difference matters only when several game
    /// flags are set.
    /// </summary>
    public void PurchaseGoldenTicket()
    {
        // As in PurchaseItem, Android is fully handled here and returns before any other store is
        // considered.
        if (Script.AndroidVersion)
        {
            if (Script.AmazonVersion)
            {
                // On this store the ticket IDs are fixed strings, one per game, and the checks are
                // independent ifs, so several game flags start several purchases. Nothing starts
                // when FreeVersion is false. Each string must equal slot 7 of the matching Kindle
                // array, because that is the entry InitializePurchasing registered.
                if (Script.FreeVersion)
                {
                    if (Script.ZombieFortress)
                    {
                        BuyIAP("zombie.golden.ticket");
                    }
                    if (Script.ZombieDinoGame)
                    {
                        BuyIAP("zombiedino.golden.ticket");
                    }
                    if (Script.ZombieIceAgeGame)
                    {
                        BuyIAP("zombieice.golden.ticket");
                    }
                    if (Script.ZombieSafariGame)
                    {
                        BuyIAP("zombiesafari.golden.ticket");
                    }
                    if (Script.ZombieTrophyGame)
                    {
                        BuyIAP("zombietrophy.golden.ticket");
                    }
                    if (Script.AssassinGame)
                    {
                        BuyIAP("golden.ticket");
                    }
                    if (Script.IceAgeGame)
                    {
                        BuyIAP("ice.golden.ticket");
                    }
                    if (Script.Safari2Game)
                    {
                        BuyIAP("safari.golden.ticket");
                    }
                    if (Script.Dino2Game)
                    {
                        BuyIAP("dino.golden.ticket");
                    }
                    if (Script.TrophyHuntGame)
                    {
                        BuyIAP("trophy.golden.ticket");
                    }
                    if (Script.DinoSafariGame)
                    {
                        BuyIAP("dinosafari.golden.ticket");
                    }
                    if (Script.Safari4x4Game)
                    {
                        BuyIAP("safari4x4.golden.ticket");
                    }
                }
            }
            else
            {
                // Every non-Amazon Android build buys the same ID, whatever its game or free/Pro
                // flags. It matches the slot 7 entry of both fixed lists in InitializePurchasing.
                BuyIAP("golden.ticket");
            }
            return;
        }

        // Slot 7 of the W10 array for the first matching game, with FreeVersion choosing free or
        // Pro, in the same game order as PurchaseItem.
        if (Script.Win10Version)
        {
                if (Script.AssassinGame)
                {
                    if (Script.FreeVersion)
                    {
                        BuyIAP(DinoAssassinW10IAP[7]);
                    }
                    else
                    {
                        BuyIAP(DinoAssassinProW10IAP[7]);
                    }
                }
                else
                    if (Script.IceAgeGame)
                    {
                        // IceAgeGame is reached only when AssassinGame is false; the index is
                        // always 7.
                        if (Script.FreeVersion)
                        {
                            BuyIAP(IceAgeW10IAP[7]);
                        }
                        else
                        {
                            BuyIAP(IceAgeProW10IAP[7]);
                        }
                    }
                    else
                        if (Script.Safari2Game)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Safari2W10IAP[7]);
                            }
                            else
                            {
                                BuyIAP(Safari2ProW10IAP[7]);
                            }
                        }
                        else
                            if (Script.Dino2Game)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(Dino2W10IAP[7]);
                                }
                                else
                                {
                                    BuyIAP(Dino2ProW10IAP[7]);
                                }
                            }
                            else
                                if (Script.TrophyHuntGame)
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(TrophyW10IAP[7]);
                                    }
                                    else
                                    {
                                        BuyIAP(TrophyProW10IAP[7]);
                                    }
                                }
                                else
                                    if (Script.DinoSafariGame)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(DinosaurSafariW10IAP[7]);
                                        }
                                        else
                                        {
                                            BuyIAP(DinosaurSafariProW10IAP[7]);
                                        }
                                    }
                                    else
                                        if (Script.Safari4x4Game)
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(SafariW10IAP[7]);
                                            }
                                            else
                                            {
                                                BuyIAP(SafariProW10IAP[7]);
                                            }
                                        }
        }
        else
            if (Script.IOSTVVersion)
            {

                // TV tickets are bought only on free builds, as with TV consumables. A paid
                // IOSTVVersion build starts nothing.
                if (Script.AssassinGame)
                {
                    if (Script.FreeVersion)
                    {
                        BuyIAP(DinoAssassinTVIAP[7]);
                    }
                }
                else
                    if (Script.IceAgeGame)
                    {
                        if (Script.FreeVersion)
                        {
                            BuyIAP(IceAgeTVIAP[7]);
                        }
                    }
                    else
                        if (Script.Safari2Game)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Safari2TVIAP[7]);
                            }
                        }
                        else
                            if (Script.Dino2Game)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(Dino2TVIAP[7]);
                                }
                            }
                            else
                                if (Script.TrophyHuntGame)
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(TrophyTVIAP[7]);
                                    }
                                }
                                else
                                    if (Script.DinoSafariGame)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(DinosaurSafariTVIAP[7]);
                                        }
                                    }
                                    else
                                        if (Script.Safari4x4Game)
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(SafariTVIAP[7]);
                                            }
                                        }
            }

            else
                if (Script.FBVersion)
                {
                    // FB tickets follow the same free-only rule and game order as the TV chain.
                    if (Script.AssassinGame)
                    {
                        if (Script.FreeVersion)
                        {
                            BuyIAP(DinoAssassinFBIAP[7]);
                        }
                    }
                    else
                        if (Script.IceAgeGame)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(IceAgeFBIAP[7]);
                            }
                        }
                        else
                            if (Script.Safari2Game)
                            {
                                if (Script.FreeVersion)
                                {
                                    BuyIAP(Safari2FBIAP[7]);
                                }
                            }
                            else
                                if (Script.Dino2Game)
                                {
                                    if (Script.FreeVersion)
                                    {
                                        BuyIAP(Dino2FBIAP[7]);
                                    }
                                }
                                else
                                    if (Script.TrophyHuntGame)
                                    {
                                        if (Script.FreeVersion)
                                        {
                                            BuyIAP(TrophyFBIAP[7]);
                                        }
                                    }
                                    else
                                        if (Script.DinoSafariGame)
                                        {
                                            if (Script.FreeVersion)
                                            {
                                                BuyIAP(DinosaurSafariFBIAP[7]);
                                            }
                                        }
                                        else
                                            if (Script.Safari4x4Game)
                                            {
                                                if (Script.FreeVersion)
                                                {
                                                    BuyIAP(SafariFBIAP[7]);
                                                }
                                            }
                }

                else
                    if (Script.AssassinGame)
                    {
                        // MacVersion is tested first and IpadVersion second, before the free/Pro
                        // choice. PurchaseItem nests these tests the other way round, but both
                        // reach the same array for a given set of flags.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(DinoAssassinMacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(DinoAssassinProMacIAP[7]);
                            }
                        }
                        else if (Script.IpadVersion)
                        {
                            // Only AssassinGame, DinoSafariGame, Safari4x4Game and Safari2Game
                            // have this iPad branch, matching the games with iPad arrays.
                            if (Script.FreeVersion)
                            {
                                BuyIAP(DinoAssassinIpadIAP[7]);
                            }
                            else
                            {
                                BuyIAP(DinoAssassinProIpadIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(DinoAssassinIAP[7]);
                            }
                            else
                            {
                                BuyIAP(DinoAssassinProIAP[7]);
                            }
                        }
                    }
                    else if (Script.DinoSafariGame)
                    {
                        // DinoSafariGame comes second in this chain, whereas in PurchaseItem it
                        // comes near the end.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(DinosaurSafariMacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(DinosaurSafariProMacIAP[7]);
                            }
                        }
                        else if (Script.IpadVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(DinosaurSafariIpadIAP[7]);
                            }
                            else
                            {
                                BuyIAP(DinosaurSafariProIpadIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(DinosaurSafariIAP[7]);
                            }
                            else
                            {
                                BuyIAP(DinosaurSafariProIAP[7]);
                            }
                        }
                    }
                    else if (Script.Safari4x4Game)
                    {
                        // Safari4x4Game reads slot 7 of the arrays named Safari without a suffix.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(SafariMacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(SafariProMacIAP[7]);
                            }
                        }
                        else if (Script.IpadVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(SafariIpadIAP[7]);
                            }
                            else
                            {
                                BuyIAP(SafariProIpadIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(SafariIAP[7]);
                            }
                            else
                            {
                                BuyIAP(SafariProIAP[7]);
                            }
                        }
                    }
                    else if (Script.Safari2Game)
                    {
                        // Safari2Game is the last game here with an iPad split.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Safari2MacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(Safari2ProMacIAP[7]);
                            }
                        }
                        else if (Script.IpadVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Safari2IpadIAP[7]);
                            }
                            else
                            {
                                BuyIAP(Safari2ProIpadIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Safari2IAP[7]);
                            }
                            else
                            {
                                BuyIAP(Safari2ProIAP[7]);
                            }
                        }
                    }
                    else if (Script.IceAgeGame)
                    {
                        // IceAgeGame, TrophyHuntGame and Dino2Game have no iPad branch, so
                        // IpadVersion builds buy slot 7 of the shared non-Mac array.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(IceAgeMacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(IceAgeProMacIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(IceAgeIAP[7]);
                            }
                            else
                            {
                                BuyIAP(IceAgeProIAP[7]);
                            }
                        }
                    }
                    else if (Script.TrophyHuntGame)
                    {
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(TrophyMacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(TrophyProMacIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(TrophyIAP[7]);
                            }
                            else
                            {
                                BuyIAP(TrophyProIAP[7]);
                            }
                        }
                    }
                    else if (Script.Dino2Game)
                    {
                        // Dino2Game is tested after TrophyHuntGame, the same order as in
                        // PurchaseItem for these two.
                        if (Script.MacVersion)
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Dino2MacIAP[7]);
                            }
                            else
                            {
                                BuyIAP(Dino2ProMacIAP[7]);
                            }
                        }
                        else
                        {
                            if (Script.FreeVersion)
                            {
                                BuyIAP(Dino2IAP[7]);
                            }
                            else
                            {
                                BuyIAP(Dino2ProIAP[7]);
                            }
                        }
                    }
                    else if (Script.ZombieFortress)
                    {
                        if (Script.MacVersion)
                        {
                        }
                        else
                        {
                            // Non-Mac zombie builds buy slot 7 of their free or Pro array. Zombie
                            // games have no iPad arrays.
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieFortressIAP[7]);
                            }
                            else
                            {
                                BuyIAP(ZombieFortressProIAP[7]);
                            }
                        }
                    }
                    else if (Script.ZombieDinoGame)
                    {
                        if (Script.MacVersion)
                        {
                        }
                        else
                        {
                            // ZombieDinoGame is reached only when ZombieFortress is false, and it
                            // buys slot 7 of ZombieDinoIAP or ZombieDinoProIAP.
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieDinoIAP[7]);
                            }
                            else
                            {
                                BuyIAP(ZombieDinoProIAP[7]);
                            }
                        }
                    }
                    else if (Script.ZombieIceAgeGame)
                    {
                        if (Script.MacVersion)
                        {
                        }
                        else
                        {
                            // ZombieIceAgeGame follows the same free/Pro choice for slot 7.
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieIceAgeIAP[7]);
                            }
                            else
                            {
                                BuyIAP(ZombieIceAgeProIAP[7]);
                            }
                        }
                    }
                    else if (Script.ZombieSafariGame)
                    {
                        if (Script.MacVersion)
                        {
                        }
                        else
                        {
                            // ZombieSafariGame follows the same free/Pro choice for slot 7.
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieSafariIAP[7]);
                            }
                            else
                            {
                                BuyIAP(ZombieSafariProIAP[7]);
                            }
                        }
                    }
                    else if (Script.ZombieTrophyGame)
                    {
                        if (Script.MacVersion)
                        {
                        }
                        else
                        {
                            // ZombieTrophyGame is the last game tested. If no game flag matches,
                            // the method ends without starting a purchase, and no callback reaches
                            // Script.
                            if (Script.FreeVersion)
                            {
                                BuyIAP(ZombieTrophyIAP[7]);
                            }
                            else
                            {
                                BuyIAP(ZombieTrophyProIAP[7]);
                            }
                        }
                    }
    }
}
