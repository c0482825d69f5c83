/*
 * Destroys its GameObject once no active child particle system is alive and no active child audio
 * source is playing. It checks every PollInterval seconds after an initial grace period. Component
 * lists, including inactive children, are gathered once, on the first check.
 */
using UnityEngine;

public class AutoDestructWhenDone : MonoBehaviour
{
    [Tooltip("Seconds after enabling before the first check, so a delayed start is not mistaken for finished.")]
    public float StartGrace = 1f;
    [Tooltip("Seconds between checks.")]
    public float PollInterval = 0.5f;

    private ParticleSystem[] m_systems;
    private AudioSource[] m_sources;
    private float m_nextPoll;

    private void OnEnable()
    {
        // The first check waits the larger of the two values: a grace of 1 and an interval of 0.5
        // give 1 s.
        m_nextPoll = Time.time + Mathf.Max(StartGrace, PollInterval);
    }

    private void Update()
    {
        if (!Application.isPlaying) return;
        if (Time.time < m_nextPoll) return;
        m_nextPoll = Time.time + PollInterval;

        if (m_systems == null)
        {
            m_systems = GetComponentsInChildren<ParticleSystem>(true);
            m_sources = GetComponentsInChildren<AudioSource>(true);
        }

        for (int i = 0; i < m_systems.Length; i++)
        {
            ParticleSystem ps = m_systems[i];
            if (ps != null && ps.gameObject.activeInHierarchy && ps.IsAlive(false)) return;
        }

        for (int i = 0; i < m_sources.Length; i++)
        {
            AudioSource s = m_sources[i];
            if (s != null && s.gameObject.activeInHierarchy && s.isPlaying) return;
        }

        // This is reached only when nothing is still running, including when both lists are empty.
        Destroy(gameObject);
    }
}
