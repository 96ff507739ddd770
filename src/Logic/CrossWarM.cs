namespace Logic
{
	/// <summary>
	/// The cross-server tournament as the game server last reported it.
	/// </summary>
	public static class CrossWarM
	{
		/// <summary>
		/// The last champion's name from the server's message; null while none is known.
		/// </summary>
		public static string LastChampion;

		public static string GetLastChampionDesc()
		{
			if (string.IsNullOrEmpty(LastChampion))
			{
				return L.CROSSWAR_NO_CHAMPION;
			}
			return string.Format(L.CROSSWAR_LAST_CHAMPION, LastChampion);
		}
	}
}
