/*
 * Drives the menu biker's Animator: after a 6-second delay it cross-fades to one of three idle
 * poses every 7 seconds, until a salute stops the cycle. Instance holds the most recently awoken
 * component so other scripts can trigger the public clips.
 */
using UnityEngine;

public class animBikerMenu : MonoBehaviour
{
    Animator anim;
    
    public static animBikerMenu Instance;
    
    void Awake()
    {
        Instance = this;
    }
    
    void Start()
    {
        anim = GetComponent <Animator>();
        InvokeRepeating("RandomAnims", 6f, 7f);
    }

    void RandomAnims()
    {
        // Random.Range with int bounds leaves out the upper bound, so r is 0, 1 or 2 and every
        // branch below can be reached.
        int r = Random.Range(0,3);
        
        if(r == 0) 
            PlayCrossArmsIdle();
        else if(r == 1)
            PlayCheckWatch();
        else if(r == 2)
            PlayCrossArmsHigh();
    }
    
    public void PlaySalute()
    {
        // The repeating invoke is cancelled first so that later idle picks cannot cross-fade over
        // the salute.
        CancelInvoke("RandomAnims");
        anim.CrossFade("salute",0.3f);
    }
    
    public void PlayCheckWatch()
    {
        anim.CrossFade("checkwatch",0.3f);
    }
    
    public void PlayCrossArmsHigh()
    {
        anim.CrossFade("crossarmshigh",0.3f);
    }
    
    public void PlayCrossArmsIdle()
    {
        anim.CrossFade("crossedarms",0.3f);
    }
    
    public void PlayIdleAfterWatch()
    {
        anim.CrossFade("idleafterwatch",0.3f);
    }
}
