/*
 * On the first bike collision, hands the granny's rigidbody over to physics, cross-fades its
 * animator to the idle state, shows fire effects, plays the explosion sound once and stops the car
 * path it rides on.
 */
using UnityEngine;

public class grannyDestroy : MonoBehaviour
{
    public GameObject fireExplosions;

    public AudioSource audioSource;

    public AudioClip clipExplo;

    public GameObject GrannyCarPath;

    bool once;

    public Rigidbody rigidGranny;

    public Animator animatorGranny;

    void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "bike" && !once)
        {

            once = true;

            Granny_Destroy();

        }
    }

    public void Granny_Destroy()
    {
        // Turning off isKinematic lets gravity and collisions move the body from this point on.
        rigidGranny.isKinematic = false;

        PlayDeathFalling();

        fireExplosions.SetActive(true);

        audioSource.PlayOneShot(clipExplo);

        // GrannyCarPath must carry a CarPath component, or GetComponent returns null and both
        // calls throw; the path is stopped first and then disabled.
        GrannyCarPath.GetComponent<CarPath>().StopCarPath();
        GrannyCarPath.GetComponent<CarPath>().enabled = false;

    }

    public void PlayDeathFalling()
    {
        animatorGranny.CrossFade("idle", 0.1f);


    }



}
