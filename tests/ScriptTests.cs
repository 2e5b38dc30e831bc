// One class, as Time and the cycle event are static.
using System;
using fuckyoumoments;
using UnityEngine;
using Xunit;

public class ScriptTests {
    /// <summary>
    /// Counts Stop calls before the base Stop, so the test can check the moment stops exactly once.
    /// </summary>
    private class Moment : AbstractFuckyouMoment {
        public int stops;

        public override FuckyouType Type {
            get { return default(FuckyouType); }
        }

        public override void Awake() { }
        public override void Start() { }
        public override void Update() { }

        public override void Stop() {
            stops++;
            base.Stop();
        }
    }

    [Fact]
    public void GlowStaysUntilTheFirstPickThenSitsOnItsTarget() {
        GameObject sprite = new GameObject();
        sprite.transform.localScale = new Vector3(2, 4, 1);
        sprite.AddComponent<SpriteRenderer>();
        GlowTransform glow = sprite.AddComponent<GlowTransform>();
        // Frame 1 runs Start then Update, yet the sprite must still sit at x 0 with scale 2.
        GameObject.Frame(1);
        Assert.Equal(0, sprite.transform.localPosition.x);
        Assert.Equal(2, sprite.transform.localScale.x);
        GameObject.Frame(1);
        Vector3 position = sprite.transform.localPosition, scale = sprite.transform.localScale;
        // From frame 2, position and scale growth over the original 2 and 4 must match on each
        // axis, e.g. x 0.05 with scale x 2.05, and stay nonzero but within 0.1.
        Assert.Equal(position.x, scale.x - 2, 5);
        Assert.Equal(position.y, scale.y - 4, 5);
        Assert.InRange(Math.Abs(position.x), 1e-9f, 0.1f);
        glow.SetColor(new Color { r = 0.5f });
        Assert.Equal(0.5f, sprite.GetComponent<SpriteRenderer>().color.r);
    }

    [Fact]
    public void WiggleFollowsItsPublicFields() {
        GameObject sprite = new GameObject();
        sprite.AddComponent<SpriteRenderer>();
        RandomWiggleMovement wiggle = sprite.AddComponent<RandomWiggleMovement>();
        // Set before the first Frame, so Start and Update already see them.
        wiggle.movementDistance = 4;
        wiggle.scaleStrength = 2;
        GameObject.Frame(1);
        GameObject.Frame(1);
        // The asserts tie x to twice the scale growth above 1, e.g. x 0.2 with scale 1.1, nonzero
        // and within 0.4.
        Assert.Equal(sprite.transform.localPosition.x, 2 * (sprite.transform.localScale.x - 1), 5);
        Assert.InRange(Math.Abs(sprite.transform.localPosition.x), 1e-9f, 0.4f);
        wiggle.SetColor(new Color { b = 0.5f });
        Assert.Equal(0.5f, sprite.GetComponent<SpriteRenderer>().color.b);
    }

    [Fact]
    public void AMomentStopsOnceWhenTheNextCycleStarts() {
        GameObject master = new GameObject();
        master.AddComponent<CycleMaster>().cycleLength = 1;
        Moment moment = master.AddComponent<Moment>();
        moment.Activate();
        GameObject.Frame(0.5f);
        Assert.Equal(State.Active, moment.State);
        GameObject.Frame(0.5f);
        Assert.Equal(State.Inactive, moment.State);
        // Cycle 1 fired at 0.5 + 0.5 = 1 s and stopped the moment; this frame starts cycle 2,
        // which must not call Stop again.
        GameObject.Frame(1);
        Assert.Equal(1, moment.stops);
    }
}
