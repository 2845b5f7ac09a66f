using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// GameManager and InappController keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    // Every test starts with no store, an unpaid store, this machine and English.
    public GameTests()
    {
        // Clearing the private singleton by reflection, along with the store fields, lets AddStore
        // set up a new store in each test.
        typeof(InappController).GetField("singleton", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        InappController.m_StoreController = null;
        InappController.m_StoreExtensionProvider = null;
        StandInStore.answersPaid = false;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Application.systemLanguage = SystemLanguage.English;
        // A fresh writer per test means an assert sees only text logged during that test.
        Console.SetOut(output);
    }

    static InappController AddStore()
    {
        return new GameObject().AddComponent<InappController>();
    }

    [Fact]
    public void AddingTheControllerSetsUpTheStoreOnce()
    {
        AddStore();
        Assert.True(InappController.IsInitialized());
        string[] ids = { InappController.coin_6000, InappController.coin_30000, InappController.coin_20000, InappController.gem_60, InappController.gem_200,
            InappController.mPackage, InappController.gPackage, InappController.raccoonPackage, InappController.vulturePackage, InappController.hornetPackage };
        foreach (string id in ids)
        {
            Assert.NotNull(InappController.m_StoreController.products.WithID(id));
        }
        // A second controller must keep the first store controller, checked by reference.
        IStoreController first = InappController.m_StoreController;
        AddStore();
        Assert.Same(first, InappController.m_StoreController);
    }

    [Fact]
    public void BuyLogsEachWayItDoesNotCredit()
    {
        int coins = GameManager.totalCoin;
        // Three failures run in turn: no store yet, an ID the store never registered, and a
        // payment declined because answersPaid is still off. None of them may change the coins.
        InappController.Buy(InappController.coin_6000);
        Assert.Contains("BuyProductID FAIL. Not initialized.", output.ToString());

        AddStore();
        InappController.Buy("com.example.unknown");
        Assert.Contains("BuyProductID: FAIL. Not purchasing product", output.ToString());

        InappController.Buy(InappController.coin_6000);
        Assert.Contains("PurchaseFailureReason: PaymentDeclined", output.ToString());
        Assert.Equal(coins, GameManager.totalCoin);
    }

    [Fact]
    public void PaidPurchasesAreValidatedAndCredited()
    {
        AddStore();
        StandInStore.answersPaid = true;
        int coins = GameManager.totalCoin, gems = GameManager.totalGem, points = GameManager.totalPoint, books = GameManager.numberBookExp[2];
        InappController.Buy(InappController.mPackage);
        InappController.ConsumedProduct(InappController.gem_60);
        Assert.Contains("Receipt is valid.", output.ToString());
        // The sums cover mPackage and gem_60 together, so gems, for instance, rise by 150 plus 80.
        Assert.Equal(coins + 15000, GameManager.totalCoin);
        Assert.Equal(gems + 150 + 80, GameManager.totalGem);
        Assert.Equal(points + 2000, GameManager.totalPoint);
        Assert.Equal(books + 2, GameManager.numberBookExp[2]);
    }

    [Theory]
    [InlineData(SystemLanguage.English, "Error! / Payment failed!!!")]
    [InlineData(SystemLanguage.Vietnamese, "Không thành công!")]
    public void AForgedReceiptCreditsNothingAndShowsThePopup(SystemLanguage language, string popup)
    {
        InappController controller = AddStore();
        Application.systemLanguage = language;
        Product product = new Product(InappController.gem_200);
        product.receipt = "com.example.other|" + InappController.gem_200 + "|1|2026-12-13T00:00:00Z";
        int gems = GameManager.totalGem;
        // ProcessPurchase still answers Complete. The rejection shows only as no gems arriving and
        // the popup text for the set language.
        Assert.Equal(PurchaseProcessingResult.Complete, controller.ProcessPurchase(new PurchaseEventArgs(product)));
        Assert.Equal(gems, GameManager.totalGem);
        Assert.Contains(popup, output.ToString());
    }

    [Fact]
    public void RestoreWorksOnAppleDevicesAlone()
    {
        AddStore();
        InappController.RestorePurchases();
        Assert.Contains("Not supported on this platform. Current = LinuxPlayer", output.ToString());
        Assert.DoesNotContain("Successful", output.ToString());

        Application.platform = RuntimePlatform.IPhonePlayer;
        InappController.RestorePurchases();
        Assert.Contains("Popup: Successful", output.ToString());
    }

    [Fact]
    public void AHeroPackageUnlocksTheHeroAndIsSaved()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // de-DE writes 1.5 as "1,5", so the levelSkill line proves that saving ignores the current
        // culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        GameManager.levelSkill[0].x = 1.5f;
        int coins = GameManager.totalCoin, gems = GameManager.totalGem, points = GameManager.totalPoint, books = GameManager.numberBookExp[2];
        try
        {
            InappController.BuySuccess(InappController.raccoonPackage);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            // Both are put back even if BuySuccess throws. The save already holds 1.5, so the
            // asserts below still see it.
            GameManager.levelSkill[0].x = 1f;
        }
        // raccoonPackage sets levelPlayer[2] to 1 and adds 10000 coins, 100 gems, 1000 points and
        // one book at index 2.
        Assert.Equal(1, GameManager.levelPlayer[2]);
        Assert.Equal(coins + 10000, GameManager.totalCoin);
        Assert.Equal(gems + 100, GameManager.totalGem);
        Assert.Equal(points + 1000, GameManager.totalPoint);
        Assert.Equal(books + 1, GameManager.numberBookExp[2]);
        string[] saved = File.ReadAllLines(PlayerPrefs.file);
        Assert.Contains("totalCoin=" + GameManager.totalCoin, saved);
        Assert.Contains("levelPlayer=" + string.Join(",", GameManager.levelPlayer), saved);
        Assert.Contains("levelSkill=1.5,1,1,1;1,1,1,1;1,1,1,1;1,1,1,1;1,1,1,1", saved);
    }

    [Fact]
    public void AnUnknownIdAddsNothingButIsStillSaved()
    {
        // Deleting the file first means its presence afterwards can come only from BuySuccess
        // saving.
        File.Delete(PlayerPrefs.file);
        int coins = GameManager.totalCoin, gems = GameManager.totalGem;
        InappController.BuySuccess("com.example.unknown");
        Assert.Equal(coins, GameManager.totalCoin);
        Assert.Equal(gems, GameManager.totalGem);
        Assert.True(File.Exists(PlayerPrefs.file));
    }

    [Fact]
    public void AnIndexOnAGameObjectNamesAHero()
    {
        GameObject go = new GameObject();
        IndexController hero = go.AddComponent<IndexController>();
        hero.index = 4;
        Assert.Same(go, hero.gameObject);
        Assert.Equal("Hornet", GameManager.nameHero[hero.index]);
        // DataInstace must have one entry per Stars entry.
        Assert.Equal(GameManager.Stars.Length, GameManager.DataInstace.Length);
    }
}
