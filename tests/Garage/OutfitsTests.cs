/*
 * Tests the garage's outfit browser (skinsController) by seeding PlayerPrefs, building the garage
 * scene and calling its arrow, select and buy handlers, then reading back the worn materials, the
 * labels and which widgets are visible. Open stores the starting index under "selectedSkin" before
 * the scene is built, so the value is in place for the first frame. Shows packs the six widget
 * states into a string of 1s and 0s, so one assertion checks a whole row. Unlocks are stored under
 * "Skin_<name>_Unlocked", and the chosen outfit is stored under "<n>_choosed", where n is one
 * above the index. A purchase succeeds only after BillingService.ApproveNextPurchase has named its
 * product.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class OutfitsTests : EngineTest
{
    static readonly string[] Names = GarageScene.SkinNames;
    /// <summary>
    /// Indexes of the outfits that also show a race-mode unlock text. RaceKm runs in parallel, so
    /// RaceKm[k] belongs to RaceIndex[k]; for example, index 14 is at position 2 and pairs with
    /// "50".
    /// </summary>
    static readonly int[] RaceIndex = { 6, 9, 14, 15, 30 };
    static readonly string[] RaceKm = { "10", "15", "50", "5", "20" };

    /// <summary>
    /// Returns the static Instance after one frame. A second call rebuilds the scene, and the tests
    /// use that second result as the next level.
    /// </summary>
    static skinsController Open(int selected)
    {
        PlayerPrefs.SetInt("selectedSkin", selected);
        GarageScene.Build();
        EngineHost.Frame();
        return skinsController.Instance;
    }

    // The outfit worn (slots 0 and 1) and the six widgets: select, buy, lock, video, race text, buy-all.
    static void Shows(skinsController s, int index, string widgets)
    {
        var worn = s.player_Renderer.sharedMaterials;
        Assert.Equal("skin " + Names[index], worn[0].name);
        Assert.Equal("skin " + Names[index], worn[1].name);
        var objects = new[] { s.select_button, s.buy_button, s.skinLock, s.watchVideo_button, s.race_unlock_text, s.buy_all_button };
        string states = "";
        // Builds the string in the same order as the objects array, so a row with only the select
        // button visible gives "100000". The failure message carries the index and the actual
        // string.
        foreach (var o in objects) states += o.activeSelf ? "1" : "0";
        Assert.True(widgets == states, "index " + index + ": " + states);
    }

    [Fact]
    public void BrowseToAnUnlockedOutfitAndWearItInTheNextLevel()
    {
        // A choice marker left over for another outfit, so the test can show that selecting index
        // 2 removes it.
        PlayerPrefs.SetString("16_choosed", "16ch");
        // Swat is at index 2, so its unlock value is "sk_3", the same index-plus-one pattern that
        // the buy handlers write.
        PlayerPrefs.SetString("Skin_Swat_Unlocked", "sk_3");
        var s = Open(1);
        Assert.Equal("POLICEMAN", s.skinName.GetComponent<Text>().text);
        Assert.Equal("2/34", s.skinNumber.GetComponent<Text>().text);
        Assert.Equal("skin Trucker", s.player_Renderer.sharedMaterials[0].name);

        s.Down_Arrow();
        Assert.Equal("SWAT", s.skinName.GetComponent<Text>().text);
        Assert.Equal("3/34", s.skinNumber.GetComponent<Text>().text);
        Shows(s, 2, "100000");
        // Writes the choice marker for index 2. The Open(2) call that follows acts as entering the
        // next level, which must wear Swat in slot 1.
        s.Select_Skin_Button();

        var level = Open(2);
        Assert.Equal("skin Swat", level.player_Renderer.sharedMaterials[1].name);
        // Selecting deletes every other choice marker, including the stale one for key 16.
        Assert.False(PlayerPrefs.HasKey("16_choosed"));
    }

    [Fact]
    public void EveryLockedOutfitOffersItsWayToUnlockWalkingDown()
    {
        var s = Open(0);
        // At index 0 the up button is hidden. The loop walks down to the last index, 33, while the
        // label counts from 1 and out of 34.
        Assert.False(s.upButton.activeSelf);
        for (int i = 1; i <= 33; i++)
        {
            s.Down_Arrow();
            Assert.Equal(i, PlayerPrefs.GetInt("selectedSkin"));
            Assert.Equal(Names[i].ToUpper(), s.skinName.GetComponent<Text>().text);
            Assert.Equal(i + 1 + "/34", s.skinNumber.GetComponent<Text>().text);
            int race = System.Array.IndexOf(RaceIndex, i);
            // Expected rows: index 1 (Policeman) shows lock, video and buy-all ("001101"). A race
            // outfit shows buy, lock, race text and buy-all ("011011"). Every other locked outfit
            // shows buy, lock and buy-all ("011001"). For example, i=14 is found at race position
            // 2, so it expects "011011" and the text "RIDE 50 KM IN RACE MODE".
            Shows(s, i, i == 1 ? "001101" : race >= 0 ? "011011" : "011001");
            if (race >= 0)
                Assert.Equal("OR\n\nRIDE " + RaceKm[race] + " KM IN RACE MODE", s.race_unlock_text.GetComponent<Text>().text);
            Assert.True(s.upButton.activeSelf);
            // The down button hides only at index 33, the last outfit.
            Assert.Equal(i != 33, s.downButton.activeSelf);
        }
    }

    [Fact]
    public void EveryUnlockedOutfitCanBeSelectedWalkingUp()
    {
        // Unlocks every outfit except index 0 with the value "sk_" + (i+1); for example, index 33
        // gets "sk_34".
        for (int i = 1; i < Names.Length; i++) PlayerPrefs.SetString("Skin_" + Names[i] + "_Unlocked", "sk_" + (i + 1));
        var s = Open(33);
        Assert.False(s.downButton.activeSelf);
        // Walks up from 33 to 0. Every outfit shows only the select button, including index 0,
        // which has no unlock key.
        for (int i = 32; i >= 0; i--)
        {
            s.Up_Arrow();
            Shows(s, i, "100000");
        }
        Assert.False(s.upButton.activeSelf);
    }

    [Fact]
    public void SelectKeepsExactlyOneChoiceAndTheLevelWearsIt()
    {
        var s = Open(0);
        for (int i = 0; i < Names.Length; i++)
        {
            // Fills all 34 markers before each select, so the check proves that Select deletes
            // every marker except key i+1. For example, i=0 leaves only "1_choosed".
            for (int k = 1; k <= 34; k++) PlayerPrefs.SetString(k + "_choosed", "x");
            PlayerPrefs.SetInt("selectedSkin", i);
            s.Select_Skin_Button();
            for (int k = 1; k <= 34; k++)
                Assert.True(PlayerPrefs.HasKey(k + "_choosed") == (k == i + 1), "index " + i + ", key " + k);
            // Reads the marker back as a level start does, and must dress both material slots in
            // outfit i.
            s.Check_Skin_OnLevelStart();
            Assert.Equal("skin " + Names[i], s.player_Renderer.sharedMaterials[0].name);
            Assert.Equal("skin " + Names[i], s.player_Renderer.sharedMaterials[1].name);
        }
    }

    [Fact]
    public void NoChoiceWearsTheRockerAndAnOutOfRangeIndexResetsToTheFirst()
    {
        // Open(0) with no choice marker stored: the model wears Rocker.
        var s = Open(0);
        Assert.Equal("skin Rocker", s.player_Renderer.sharedMaterials[0].name);
        // 40 is past the last index, 33. Down_Arrow resets the index to 0 instead of advancing,
        // and the next press moves on to 1.
        PlayerPrefs.SetInt("selectedSkin", 40);
        s.Down_Arrow();
        Assert.Equal(0, PlayerPrefs.GetInt("selectedSkin"));
        Assert.Equal("ROCKER", s.skinName.GetComponent<Text>().text);
        s.Down_Arrow();
        Assert.Equal("POLICEMAN", s.skinName.GetComponent<Text>().text);
    }

    [Fact]
    public void BuyingTheBrowsedOutfitUnlocksItOnlyWhenPaid()
    {
        var s = Open(2);
        // With no approved purchase, neither the single buy nor buy-all writes an unlock key.
        s.Buy_Skin_Button();
        Assert.False(PlayerPrefs.HasKey("Skin_Swat_Unlocked"));
        s.Buy_All_Skin_Button();
        Assert.False(PlayerPrefs.HasKey("Skin_Redneck_Unlocked"));

        for (int i = 2; i < Names.Length; i++)
        {
            PlayerPrefs.SetInt("selectedSkin", i);
            // Refreshes the browser for the new index before buying. The product id is "skin_" +
            // (i+1): index 2 uses "skin_3" and stores "sk_3".
            s.Skin_Checker();
            BillingService.ApproveNextPurchase("skin_" + (i + 1));
            s.Buy_Skin_Button();
            Assert.Equal("sk_" + (i + 1), PlayerPrefs.GetString("Skin_" + Names[i] + "_Unlocked"));
            Shows(s, i, "100000");
        }
        // The loop starts at 2, so Policeman at index 1 is never bought and stays locked.
        Assert.False(PlayerPrefs.HasKey("Skin_Policeman_Unlocked"));
    }

    [Fact]
    public void BuyingAllUnlocksEveryOutfitAndRefreshesTheBrowser()
    {
        var s = Open(0);
        s.Down_Arrow();
        Shows(s, 1, "001101");
        // One approval of "skins_unlock_all" unlocks indexes 1 to 33 and refreshes the visible row
        // without leaving index 1.
        BillingService.ApproveNextPurchase("skins_unlock_all");
        s.Buy_All_Skin_Button();
        for (int i = 1; i < Names.Length; i++)
            Assert.Equal("sk_" + (i + 1), PlayerPrefs.GetString("Skin_" + Names[i] + "_Unlocked"));
        Shows(s, 1, "100000");
    }
}
