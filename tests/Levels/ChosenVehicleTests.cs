/*
 * Tests two level start-up components in the Desert scene. AddCar keeps only the chosen bike
 * object. skinsControllerLevel swaps every material on the chosen vehicle's renderer for the
 * outfit picked in the saved preferences. Each case sets the preferences and the field wiring
 * before running one frame.
 */
using UnityEngine;
using Xunit;

// Chosen vehicle and outfit in the level.
public class ChosenVehicleTests : EngineTest
{
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void AddCarKeepsOnlyTheSelectedVehicle(int selected)
    {
        InScene("Desert");
        PlayerPrefs.SetInt("selectedCar", selected);
        var bikes = new[] { Obj("bike 0"), Obj("bike 1"), Obj("bike 2") };
        foreach (var b in bikes) b.SetActive(false);
        Obj("vehicles").AddComponent<AddCar>().bikeObj = bikes;
        EngineHost.Frame();

        for (int i = 0; i < 3; i++)
        {
            // With a selection above 2, such as 3, all three bikes are kept and all stay inactive.
            // Otherwise only the selected bike is left, turned on, and the others end up null.
            bool kept = selected > 2 || i == selected;
            Assert.Equal(kept, bikes[i] != null);
            if (kept) Assert.Equal(i == selected, bikes[i].activeSelf);
        }
    }

    [Fact]
    public void LevelStartDressesTheSelectedVehicleInTheChosenOutfit()
    {
        var scene = new Material(Shader.Find("scene"));
        // Tries every vehicle 0 to 3 with every outfit key 0 to 34. It rebuilds the scene and
        // clears preferences each time, so an earlier key_choosed entry cannot carry over.
        for (int car = 0; car <= 3; car++)
            for (int key = 0; key <= 34; key++)
            {
                InScene("Desert");
                PlayerPrefs.DeleteAll();
                PlayerPrefs.SetInt("selectedCar", car);
                if (key > 0) PlayerPrefs.SetString(key + "_choosed", "c");
                var level = Obj("skins").AddComponent<skinsControllerLevel>();
                var outfits = new Material[34];
                for (int i = 0; i < 34; i++)
                {
                    outfits[i] = new Material(Shader.Find(GarageScene.SkinNames[i]));
                    // Sets each _skin_ field by reflection from the lowercased skin name. If a
                    // field name does not match, GetField returns null and this line throws.
                    typeof(skinsControllerLevel).GetField("_skin_" + GarageScene.SkinNames[i].ToLower()).SetValue(level, outfits[i]);
                }
                var renderers = new Renderer[3];
                for (int i = 0; i < 3; i++)
                {
                    renderers[i] = Obj("vehicle " + i).AddComponent<MeshRenderer>();
                    renderers[i].sharedMaterials = new[] { scene, scene };
                }
                level.playerDodge_Renderer = renderers[0];
                level.playerHummer_Renderer = renderers[1];
                level.playerShelby_Renderer = renderers[2];
                EngineHost.Frame();

                // Key n selects outfit n-1, so 1_choosed gives the first outfit and 34_choosed the
                // last. With no key the first outfit is expected. Vehicle 3 has no renderer here,
                // so all three renderers keep the scene material.
                var worn = outfits[key > 0 ? key - 1 : 0];
                for (int i = 0; i < 3; i++)
                    foreach (var m in renderers[i].sharedMaterials)
                        Assert.True(m == (i == car ? worn : scene), "car " + car + ", key " + key + ", renderer " + i);
            }
        // No exception may be recorded in any of the 140 runs.
        Assert.Empty(Exceptions);
    }
}
