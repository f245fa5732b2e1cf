/*
 * Adds speed times deltaTime to a timer each frame, negated when flipDirection is set, and passes
 * the timer to the material's _EnvTimer property.
 */
using UnityEngine;

[System.Serializable]
public partial class SetScrollSpeed : MonoBehaviour
{
    public float speed;
    public bool flipDirection;
    private float timer;

    public SetScrollSpeed()
    {
    }

    public virtual void Update()
    {
        timer += !flipDirection ? Time.deltaTime * speed : Time.deltaTime * -speed;

        this.GetComponent<Renderer>().material.SetFloat("_EnvTimer", timer);
    }
}
