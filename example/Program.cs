// The start: plays Unity's part for the four scripts, then prints what each did.
using UnityEngine;
using static System.Console;

var cam = new GameObject().AddComponent<CarCamAround>();
cam.target = new GameObject("Car").transform;
var spark = new GameObject().AddComponent<ParticleSetting>();
spark.SpawnEnd = new GameObject("Smoke");
var spinner = new GameObject().AddComponent<Rotate>();
spinner.speed = new Vector3(0, 90, 0);
var scroll = new GameObject().AddComponent<SetScrollSpeed>();
var material = scroll.gameObject.AddComponent<Renderer>().material;
scroll.speed = 0.5f;
spark.Start();
spinner.Start();
Time.deltaTime = 0.02f;
// Time.time advances after each frame's body, so 100 frames at 0.02 seconds cover 2 seconds of
// simulated time.
for (var frame = 0; frame < 100; frame++, Time.time += Time.deltaTime)
{
    // After Destroy the implicit bool conversion gives false, so Update stops being called for the
    // spark.
    if (spark.gameObject)
        spark.Update();
    spinner.Update();
    scroll.Update();
    // LateUpdate is called last in each frame, after every Update, as Unity orders them.
    cam.LateUpdate();
}
WriteLine($"camera: {cam.transform.position}");
WriteLine($"smoke: {GameObject.Find("Smoke(Clone)").transform.position}");
WriteLine($"spinner: {spinner.transform.eulerAngles}");
WriteLine($"_EnvTimer: {material.GetFloat("_EnvTimer")}");
