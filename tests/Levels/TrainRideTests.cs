/*
 * Checks trainCAM boarding: a bike trigger swaps the cameras and controls, enables the train's
 * path and starts its sound, while Train_Stop, Train_Horn and Train_Off drive the rest of the
 * ride. Station builds a race-mode bike, a one-waypoint train path 100 ahead and the platform with
 * its cameras, buttons and audio. Tests count interstitial show requests from the log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Train ride.
public class TrainRideTests : EngineTest
{
    trainCAM train;
    GameObject bike;

    void Station()
    {
        InScene("Desert");
        PlayerPrefs.SetString("Race_Gameplay", "ra");
        bike = Obj("bike", "bike");
        bike.AddComponent<Rigidbody>();
        bike.AddComponent<BikeControl>();
        // Only the city manager's train-exit ad count is used here, so its Start stays off.
        Obj("map").AddComponent<mapManager>().enabled = false;
        var waypoint = Obj("station");
        waypoint.transform.position = new Vector3(100, 0, 0);
        var path = Obj("train").AddComponent<CarPath>();
        path.isTrain = true;
        path.speed = 10f;
        path.waypoints = new[] { waypoint.transform };
        path.enabled = false;
        train = Obj("platform").AddComponent<trainCAM>();
        train._carPathScript = path;
        train.CamMoto = Obj("moto camera");
        train.CamTrain = Obj("train camera");
        train.UI_ButtonsSteering = Obj("steering");
        train.button_Train = Obj("exit train");
        train.CamTrain.SetActive(false);
        train.button_Train.SetActive(false);
        train.trainHorn = Obj("horn").AddComponent<AudioSource>();
        train.trainSoundGlobal = Obj("train sound").AddComponent<AudioSource>();
        train.horn = new AudioClip();
        EngineHost.Frame();
    }

    /// <summary>
    /// Counts log lines about showing an interstitial, so a test can compare the count before and
    /// after an exit.
    /// </summary>
    int AdsShown() { return Logs.Count(l => l.Contains("nterstitial") && l.Contains("to show")); }

    [Fact]
    public void BikeBoardsTheTrainWhichStartsMoving()
    {
        Station();
        // A non-bike object leaves the moto camera on.
        Trigger(train.gameObject, Obj("rock"));
        Assert.True(train.CamMoto.activeSelf);

        Trigger(train.gameObject, bike);
        Assert.False(train.CamMoto.activeSelf);
        Assert.True(train.CamTrain.activeSelf);
        Assert.False(train.UI_ButtonsSteering.activeSelf);
        Assert.True(train.button_Train.activeSelf);
        Assert.True(train._carPathScript.enabled);
        Assert.True(train.trainSoundGlobal.isPlaying);
        // Moving the bike 6000 m during the ride must add no race distance, so the 5 km Trucker
        // outfit stays locked.
        bike.transform.position = new Vector3(6000, 0, 0);
        EngineHost.Run(1f);
        // Speed 10 for one second puts the train at x 10.
        Assert.Equal(10f, train._carPathScript.transform.position.x, 3);
        Assert.False(PlayerPrefs.HasKey("Skin_Trucker_Unlocked"));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void StopHornAndExitsWithAnAdEverySecondExit()
    {
        Station();
        Trigger(train.gameObject, bike);
        EngineHost.Run(0.5f);
        // Stopping after 0.5 s holds the train at x 5 and silences it. Boarding again while
        // stopped keeps it silent.
        train.Train_Stop();
        EngineHost.Run(0.5f);
        Assert.False(train.trainSoundGlobal.isPlaying);
        Assert.Equal(5f, train._carPathScript.transform.position.x, 3);

        Trigger(train.gameObject, bike);
        Assert.False(train.trainSoundGlobal.isPlaying);

        train.Train_Horn();
        train.Train_Horn();
        // Each horn call plays one shot of the horn clip.
        Assert.Equal(new[] { train.horn, train.horn }, train.trainHorn.oneShots);

        int ads = AdsShown();
        // The first exit shows no ad. The next boarding restarts the sound, and its exit adds one
        // ad. The third exit adds none, so ads follow every second exit.
        train.Train_Off();
        Assert.True(train.CamMoto.activeSelf);
        Assert.False(train.CamTrain.activeSelf);
        Assert.True(train.UI_ButtonsSteering.activeSelf);
        Assert.False(train.button_Train.activeSelf);
        Assert.Equal(ads, AdsShown());

        Trigger(train.gameObject, bike);
        Assert.True(train.trainSoundGlobal.isPlaying);
        train.Train_Off();
        Assert.Equal(ads + 1, AdsShown());
        Trigger(train.gameObject, bike);
        train.Train_Off();
        Assert.Equal(ads + 1, AdsShown());
        Assert.Empty(Exceptions);
    }
}
