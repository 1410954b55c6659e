namespace QuestModels
{
	/// <summary>
	/// Stored as 6 bytes: active, mob and kill flags as one byte each, a 2-byte ID and a 1-byte
	/// amount.
	/// </summary>
	internal class QuestObjective
	{
		private bool active;

		private bool mob;

		private bool hasToBeKilled;

		private byte amount;

		private ushort id;

		public bool isActive
		{
			get
			{
				return this.active;
			}
			set
			{
				this.active = value;
			}
		}

		public bool isMob
		{
			get
			{
				return this.mob;
			}
			set
			{
				this.mob = value;
			}
		}

		public ushort ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public bool HasToBeKilled
		{
			get
			{
				return this.hasToBeKilled;
			}
			set
			{
				this.hasToBeKilled = value;
			}
		}

		/// <summary>
		/// One byte on disk, so the value ranges from 0 to 255.
		/// </summary>
		public byte Amount
		{
			get
			{
				return this.amount;
			}
			set
			{
				this.amount = value;
			}
		}
	}
}
