/*
 * Declares two adorner kinds, button and check box, with fixed numeric values.
 */
namespace Client.Service.StaticService {
    public enum AdornerType {
        Button = 0,
        CheckBox = 1,
    }
}
