using System;

namespace iQuest
{
	/// <summary>
	/// One 12-byte reward entry. The 8 bytes after the 4-byte head hold either Amount or Value,
	/// ItemCount and unkDword, depending on Type.
	/// </summary>
	public class QuestReward
	{
		public enum RewardType : byte
		{
			Exp,
			Money,
			/// <summary>
			/// Type 3 has no member; Save writes it back as it was read.
			/// </summary>
			Item = 2,
			Fame = 4
		}

		private byte given;

		private QuestReward.RewardType type;

		private uint unknownDword;

		private ulong amount;

		private ushort unknownShort;

		private ushort itemValue;

		private ushort itemCount;

		public byte isGiven
		{
			get
			{
				return this.given;
			}
			set
			{
				this.given = value;
			}
		}

		public QuestReward.RewardType Type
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

		public ulong Amount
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

		public uint unkDword
		{
			get
			{
				return this.unknownDword;
			}
			set
			{
				this.unknownDword = value;
			}
		}

		public ushort unkShort
		{
			get
			{
				return this.unknownShort;
			}
			set
			{
				this.unknownShort = value;
			}
		}

		public ushort Value
		{
			get
			{
				return this.itemValue;
			}
			set
			{
				this.itemValue = value;
			}
		}

		public ushort ItemCount
		{
			get
			{
				return this.itemCount;
			}
			set
			{
				this.itemCount = value;
			}
		}
	}
}
