/// <summary>
/// Allows for the players dworf to have 3 different types of colours and the UI to indicate that.
/// </summary>
public enum ColourType
{
    Team,
    Wool,
    Head
}
