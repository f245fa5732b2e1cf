/*
 * Spins the object by speed degrees per second on each axis, after a random initial turn of up to
 * one second's worth.
 */
using UnityEngine;

[System.Serializable]
public partial class Rotate : MonoBehaviour
{
    public Vector3 speed;

    public Rotate()
    {
    }

    public virtual void Start()
    {
        transform.Rotate(speed * Random.Range(0, 1.0f)); //Applies a random spin
    }


    public virtual void Update()
    {
        transform.Rotate(speed * Time.deltaTime);
    }
}
