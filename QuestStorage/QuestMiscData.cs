namespace QuestStorage
{
	/// <summary>
	/// Plain data holder with no logic.
	/// </summary>
	internal class QuestMiscData
	{
		public int count;

		public string label;

		public uint code;
	}
}
