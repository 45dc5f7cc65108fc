/*
 * Checks motion on a fresh scene: a body's spin with its pause and resume, and a rocket turning to
 * face the bird. Both tests wait in game time, then read rigidbody and transform values.
 */
using System;
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
    [Fact]
    public void SpinLiesWithinItsLimitsAndPausesAndResumes()
    {
        Scene.Wait(0.1f);
        Rigidbody body = Scene.Spin.GetComponent<Rigidbody>();
        Vector3 spin = body.angularVelocity;
        // Each spin axis has a size from 30 to 90; Pause zeroes the spin and Resume must bring
        // back the same vector.
        foreach (float axis in new[] { spin.x, spin.y, spin.z }) Assert.InRange(Math.Abs(axis), 30, 90);
        Scene.Spin.Pause();
        Assert.Equal(Vector3.zero, body.angularVelocity);
        Scene.Spin.Resume();
        Assert.Equal(spin, body.angularVelocity);
    }

    [Fact]
    public void RocketTurnsTowardTheBirdByTheShorterWay()
    {
        Vector3 bird = Scene.Bird.transform.position, rocket = Scene.Rocket.transform.position;
        // Bearing in degrees from rocket to bird, plus 360, to compare with eulerAngles, which the
        // stub folds into 0 to 360.
        double target = Math.Atan2(bird.y - rocket.y, bird.x - rocket.x) * 180 / Math.PI + 360;
        Scene.Wait(2);
        Scene.Rocket.transform.rotation = Quaternion.Euler(0, 0, 100);
        Scene.Wait(1);
        Assert.InRange(Scene.Rocket.transform.rotation.eulerAngles.z, 159, 161);
        // From 100 the rocket reaches 160 in a second, so it turns up. From 20 it reaches 320,
        // going down through 0 (20 - 60 = -40, read back as 320). The target therefore lies where
        // each of these is the shorter way.
        Scene.Rocket.transform.rotation = Quaternion.Euler(0, 0, 20);
        Scene.Wait(1);
        Assert.InRange(Scene.Rocket.transform.rotation.eulerAngles.z, 319, 321);
        Scene.Wait(2);
        float angle = Scene.Rocket.transform.rotation.eulerAngles.z;
        Assert.InRange(angle, target - 1, target + 1);
        Scene.Wait(1);
        // Once on target, the rocket holds that angle exactly.
        Assert.Equal(angle, Scene.Rocket.transform.rotation.eulerAngles.z);
    }
}
