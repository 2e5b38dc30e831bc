/*
 * An empty enum; moments here report default(FuckyouType), which is 0.
 */
namespace fuckyoumoments {
    public enum FuckyouType {
    }
}
