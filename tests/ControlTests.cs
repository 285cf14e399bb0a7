using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's world is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ControlTests
{
    readonly control game = Scene.Build();

    /// <summary>
    /// Angles match modulo 360 within 0.01 degrees, because adding 540 puts an exact match at 180.
    /// For example, expected 0 and actual 359.995 gives 899.995 % 360 = 179.995.
    /// </summary>
    static void AngleIs(float expected, float actual) => Assert.InRange((actual - expected + 540) % 360, 179.99, 180.01);

    void StartScreenShown()
    {
        Assert.Equal("Press Space to Start", game.LogoText.text);
        Assert.Equal("30", game.TimeText.text);
        Assert.Equal("0", game.ScoreText.text);
        Assert.Single(Scene.RedCubes(game));
    }

    [Fact]
    public void FirstFrameShowsTheStartScreenWithOneRedCube()
    {
        Scene.Play(1);
        StartScreenShown();
    }

    [Fact]
    public void ArrowKeysTurnTheAimAndRollStaysZero()
    {
        // These angles imply a turn of 25 degrees per second: 20 × 0.02 × 25 = 10, and then 40
        // frames back gives −10, which reads as 350.
        Scene.Play(20, KeyCode.RightArrow);
        AngleIs(10, game.transform.localEulerAngles.y);
        Scene.Play(40, KeyCode.LeftArrow);
        AngleIs(350, game.transform.localEulerAngles.y);
        Scene.Play(20, KeyCode.UpArrow);
        AngleIs(350, game.transform.localEulerAngles.x);
        Scene.Play(40, KeyCode.DownArrow);
        AngleIs(10, game.transform.localEulerAngles.x);
        Scene.Play(20, KeyCode.RightArrow);
        AngleIs(0, game.transform.localEulerAngles.z);
    }

    [Fact]
    public void SpaceStartsAThirtySecondRoundThatEndsOnTheStartScreen()
    {
        AimAway();
        Scene.Play(50);
        StartScreenShown();
        Scene.Play(1, KeyCode.Space);
        Assert.Equal("", game.LogoText.text);
        Scene.Play(50);
        Assert.Equal("29", game.TimeText.text);
        // 1 + 50 + 1460 frames after Space is 30.22 s, just past the round.
        Scene.Play(1460);
        StartScreenShown();
    }

    [Fact]
    public void OnlyTheRedCubeScores()
    {
        Scene.Play(1);
        AimAt(Scene.RedCubes(game).Single());
        Scene.Play(1, KeyCode.Space);
        Assert.Equal("5", game.ScoreText.text);
        Assert.Single(Scene.RedCubes(game));
        AimAt(Scene.RedCubes(game).Single() == game.cube1 ? game.cube2 : game.cube1);
        Scene.Play(1);
        AimAway();
        Scene.Play(1);
        Assert.Equal("5", game.ScoreText.text);
    }

    // Turns as the keys would: 23 frames of LeftArrow or RightArrow, then 22 of UpArrow or DownArrow.
    void AimAt(GameObject cube)
    {
        var position = cube.transform.position;
        // A negative x angle tilts forward upward, since forward.y is −sin(angle). Math.Sign gives
        // 0 for the middle row or column.
        game.transform.localEulerAngles = new Vector3(-11 * Math.Sign(position.y), 11.5f * Math.Sign(position.x), 0);
    }

    /// <summary>
    /// A yaw of 90 points forward along +x, so the aim is clear of every cube at z = 10.
    /// </summary>
    void AimAway() => game.transform.localEulerAngles = new Vector3(0, 90, 0);
}
