/// <summary>
/// Player state shared by every part through CGameLogic._Player; it starts at all zero and false.
/// </summary>
public class CPlayer
{
	public bool _AdFree;
	public int _NoAdShown;
	public bool _RateDone;
	public int _Coins;
}
