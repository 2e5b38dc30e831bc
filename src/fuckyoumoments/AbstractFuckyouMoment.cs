/*
 * Base Unity component for a moment that stays active from Activate until the next CycleStarted
 * event from CycleMaster, which calls Stop.
 */
using UnityEngine;

namespace fuckyoumoments {
    public abstract class AbstractFuckyouMoment : MonoBehaviour, IFuckyouMoment {
        protected State state = State.Inactive;

        public State State {
            get { return state; }
        }

        public abstract FuckyouType Type { get; }

        public virtual void Activate() {
            state = State.Active;
            // Stop removes this handler, so an activation lasts until that event fires.
            CycleMaster.CycleStarted += OnCycleEnded;
        }

        public virtual void Stop() {
            state = State.Inactive;
            CycleMaster.CycleStarted -= OnCycleEnded;
        }

        public abstract void Awake();

        public abstract void Start();

        public abstract void Update();

        /// <summary>
        /// Ignores the cycle number, so any cycle start ends the moment.
        /// </summary>
        private void OnCycleEnded(int nextCycle) {
            Stop();
        }
    }
}
