/// <summary>
/// Declares no members, so an instance carries no colour data.
/// </summary>
public class CColorScheme
{
}
