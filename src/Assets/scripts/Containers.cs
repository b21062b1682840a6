[System.Serializable]
public enum Containers
{
	Nothing0,
	Main1,
	Shop2,
	Achievements3,
	Stat4,
	/// <summary>
	/// Values follow declaration order, not suffixes: Rank6 is 5, Option5 is 6.
	/// </summary>
	Rank6,
	Option5,
}
