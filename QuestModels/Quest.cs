using QuestStorage;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace QuestModels
{
	/// <summary>
	/// One quest record. Unknown byte runs are kept as raw arrays so that saving reproduces them.
	/// </summary>
	internal class Quest
	{
		public Dictionary<byte, byte[]> dataBlocks = new Dictionary<byte, byte[]>();

		private byte minLevel;

		private byte maxLevel;

		private byte needLevel;

		private byte needClass;

		private byte multiQuest;

		public List<QuestObjective> objectives = new List<QuestObjective>();

		public List<iQuest.QuestReward> rewards = new List<iQuest.QuestReward>();

		public List<QuestSlot> slots = new List<QuestSlot>();

		private byte[] rewardData;

		private byte[] itemData;

		private string startScript;

		private string actionScript;

		private string finishScript;

		private ushort id;

		private ushort title;

		private ushort description;

		private ushort startingNpc;

		private ushort predesessor;

		/// <summary>
		/// Fixed part plus three zero-terminated scripts, counted as encoded bytes. For example,
		/// scripts of 10, 0 and 5 bytes give 616 + 11 + 1 + 6 = 634.
		/// </summary>
		public uint DataLen
		{
			get
			{
				uint length = (uint)(616 + (Encoding.Default.GetByteCount(this.StartScript) + 1));
				length += (uint)(Encoding.Default.GetByteCount(this.ActionScript) + 1);
				return length + (uint)(Encoding.Default.GetByteCount(this.FinishScript) + 1);
			}
		}

		public byte MinLevel
		{
			get
			{
				return this.minLevel;
			}
			set
			{
				this.minLevel = value;
			}
		}

		public byte MaxLevel
		{
			get
			{
				return this.maxLevel;
			}
			set
			{
				this.maxLevel = value;
			}
		}

		public byte NeedLevel
		{
			get
			{
				return this.needLevel;
			}
			set
			{
				this.needLevel = value;
			}
		}

		public byte NeedClass
		{
			get
			{
				return this.needClass;
			}
			set
			{
				this.needClass = value;
			}
		}

		public byte MultiQuest
		{
			get
			{
				return this.multiQuest;
			}
			set
			{
				this.multiQuest = value;
			}
		}

		public byte[] RewardData
		{
			get
			{
				return this.rewardData;
			}
			set
			{
				this.rewardData = value;
			}
		}

		public byte[] ItemData
		{
			get
			{
				return this.itemData;
			}
			set
			{
				this.itemData = value;
			}
		}

		public string StartScript
		{
			get
			{
				return this.startScript;
			}
			set
			{
				this.startScript = value;
			}
		}

		public string ActionScript
		{
			get
			{
				return this.actionScript;
			}
			set
			{
				this.actionScript = value;
			}
		}

		public string FinishScript
		{
			get
			{
				return this.finishScript;
			}
			set
			{
				this.finishScript = value;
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

		public ushort Title
		{
			get
			{
				return this.title;
			}
			set
			{
				this.title = value;
			}
		}

		public ushort Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public ushort StartingNPC
		{
			get
			{
				return this.startingNpc;
			}
			set
			{
				this.startingNpc = value;
			}
		}

		public ushort Predesessor
		{
			get
			{
				return this.predesessor;
			}
			set
			{
				this.predesessor = value;
			}
		}

		public string GetRewardDataHex()
		{
			string text = "";
			// Bytes are written as two-digit hex separated by single spaces with no trailing
			// space. An empty array fails at the last index.
			for (int i = 0; i < this.RewardData.Length - 1; i++)
			{
				text = text + this.RewardData[i].ToString("X2") + " ";
			}
			return text + this.RewardData[this.RewardData.Length - 1].ToString("X2");
		}

		public void SetRewardDataHex(string hex)
		{
			string[] tokens = hex.Split(new char[]
			{
				' '
			});
			// Exactly 18 tokens are required, so a double space or a trailing space counts as an
			// extra token.
			if (tokens.Length != 18)
			{
				throw new Exception("Incorrect lenght!");
			}
			int index = 0;
			while (index < tokens.Length)
			{
				// Each byte is parsed in place. If one token is bad, the bytes before it are
				// already changed when the exception is thrown.
				this.RewardData[index] = byte.Parse(tokens[index], NumberStyles.HexNumber);
				index++;
			}
		}
	}
}
