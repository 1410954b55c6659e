using QuestModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuestStorage
{
	/// <summary>
	/// Holds every quest of one table file in file order; Save writes them back in the layout the
	/// constructor reads.
	/// </summary>
	internal class QuestFile
	{
		public List<Quest> Quests = new List<Quest>();

		private BinaryReader reader;

		private FileStream stream;

		private byte[] header = new byte[2];

		/// <summary>
		/// Each quest record always has this many reward entries of 12 bytes each, used or not.
		/// </summary>
		private byte rewardCount = 12;

		/// <summary>
		/// Linear scan returning the first quest with this ID, or null when none matches.
		/// </summary>
		public Quest this[ushort id]
		{
			get
			{
				foreach (Quest quest in this.Quests)
				{
					if (quest.ID == id)
					{
						return quest;
					}
				}
				return null;
			}
		}

		public QuestFile(string path)
		{
			if (!File.Exists(path))
			{
				throw new Exception("File does not exists");
			}
			// The stream is disposed once reading ends, also when a read fails.
			this.stream = File.Open(path, FileMode.Open);
			try
			{
				this.reader = new BinaryReader(this.stream);
				// The two leading bytes are kept unread and written back unchanged by Save.
				this.header = this.reader.ReadBytes(2);
				short count = this.reader.ReadInt16();
				short index = 0;
				// The count is a signed 16-bit value, so a negative count reads no quests.
				while (index < count)
				{
					this.ReadQuest();
					index += 1;
				}
			}
			finally
			{
				this.stream.Dispose();
			}
		}

		private void ReadQuest()
		{
			Quest quest = new Quest();
			// Field order here must match Save exactly, since the file has no field markers.
			this.ReadHeader(quest);
			this.ReadObjectives(quest);
			this.ReadSlots(quest);
			this.ReadRewards(quest);
			quest.StartScript = this.ReadString();
			quest.ActionScript = this.ReadString();
			quest.FinishScript = this.ReadString();
			this.Quests.Add(quest);
		}

		private void ReadHeader(Quest quest)
		{
			// This is the record length; it is skipped on read and recomputed from DataLen on
			// write.
			this.reader.ReadUInt32();
			quest.ID = this.reader.ReadUInt16();
			quest.Title = this.reader.ReadUInt16();
			quest.Description = this.reader.ReadUInt16();
			// Unknown byte runs are kept by key 1 to 6 so they round-trip unchanged; WriteHeader
			// needs all six keys.
			quest.dataBlocks.Add(1, this.reader.ReadBytes(7));
			quest.MinLevel = this.reader.ReadByte();
			quest.MaxLevel = this.reader.ReadByte();
			quest.dataBlocks.Add(2, this.reader.ReadBytes(1));
			quest.StartingNPC = this.reader.ReadUInt16();
			quest.dataBlocks.Add(3, this.reader.ReadBytes(24));
			quest.Predesessor = this.reader.ReadUInt16();
			quest.dataBlocks.Add(4, this.reader.ReadBytes(2));
			quest.MultiQuest = this.reader.ReadByte();
			quest.NeedClass = this.reader.ReadByte();
			quest.dataBlocks.Add(5, this.reader.ReadBytes(15));
			quest.NeedLevel = this.reader.ReadByte();
			quest.dataBlocks.Add(6, this.reader.ReadBytes(6));
		}

		private void WriteHeader(BinaryWriter writer, Quest quest)
		{
			writer.Write(quest.DataLen);
			writer.Write(quest.ID);
			writer.Write(quest.Title);
			writer.Write(quest.Description);
			writer.Write(quest.dataBlocks[1]);
			writer.Write(quest.MinLevel);
			writer.Write(quest.MaxLevel);
			writer.Write(quest.dataBlocks[2]);
			writer.Write(quest.StartingNPC);
			writer.Write(quest.dataBlocks[3]);
			writer.Write(quest.Predesessor);
			writer.Write(quest.dataBlocks[4]);
			writer.Write(quest.MultiQuest);
			writer.Write(quest.NeedClass);
			writer.Write(quest.dataBlocks[5]);
			writer.Write(quest.NeedLevel);
			writer.Write(quest.dataBlocks[6]);
		}

		private void ReadRewards(Quest quest)
		{
			byte index = 0;
			while (index < this.rewardCount)
			{
				iQuest.QuestReward questReward = new iQuest.QuestReward
				{
					isGiven = this.reader.ReadByte(),
					Type = (iQuest.QuestReward.RewardType)this.reader.ReadByte(),
					unkShort = this.reader.ReadUInt16()
				};
				if (questReward.Type == iQuest.QuestReward.RewardType.Item)
				{
					questReward.Value = this.reader.ReadUInt16();
					questReward.ItemCount = this.reader.ReadUInt16();
					questReward.unkDword = this.reader.ReadUInt32();
				}
				else
				{
					// Non-item rewards keep an 8-byte amount where item rewards keep value, count
					// and dword, so every entry is 12 bytes.
					questReward.Amount = this.reader.ReadUInt64();
				}
				quest.rewards.Add(questReward);
				index += 1;
			}
			// These 6 bytes are skipped and never written back, yet Save writes three 2-byte
			// script lengths in this place.
			this.reader.BaseStream.Position += 6L;
			quest.RewardData = this.reader.ReadBytes(18);
		}

		public void Save(string path)
		{
			FileStream fileStream = File.Create(path);
			try
			{
				BinaryWriter binaryWriter = new BinaryWriter(fileStream);
				binaryWriter.Write(this.header);
				// Written as a signed 16-bit count, matching what the constructor reads.
				binaryWriter.Write((short)this.Quests.Count);
				for (int i = 0; i < this.Quests.Count; i++)
				{
					this.WriteHeader(binaryWriter, this.Quests[i]);
					byte objectivesWritten = 0;
					foreach (QuestObjective objective in this.Quests[i].objectives)
					{
						objectivesWritten += 1;
						binaryWriter.Write(Convert.ToByte(objective.isActive));
						binaryWriter.Write(Convert.ToByte(objective.isMob));
						binaryWriter.Write(objective.ID);
						binaryWriter.Write(Convert.ToByte(objective.HasToBeKilled));
						binaryWriter.Write(objective.Amount);
					}
					// Pads to the fixed 5 objective records of 6 bytes each; more than 5 objectives
					// would make the count negative and add no padding.
					for (int j = 0; j < 5 - objectivesWritten; j++)
					{
						this.WritePadding(binaryWriter, 6);
					}
					byte slotsWritten = 0;
					foreach (QuestSlot slot in this.Quests[i].slots)
					{
						slotsWritten += 1;
						binaryWriter.Write(slot.isActive);
						binaryWriter.Write(slot.Type);
						binaryWriter.Write(slot.ID);
						binaryWriter.Write(slot.Amount);
					}
					// Pads to the fixed 10 slot records of 6 bytes each.
					for (int k = 0; k < 10 - slotsWritten; k++)
					{
						this.WritePadding(binaryWriter, 6);
					}
					binaryWriter.Write(this.Quests[i].ItemData);
					byte rewardsWritten = 0;
					foreach (iQuest.QuestReward reward in this.Quests[i].rewards)
					{
						rewardsWritten += 1;
						binaryWriter.Write(reward.isGiven);
						switch (reward.Type)
						{
						// Type codes are written explicitly; a type outside these four is written as it
						// was read.
						case iQuest.QuestReward.RewardType.Exp:
							binaryWriter.Write((byte)0);
							break;
						case iQuest.QuestReward.RewardType.Money:
							binaryWriter.Write((byte)1);
							break;
						case iQuest.QuestReward.RewardType.Item:
							binaryWriter.Write((byte)2);
							break;
						case iQuest.QuestReward.RewardType.Fame:
							binaryWriter.Write((byte)4);
							break;
						default:
							binaryWriter.Write((byte)reward.Type);
							break;
						}
						binaryWriter.Write(reward.unkShort);
						if (reward.Type == iQuest.QuestReward.RewardType.Item)
						{
							binaryWriter.Write(reward.Value);
							binaryWriter.Write(reward.ItemCount);
							binaryWriter.Write(reward.unkDword);
						}
						else
						{
							binaryWriter.Write(reward.Amount);
						}
					}
					// Pads up to 12 reward entries of 12 bytes each; the arithmetic is int, so more
					// than 12 rewards write no padding.
					for (int l = 0; l < this.rewardCount - rewardsWritten; l++)
					{
						this.WritePadding(binaryWriter, 12);
					}
					// Lengths count the encoded bytes and the terminating zero; they follow
					// ScriptOffset's order start, finish, action, while the strings below follow
					// start, action, finish.
					binaryWriter.Write((ushort)(Encoding.Default.GetByteCount(this.Quests[i].StartScript) + 1));
					binaryWriter.Write((ushort)(Encoding.Default.GetByteCount(this.Quests[i].FinishScript) + 1));
					binaryWriter.Write((ushort)(Encoding.Default.GetByteCount(this.Quests[i].ActionScript) + 1));
					binaryWriter.Write(this.Quests[i].RewardData);
					this.WriteString(binaryWriter, this.Quests[i].StartScript);
					this.WriteString(binaryWriter, this.Quests[i].ActionScript);
					this.WriteString(binaryWriter, this.Quests[i].FinishScript);
				}
			}
			finally
			{
				fileStream.Close();
				fileStream.Dispose();
			}
		}

		private void ReadSlots(Quest quest)
		{
			for (byte b = 0; b < 10; b += 1)
			{
				QuestSlot item = new QuestSlot
				{
					isActive = this.reader.ReadByte(),
					Type = this.reader.ReadByte(),
					ID = this.reader.ReadUInt16(),
					Amount = this.reader.ReadUInt16()
				};
				quest.slots.Add(item);
			}
			quest.ItemData = this.reader.ReadBytes(284);
		}

		private void ReadObjectives(Quest quest)
		{
			for (int i = 0; i < 5; i++)
			{
				QuestObjective item = new QuestObjective
				{
					isActive = Convert.ToBoolean(this.reader.ReadByte()),
					isMob = Convert.ToBoolean(this.reader.ReadByte()),
					ID = this.reader.ReadUInt16(),
					HasToBeKilled = Convert.ToBoolean(this.reader.ReadByte()),
					Amount = this.reader.ReadByte()
				};
				quest.objectives.Add(item);
			}
		}

		private string ReadString()
		{
			int length = 0;
			byte[] buffer = new byte[256];
			byte value;
			// Reads up to a zero byte; the buffer doubles when full, so any length fits.
			while ((value = this.reader.ReadByte()) != 0)
			{
				if (buffer.Length == length)
				{
					Array.Resize<byte>(ref buffer, buffer.Length * 2);
				}
				buffer[length++] = value;
			}
			// Encoding.Default is the system ANSI code page, so text round-trips only on a machine
			// with the same code page.
			return Encoding.Default.GetString(buffer, 0, length);
		}

		private void WritePadding(BinaryWriter writer, int count)
		{
			for (int i = 0; i < count; i++)
			{
				writer.Write((byte)0);
			}
		}

		private void WriteString(BinaryWriter writer, string text)
		{
			writer.Write(Encoding.Default.GetBytes(text));
			writer.Write((byte)0);
		}
	}
}
