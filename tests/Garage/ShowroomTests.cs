/*
 * Tests the showroom turning scripts rotateCar and rotateSkins with one shared scenario, plus the
 * two biker animation scripts. Turns sets the public "sensitivity" field through reflection, so
 * the same method drives either type.
 */
using UnityEngine;
using Xunit;

public class ShowroomTests : EngineTest
{
    // Idle spin, then a press, a drag of 10 px right and 4 px up, a held still frame, and a release.
    static void Turns<T>() where T : MonoBehaviour
    {
        var model = Obj("model");
        typeof(T).GetField("sensitivity").SetValue(model.AddComponent<T>(), 0.5f);
        EngineHost.Frame();
        // One idle frame spins the model to 0.5°. The press frame adds nothing.
        Assert.Equal(0.5f, model.transform.eulerAngles.y, 3);
        Input.SetMouse(new Vector3(100, 100, 0), true, true);
        EngineHost.Frame();
        Assert.Equal(0.5f, model.transform.eulerAngles.y, 3);
        Input.SetMouse(new Vector3(110, 104, 0), true);
        EngineHost.Frame();
        // The drag frame turns the model by -7°, from 0.5° to 353.5°. A held, still frame keeps
        // that angle.
        Assert.Equal(353.5f, model.transform.eulerAngles.y, 3);
        EngineHost.Frame();
        Assert.Equal(353.5f, model.transform.eulerAngles.y, 3);
        Input.SetMouse(new Vector3(110, 104, 0), false);
        EngineHost.Run(0.1f);
        // After the release the idle spin resumes: 0.1 s adds 2.5°, reaching 356°.
        Assert.Equal(356f, model.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void DraggingTurnsTheBikeByTheFrameOffsetAndItSpinsWhenIdle() { Turns<rotateCar>(); }

    [Fact]
    public void DraggingTurnsTheRiderByTheFrameOffsetAndItSpinsWhenIdle() { Turns<rotateSkins>(); }

    [Fact]
    public void MenuRiderPlaysRandomIdlesUntilItSalutes()
    {
        var rider = Obj("rider");
        var anim = rider.AddComponent<Animator>();
        var menu = rider.AddComponent<animBikerMenu>();
        var idles = new[] { "crossedarms", "checkwatch", "crossarmshigh" };
        EngineHost.Run(5.9f);
        // No idle plays during the first 5.9 s. By 6.1 s one of the three idles is playing.
        Assert.DoesNotContain(idles, s => anim.GetCurrentAnimatorStateInfo(0).IsName(s));
        EngineHost.Run(0.2f);
        Assert.Contains(idles, s => anim.GetCurrentAnimatorStateInfo(0).IsName(s));
        anim.CrossFade("other", 0f);
        // After a cross-fade to another state, an idle returns within 7 s.
        EngineHost.Run(7f);
        Assert.Contains(idles, s => anim.GetCurrentAnimatorStateInfo(0).IsName(s));

        menu.PlaySalute();
        // After PlaySalute, the rider stays in "salute" for 20 s and no random idle replaces it.
        EngineHost.Run(20f);
        Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("salute"));
    }

    [Fact]
    public void RiderAnimationGetsTheNewStateTrigger()
    {
        var rider = Obj("rider");
        var anim = rider.AddComponent<Animator>();
        rider.AddComponent<animationBiker>();
        // The trigger is unset when the component is added and is set on its first frame.
        Assert.False(anim.GetBool("NewState"));
        EngineHost.Frame();
        Assert.True(anim.GetBool("NewState"));
    }
}
