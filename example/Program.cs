// Plays the scene's and the engine's part: two tinted glowing sprites, a cycle and a moment, 15 frames.
using System;
using fuckyoumoments;
using UnityEngine;

public class Program {
    /// <summary>
    /// A bare concrete moment: empty lifecycle overrides, and Type gives default(FuckyouType), 0,
    /// as the enum has no members.
    /// </summary>
    private class Moment : AbstractFuckyouMoment {
        public override FuckyouType Type {
            get { return default(FuckyouType); }
        }

        public override void Awake() { }
        public override void Start() { }
        public override void Update() { }
    }

    public static void Main() {
        GameObject glow = new GameObject();
        glow.transform.localScale = new Vector3(2, 2, 1);
        glow.AddComponent<SpriteRenderer>();
        glow.AddComponent<GlowTransform>().SetColor(new Color { r = 1, g = 0.8f, b = 0.2f, a = 1 });
        GameObject wiggle = new GameObject();
        wiggle.AddComponent<SpriteRenderer>();
        RandomWiggleMovement movement = wiggle.AddComponent<RandomWiggleMovement>();
        movement.movementDistance = 2;
        movement.SetColor(new Color { r = 0.2f, g = 0.6f, b = 1, a = 1 });
        // With 0.05 s frames the total reaches this 0.5 s length after about ten of them, frame 10
        // or 11 as float rounding decides, and CycleStarted fires once.
        new GameObject().AddComponent<CycleMaster>().cycleLength = 0.5f;
        Moment moment = new GameObject().AddComponent<Moment>();
        // Activated before any frame; per the tests an active moment turns Inactive when the next
        // cycle starts, so State changes mid-run.
        moment.Activate();
        for (int frame = 1; frame <= 15; frame++) {
            // Sets Time.deltaTime, runs pending Start calls, then every Update; frame 1 is each
            // component's first Start and Update.
            GameObject.Frame(0.05f);
            Console.WriteLine("frame {0,2}: glow x {1,6:F3} scale {2:F3}, wiggle x {3,6:F3} scale {4:F3}, moment {5}", frame,
                glow.transform.localPosition.x, glow.transform.localScale.x,
                wiggle.transform.localPosition.x, wiggle.transform.localScale.x, moment.State);
        }
        foreach (GameObject sprite in new GameObject[] { glow, wiggle }) {
            Color tint = sprite.GetComponent<SpriteRenderer>().color;
            Console.WriteLine("tint: {0} {1} {2} {3}", tint.r, tint.g, tint.b, tint.a);
        }
    }
}
