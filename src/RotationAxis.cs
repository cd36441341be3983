/// <summary>
/// An enum used to denote an axis to make it easier to enable/disable rotation on various things.
/// </summary>
public enum RotationAxis
{
    X,
    Y,
    Z
}
