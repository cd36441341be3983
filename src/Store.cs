/// <summary>Defines all the store types.</summary>
public enum Store
{
    Google,
    Amazon,
    IOS
}
