/*
 * On start, fetches the attached Animator and fires its NewState trigger once.
 */
using UnityEngine;

public class animationBiker : MonoBehaviour
{
    public Animator anim;
    public Animation anim2;


    void Start()
    {
        anim = GetComponent<Animator>();

        anim.SetTrigger("NewState");

    }

}
