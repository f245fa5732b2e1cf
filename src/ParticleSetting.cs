/*
 * Shifts the object by PositionOffset at start and can randomize its rotation. Once LifeTime
 * seconds pass, it spawns SpawnEnd at its pose and destroys itself. Until then, any attached Light
 * changes intensity by LightIntensityMult per second.
 */
using UnityEngine;

[System.Serializable]
public partial class ParticleSetting : MonoBehaviour
{
    public float LightIntensityMult, LifeTime;
    public bool RandomRotation;
    public Vector3 PositionOffset;
    public GameObject SpawnEnd;
    private float timetemp;

    public ParticleSetting()
    {
        LightIntensityMult = -0.5f;
        LifeTime = 1;
    }

    public virtual void Start()
    {
        timetemp = Time.time;
        gameObject.transform.position = gameObject.transform.position + PositionOffset;
        if (RandomRotation)
        {
            // Each of x, y and z comes from a separate Random.rotation draw, and w keeps its
            // current value.
            Quaternion rotation = gameObject.transform.rotation;
            rotation.x = Random.rotation.x;
            gameObject.transform.rotation = rotation;

            Quaternion rotation1 = gameObject.transform.rotation;
            rotation1.y = Random.rotation.y;
            gameObject.transform.rotation = rotation1;

            Quaternion rotation2 = gameObject.transform.rotation;
            rotation2.z = Random.rotation.z;
            gameObject.transform.rotation = rotation2;
        }
    }

    public virtual void Update()
    {
        // True once Time.time passes timetemp + LifeTime; starting at 3 s with LifeTime 1, this
        // fires on the first frame after 4 s.
        if (!(Time.time <= (timetemp + LifeTime)))
        {
            if (SpawnEnd)
            {
                Instantiate(SpawnEnd, transform.position, transform.rotation);
            }

            Destroy(gameObject);
        }
        // Destroy takes effect at the end of the frame, so the light still updates on that final
        // frame.
        if (gameObject.GetComponent<Light>())
            GetComponent<Light>().intensity = GetComponent<Light>().intensity + LightIntensityMult * Time.deltaTime;
    }
}
