/*
 * Unit tests that put each of the four scripts through its Start, Update or LateUpdate calls on
 * the stub engine, then check the resulting rotation, destroyed state or material value.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with deltaTime 1. Time.time
    /// is static, is never reset and only grows.
    /// </summary>
    public ScriptTests() => Time.deltaTime = 1;

    [Fact]
    public void CarCamAroundCirclesItsTarget()
    {
        var cam = new GameObject().AddComponent<CarCamAround>();
        cam.LateUpdate();
        Assert.Equal(Vector3.zero, cam.transform.position);
        cam.target = new GameObject().transform;
        cam.LateUpdate();
        cam.LateUpdate();
        Assert.Equal(255, cam.transform.eulerAngles.y, 0.01);
    }

    [Fact]
    public void ParticleSettingEndsAfterLifeTime()
    {
        var spark = new GameObject().AddComponent<ParticleSetting>();
        spark.SpawnEnd = new GameObject("End");
        spark.Start();
        // Moves the shared clock forward by 2 seconds relative to its value at Start, whatever
        // earlier tests left it at.
        Time.time += 2;
        spark.Update();
        // This uses the implicit bool conversion, which turns false once Destroy has marked the
        // object.
        Assert.False(spark.gameObject);
        Assert.NotNull(GameObject.Find("End(Clone)"));
    }

    [Fact]
    public void RotateTurnsBySpeed()
    {
        var spinner = new GameObject().AddComponent<Rotate>();
        spinner.speed = new Vector3(0, 90, 0);
        spinner.Start();
        // The start angle is read after Start, so the check measures only the turn made by the one
        // Update.
        var start = spinner.transform.eulerAngles.y;
        spinner.Update();
        Assert.Equal(start + 90, spinner.transform.eulerAngles.y, 0.01);
    }

    [Fact]
    public void SetScrollSpeedRunsBackwardWhenFlipped()
    {
        var scroll = new GameObject().AddComponent<SetScrollSpeed>();
        var material = scroll.gameObject.AddComponent<Renderer>().material;
        scroll.speed = 0.5f;
        scroll.flipDirection = true;
        scroll.Update();
        scroll.Update();
        // Two Updates at speed 0.5 and deltaTime 1 are expected to give -1, which is -0.5 per
        // frame.
        Assert.Equal(-1, material.GetFloat("_EnvTimer"));
    }
}
