/*
 * Two states of a moment; Inactive is 0, so it is the default.
 */
namespace fuckyoumoments {
    public enum State {
        Inactive,
        Active
    }
}
