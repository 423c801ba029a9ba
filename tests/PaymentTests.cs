/*
 * Drives the Demo and Game hosts with scripted input, then checks console output, the save file,
 * the quit flag and the gift panel's state. The constructor clears the quit flag and deletes the
 * save file before capturing Console.Out. Dispose resets SDK.answerPaid and restores the console,
 * so each test starts with charges answered unpaid and no save file.
 */
using System;
using System.IO;
using com.gamemenu.engine;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the stand-ins' static state, never run in parallel.
public class PaymentTests : IDisposable
{
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;
    /// <summary>
    /// Names the same file that DataManager saves to.
    /// </summary>
    private readonly string saveFile = Path.Combine(Application.persistentDataPath, "SaveData.txt");

    public PaymentTests()
    {
        Application.hasQuit = false;
        File.Delete(saveFile);
        Console.SetOut(output);
    }

    public void Dispose()
    {
        SDK.answerPaid = false;
        Console.SetOut(console);
    }

    [Theory]
    [InlineData("do ChargeIndex 1", 1)]
    [InlineData("gift ExchangeGift", 3)]
    [InlineData("gift GetFreeKey", 4)]
    public void DemoChargeButtonsShowTheUnpaidResult(string button, int chargeIndex)
    {
        Program.Demo(new StringReader(button));

        // With answerPaid false, onBuy answers code 2, so the result line should show resultCode 2
        // with the button's charge index, for example 3 for ExchangeGift.
        Assert.Contains("result :   resultCode:2  charge_index:" + chargeIndex, output.ToString());
    }

    [Theory]
    [InlineData("Escape", true)]
    [InlineData("exit game", false)]
    public void DemoEscapeAndExitButtonQuit(string input, bool adsDestroyed)
    {
        Program.Demo(new StringReader(input));

        Assert.True(Application.hasQuit);
        // Both inputs quit, but only Escape is expected to destroy the ads.
        Assert.Equal(adsDestroyed, output.ToString().Contains("Ad: destroyed"));
    }

    [Fact]
    public void SetBuyUnpaidReachesTheDelegateAndSavesNothing()
    {
        // Game passes both numbers to SetBuy's int parameters and passes Print as its delegate,
        // and Print writes the Index and IsPay line checked below.
        Program.Game(new StringReader("SetBuy 1 5"));

        Assert.Contains("Index 5, IsPay False", output.ToString());
        Assert.False(File.Exists(saveFile));
    }

    [Fact]
    public void SetBuyPaidReachesTheDelegateAndSaves()
    {
        SDK.answerPaid = true;

        Program.Game(new StringReader("SetBuy 1 5"));

        Assert.Contains("Index 5, IsPay True", output.ToString());
        Assert.True(File.Exists(saveFile));
        // Charge index 1 leaves the gift panel active, and the next test expects only index 14 to
        // close it.
        Assert.True(UIManager.Self.GiftPlaneObj.activeSelf);
    }

    [Fact]
    public void ChargeIndex14PaidClosesTheGiftPanel()
    {
        SDK.answerPaid = true;

        Program.Game(new StringReader("SetBuy 14 0"));

        Assert.False(UIManager.Self.GiftPlaneObj.activeSelf);
    }

    [Fact]
    public void SetExitGameSavesAndQuits()
    {
        Program.Game(new StringReader("SetExitGame"));

        Assert.True(File.Exists(saveFile));
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void GetAboutReturnsTheSdkAboutText()
    {
        Program.Game(new StringReader("GetAbout"));

        Assert.Contains(com.joymeng.PaymentSdkV2.PaymentJoy.getaboutstr(), output.ToString());
    }

    [Fact]
    public void SetShareSharesTitleContentAndScreenshot()
    {
        Program.Game(new StringReader("SetShare"));

        Assert.Contains("SDK: shares 'GameShare', 'Zombie Craze is Good Game', image '"
            + Application.persistentDataPath + "/Screenshot.png'", output.ToString());
    }

    [Fact]
    public void DataManagerSaveThenLoadKeepsSwitchesAndVolumes()
    {
        DataManager saved = new GameObject("Saved").AddComponent<DataManager>();
        // With no save file, GetSaveData keeps the defaults, so both switches read true.
        saved.GetSaveData();
        Assert.True(saved.IsBgAS && saved.IsEffectAS);

        saved.IsBgAS = false;
        saved.SetBgASVolume(0.25f);
        saved.SetEffectASVolume(0.5f);
        saved.SetSaveData();
        string written = File.ReadAllText(saveFile);

        DataManager loaded = new GameObject("Loaded").AddComponent<DataManager>();
        loaded.GetSaveData();
        Assert.False(loaded.IsBgAS);
        Assert.True(loaded.IsEffectAS);
        loaded.SetSaveData();
        // Loading and saving again must give the same text, which shows that all four lines
        // round-trip.
        Assert.Equal(written, File.ReadAllText(saveFile));
    }
}
