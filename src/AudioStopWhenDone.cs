/*
 * Plays a looping AudioSource when enabled and stops it after Delay plus Duration seconds. Then it
 * disables itself, and disabling cancels any pending stop.
 */
using UnityEngine;

public class AudioStopWhenDone : MonoBehaviour
{
    public AudioSource Src;
    public float Delay = 0f;
    public float Duration = 1f;

    private void Awake()
    {
        if (Src == null) Src = GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        this.CancelInvoke();
        if (Src != null && Src.loop && !Src.isPlaying) Src.Play();
        // A Duration of zero or less schedules no stop. Delay 0.5 and Duration 1 stop at 1.5 s.
        if (Duration > 0f) this.Invoke("StopLoop", Mathf.Max(0f, Delay) + Duration);
    }

    private void OnDisable()
    {
        this.CancelInvoke();
    }

    private void StopLoop()
    {
        if (Src != null && Src.loop) Src.Stop();
        this.enabled = false;
    }
}
