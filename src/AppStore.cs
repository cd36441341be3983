/// <summary>
/// Distinguishes three targets: the Android and iOS platforms and the editor.
/// </summary>
public enum AppStore
{
    ANDROID,
    IOS,
    EDITOR
}
