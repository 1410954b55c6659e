using System;

namespace QuestStorage
{
	/// <summary>
	/// Stored as 6 bytes: active byte, type byte, 2-byte ID and 2-byte amount. Each quest always
	/// has 10 slots.
	/// </summary>
	internal class QuestSlot
	{
		private byte active;

		private byte type;

		private ushort id;

		private ushort amount;

		public byte isActive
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

		public byte Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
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

		public ushort Amount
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
