/// <summary>
/// Adds to CBaseScreen only a static flag, shared by every instance.
/// </summary>
public class CGameScreen : CBaseScreen
{
	public static bool flag;
}
