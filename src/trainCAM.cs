/*
 * Switches from riding to a train ride when an object tagged bike enters this trigger. The bike
 * camera and steering buttons are swapped for the train camera and a train button. The CarPath
 * script is then enabled and started, and bike point events are stopped. isTrainOn blocks re-entry
 * until Train_Off restores the bike view and asks the map manager for an exit interstitial.
 * Train_Off leaves path movement and sound running; Train_Stop halts them separately.
 */
using UnityEngine;

public class trainCAM : MonoBehaviour {

    public GameObject CamMoto;
    public GameObject CamTrain;
    public GameObject UI_ButtonsSteering;
    public CarPath _carPathScript;
    public GameObject button_Train;
    public AudioSource trainHorn;                                // Audio Source: train effect
    public AudioSource trainSoundGlobal;                         // Audio Source Global Train Sound
    public AudioClip horn;                                       // Train Horn Sound
    private bool isTrainOn;                                      // activate the train cameras.

    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        // Without the isTrainOn check, each new bike collider entry would rerun the whole setup.
        if (other.gameObject.tag == ("bike") && !isTrainOn)
        {
            Train_On();
        }
    }

    void Train_On()
    {
        CamMoto.SetActive(false);
        CamTrain.SetActive(true);
        UI_ButtonsSteering.SetActive(false);
        _carPathScript.enabled = true;
        Train_Start();
        button_Train.SetActive(true);
        isTrainOn = true;
        BikeControl.Instance.StopPointEventsWhenCrash();
    }

    public void Train_Off()
    {
        CamMoto.SetActive(true);
        CamTrain.SetActive(false);
        UI_ButtonsSteering.SetActive(true);
        button_Train.SetActive(false);
        isTrainOn = false;
        mapManager.Instance.ShowInterstitial_ExitTrain();
    }

    // ==============================================
    //   START THE TRAIN AUDIO AND MOVEMENT
    // ==============================================
    public void Train_Start()
    {
        _carPathScript.TrainStart_CarPath();
        trainSoundGlobal.Play();
    }
    // ==============================================
    //    STOP THE TRAIN AUDIO AND MOVEMENT PATH
    // ==============================================
    public void Train_Stop()
    {
        _carPathScript.TrainStop_CarPath();
        trainSoundGlobal.Stop();
    }
    // ==============================================
    //                 TRAIN HORN
    // ==============================================
    public void Train_Horn()
    {
        // PlayOneShot layers the horn over whatever trainHorn is already playing instead of
        // replacing its clip.
        trainHorn.PlayOneShot(horn);
    }
}
