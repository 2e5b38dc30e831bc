/*
 * Contract for a moment: its State and Type, plus Activate and Stop.
 */
namespace fuckyoumoments {
    public interface IFuckyouMoment {
        State State { get; }

        FuckyouType Type { get; }

        void Activate();

        void Stop();
    }
}
