/*
 * Builds the Garage scene's objects in code and registers each under its name in a static
 * dictionary, so Get and Screen can find them later. Build clears that registry and makes the
 * named panels and labels. It creates the garage script on an inactive object and fills its
 * fields, directly or by reflection, then adds the outfit controller with one material field and
 * one Skin per outfit name, and the service scripts. Screen reads the same registry to print one
 * line of what is visible. Build must run before Get or Screen; Program calls it at start and
 * again on every load of build index 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Garage scene (build index 0), built in code as the Unity player would load it: the objects
/// garage.Start finds by name, the fields the scripts use, and the scripts on their objects.
/// </summary>
public static class GarageScene
{
    public static readonly string[] Scenes = { "Garage", "Desert", "A_MainMap" };

    /// <summary>
    /// The order sets each outfit's number and field: index i gives skinNumber i + 1 and the
    /// skinsController field "_skin_" plus the lower-case name, so Beachbabe at index 17 becomes
    /// number 18 and _skin_beachbabe. The order matches Purchaser's list.
    /// </summary>
    public static readonly string[] SkinNames = {
        "Rocker", "Policeman", "Swat", "Sheriff", "Mountie", "Doctor", "Robber", "Punk", "Wife",
        "Prostitute", "Pimp", "Businessman", "Roadworker", "Waitress", "Firefighter", "Trucker",
        "Hobo", "Beachbabe", "Streetman", "Cheerleader", "Grandma", "Grandpa", "Nerd", "Prisoner",
        "Racer", "Runner", "Shopkeeper", "Tourist", "Luchador", "Hippie", "Emo", "Clown",
        "Footballer", "Redneck" };

    /// <summary>
    /// A second Make with a name already present replaces the entry, so Get returns the newest
    /// object of that name.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    /// <summary>An object built for the current Garage scene, by name.</summary>
    public static GameObject Get(string name) { return named[name]; }

    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        named[name] = go;
        return go;
    }

    /// <summary>
    /// Type.GetField with no binding flags finds only public fields, so a private or misspelt field
    /// name gives null here and throws a NullReferenceException. The value is returned so a caller
    /// can keep it.
    /// </summary>
    static T Field<T>(object script, string field, T value)
    {
        script.GetType().GetField(field).SetValue(script, value);
        return value;
    }

    /// <summary>
    /// The object takes the field's own name, which lets Screen and Get find a panel such as
    /// "settingsPanel" by that name.
    /// </summary>
    static GameObject Panel(object script, string field, bool active = false)
    {
        return Field(script, field, Make(field, active));
    }

    static Text Label(string name, GameObject parent = null)
    {
        return Make(name, true, parent).AddComponent<Text>();
    }

    /// <summary>Builds the scene's objects; the scripts wake as they are added.</summary>
    public static void Build()
    {
        // Without this, a rebuild after the Garage scene loads again would leave the previous
        // build's objects under their names until each was made again.
        named.Clear();
        Make("Start panel");
        Make("start panel content");
        Make("location panel");
        Make("steering panel");
        Make("loading");
        Make("left");
        Make("right");
        Make("locked car panel");
        Make("MusicObj");
        Label("car price");
        Label("car name");
        // Kept for checkVer.versionInSettings at the end of Build.
        var version = Label("version");

        var splash = Make("splash");
        // Inactive until the end of Build, so the scripts added to it get all their fields before
        // the object is activated.
        var garageObject = Make("garage", false);
        var g = garageObject.AddComponent<garage>();
        garageObject.AddComponent<AudioSource>();
        g.cars = new List<Car> {
            new Car { carName = "CHOPPER", carPrice = 0, carPrefab = Make("bike CHOPPER", false) },
            new Car { carName = "SUPERBIKE", carPrice = 60, carPrefab = Make("bike SUPERBIKE", false) },
            new Car { carName = "POLICE BIKE", carPrice = 120, carPrefab = Make("bike POLICE BIKE", false) } };
        g.garageMenu = Make("garageMenu", false);
        // Each name is a public GameObject field of garage, set to an inactive object of the same
        // name.
        foreach (var f in new[] { "raceButton", "text_notready_unlock", "text_ready_unlock", "button_muteoff",
            "button_muteon", "button_hiQuality_off", "button_hiQuality_on", "button_musicoff", "button_musicon",
            "button_gif_off", "button_gif_on", "button_kmh", "button_mph", "button_cheat", "videoAdsPanel", "ppPanel",
            "settingsPanel", "CreditsObj", "Credits_background", "quitPanel", "buyPanel", "ratePanel", "skinsPanel",
            "no_internet", "GDPR_Panel", "crashlyticsTest", "textDecrease", "unlockParticle", "cameraSkins",
            "rc_steering_arrows_only" })
            Panel(g, f);
        // Unlike the loop above, these two start active.
        Panel(g, "cameraDefault", true);
        Panel(g, "rc_steering_arrows_tilt", true);
        g.touchControls = Make("touch controls").AddComponent<Image>();
        g.tiltControls = Make("tilt controls").AddComponent<Image>();
        g.startPanelImage = Make("start panel image").AddComponent<Image>();
        g.sound_accessdenied = new AudioClip { name = "accessdenied" };
        g.sound_plop = new AudioClip { name = "plop" };
        g.sound_unlockedMoto = new AudioClip { name = "unlockedMoto" };
        g._rotateCar = Make("showroom bike").AddComponent<rotateCar>();
        g._rotateCar.sensitivity = 0.5f;
        g._rotateSkins = Make("showroom rider").AddComponent<rotateSkins>();
        g._rotateSkins.sensitivity = 0.5f;
        g._rotateSkins.enabled = false;

        var rider = Make("menu rider");
        rider.AddComponent<Animator>();
        rider.AddComponent<animBikerMenu>();

        var skins = Make("skins").AddComponent<skinsController>();
        var body = Make("rider body").AddComponent<SkinnedMeshRenderer>();
        // Two empty material slots on the rider body.
        body.sharedMaterials = new Material[2];
        skins.player_Renderer = body;
        skins.skins = new List<Skin>();
        for (int i = 0; i < SkinNames.Length; i++)
        {
            // For i = 1 this sets _skin_policeman to a material named "skin Policeman" and adds
            // the Skin "POLICEMAN" with number 2.
            Field(skins, "_skin_" + SkinNames[i].ToLower(), new Material(Shader.Find("Mobile/Diffuse")) { name = "skin " + SkinNames[i] });
            skins.skins.Add(new Skin { skinName = SkinNames[i].ToUpper(), skinNumber = i + 1 });
        }
        foreach (var f in new[] { "downButton", "upButton", "skinLock", "buy_button", "buy_all_button", "select_button", "watchVideo_button" })
            Panel(skins, f);
        skins.skinName = Label("skin name").gameObject;
        skins.skinNumber = Label("skin number").gameObject;
        skins.race_unlock_text = Label("race unlock text").gameObject;
        // Label makes it active, so it is hidden here.
        skins.race_unlock_text.SetActive(false);

        var services = Make("services");
        services.AddComponent<returnButton>();
        services.AddComponent<firebase_init_bfr>();
        services.AddComponent<timeInGame>();
        services.AddComponent<CompleteProject.Purchaser>();
        // A child of garageMenu, so it is not active in the hierarchy while garageMenu is
        // inactive.
        services.AddComponent<destroyObjectsOnPurchase>().buyButton = Make("buy button", true, g.garageMenu);
        services.AddComponent<exceptionHandler>();
        splash.AddComponent<splash_screen>().fakeSplash = Make("fake splash", true, splash);
        services.AddComponent<checkVer>().versionInSettings = version;

        // The garage object wakes last, as the scene file orders it: its Awake reads the cars list.
        garageObject.SetActive(true);
    }

    /// <summary>What the screen shows: the open panels, the bike with its lock and minutes left, the version and the splash.</summary>
    public static string Screen()
    {
        var open = new List<string>();
        // Panels appear in the output in this order; a name missing from the registry throws
        // KeyNotFoundException, so Build must have run.
        foreach (var name in new[] { "Start panel", "garageMenu", "location panel", "steering panel", "settingsPanel",
            "skinsPanel", "videoAdsPanel", "quitPanel", "buyPanel", "ratePanel", "ppPanel", "CreditsObj", "GDPR_Panel",
            "no_internet", "textDecrease", "loading" })
            if (named[name].activeInHierarchy) open.Add(name);
        string bike = Get("car name").GetComponent<Text>().text;
        // With the locked car panel active, a price text of "60" and text_ready_unlock inactive,
        // this gives "locked, 60 minutes left".
        string lockState = Get("locked car panel").activeSelf
            ? "locked, " + Get("car price").GetComponent<Text>().text + " minutes left" + (Get("text_ready_unlock").activeSelf ? ", ready to unlock" : "")
            : "unlocked";
        // Gives a line of the form "[Garage] bike: CHOPPER (unlocked) | open: Start panel |
        // version text | splash off".
        return "[" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "] bike: " + bike + " (" + lockState + ")"
            + " | open: " + string.Join(", ", open)
            + " | " + Get("version").GetComponent<Text>().text
            + " | splash " + (Get("fake splash").activeSelf ? "on" : "off");
    }
}
