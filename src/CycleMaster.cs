/*
 * Accumulates Time.deltaTime; once it reaches cycleLength, keeps the remainder, increments the
 * count (first 1) and raises static CycleStarted, at most once per Update.
 */
using System;
using UnityEngine;

public class CycleMaster : MonoBehaviour {
    public static event Action<int> CycleStarted;

    public float cycleLength;

    private float current;
    private int cycle;

    private void Update() {
        current += Time.deltaTime;
        if (current >= cycleLength) {
            current -= cycleLength;
            cycle++;
            if (CycleStarted != null) {
                CycleStarted(cycle);
            }
        }
    }
}
