/// <summary>
/// Adds coins to the shared player; a negative count takes coins away.
/// </summary>
public class CShopScreen : CBaseScreen
{
	public void IncrementCoins(int coins)
	{
		_GameLogic._Player._Coins += coins;
	}
}
