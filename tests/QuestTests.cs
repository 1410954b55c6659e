/*
 * Builds a quest file in a temporary path from hand-assembled records, then checks that QuestFile
 * reads every field back, finds quests by ID and saves an unchanged file byte for byte. It also
 * checks that the editor's mob, item and reward writers produce the same bytes the saved file
 * holds. Record and QuestFilePath supply the data each test starts from, and each test writes its
 * own copy, so edits in one test never reach another.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using QuestEditor;
using QuestModels;
using QuestStorage;
using Xunit;

namespace ShineTables.Tests
{
    public class QuestTests
    {
        // One quest record as the file holds it: 616 fixed bytes, then three zero-terminated scripts
        static byte[] Record(ushort Id, byte Level, string Start, string Action, string Finish, byte[] Reward)
        {
            // Each script ends in a zero byte, so an empty script still takes one byte; for the
            // first record this is 8 + 6 + 6 = 20 bytes, making the record 636 bytes long.
            byte[] Scripts = Encoding.ASCII.GetBytes(Start + "\0" + Action + "\0" + Finish + "\0");
            byte[] R = new byte[616 + Scripts.Length];
            void Put(int At, params byte[] Bytes) => Bytes.CopyTo(R, At);
            // Offset 0 holds the length of the whole record, counting these four bytes and the
            // scripts.
            Put(0, BitConverter.GetBytes(R.Length));
            Put(4, BitConverter.GetBytes(Id));
            // Fields are derived from Id so that each is distinct: for Id 10, offsets 6, 8 and 20
            // get 110, 210 and 310, bytes 17 and 18 get the level and level + 10, and offset 46
            // gets 9, which are the values ReadsEveryQuest expects.
            Put(6, BitConverter.GetBytes((ushort)(Id + 100)));
            Put(8, BitConverter.GetBytes((ushort)(Id + 200)));
            Put(17, Level, (byte)(Level + 10));
            Put(20, BitConverter.GetBytes((ushort)(Id + 300)));
            Put(46, BitConverter.GetBytes((ushort)(Id - 1)));
            Put(67, Level);
            // The six bytes at 0x4A and at 0x68 match what the editor test builds with QuestMob
            // (ID 4001, 10 to kill) and QuestItem (ID 5001, amount 3), with the IDs stored
            // little-endian.
            Put(0x4A, 1, 1, 0xA1, 0x0F, 1, 10);
            Put(0x68, 1, 2, 0x89, 0x13, 3, 0);
            Put(0x1C0, Reward);
            // Script lengths, each counting its zero byte, are stored in the order Start, Finish,
            // Action, while the script bytes themselves run Start, Action, Finish.
            Put(0x250, (byte)(Start.Length + 1), 0, (byte)(Finish.Length + 1), 0, (byte)(Action.Length + 1), 0);
            // The 18 bytes Id through Id + 17 end at 0x268, which is 616, where the scripts begin;
            // for Id 10 they read 0A to 1B in hex.
            Put(0x256, Enumerable.Range(Id, 18).Select(Value => (byte)Value).ToArray());
            Put(0x268, Scripts);
            return R;
        }

        /// <summary>
        /// Read back as an item reward whose value is 5001, stored little-endian as 89 13.
        /// </summary>
        static readonly byte[] ItemReward = { 1, 2, 0, 0, 0x89, 0x13, 3, 0, 0, 0, 0, 0 };
        // A money reward, then one of type 3, which RewardType has no member for
        static readonly byte[] MoneyReward = { 1, 1, 0, 0, 0x39, 0x30, 0, 0, 0, 0, 0, 0, 1, 3, 0, 0, 7, 0, 0, 0, 0, 0, 0, 0 };

        static string QuestFilePath()
        {
            string Path = System.IO.Path.GetTempFileName();
            // The first record starts after these four header bytes, which is why the editor test
            // uses 4 as its offset; the second record has level 21 and an empty start script.
            File.WriteAllBytes(Path, new byte[] { 1, 0, 2, 0 }
                .Concat(Record(10, 5, "start()", "act()", "end()", ItemReward))
                .Concat(Record(11, 21, "", "a", "bb", MoneyReward)).ToArray());
            return Path;
        }

        [Fact]
        public void ReadsEveryQuest()
        {
            QuestFile File = new QuestFile(QuestFilePath());

            Assert.Equal(new ushort[] { 10, 11 }, File.Quests.Select(Quest => Quest.ID));
            Quest First = File.Quests[0];
            Assert.Equal(new object[] { 110, 210, 5, 15, 310, 9, 5, "start()", "act()", "end()" },
                new object[] { (int)First.Title, (int)First.Description, (int)First.MinLevel, (int)First.MaxLevel, (int)First.StartingNPC,
                    (int)First.Predesessor, (int)First.NeedLevel, First.StartScript, First.ActionScript, First.FinishScript });
            Assert.Equal(iQuest.QuestReward.RewardType.Item, First.rewards[0].Type);
            Assert.Equal(5001, First.rewards[0].Value);
            // The money reward's bytes 39 30 give the amount 12345.
            Assert.Equal(12345UL, File.Quests[1].rewards[0].Amount);
            Assert.Equal("bb", File.Quests[1].FinishScript);
        }

        [Fact]
        public void MissingFileThrows()
        {
            // Both the exception type and its message are compared exactly.
            Exception Error = Assert.Throws<Exception>(() => new QuestFile("no-such-quest-file.shn"));
            Assert.Equal("File does not exists", Error.Message);
        }

        [Fact]
        public void FindsQuestById()
        {
            QuestFile File = new QuestFile(QuestFilePath());

            Assert.Equal(21, File[11].NeedLevel);
            // No quest has ID 12, and the indexer is expected to give null rather than throw.
            Assert.Null(File[12]);
        }

        [Fact]
        public void SaveWritesUnchangedFileByteForByte()
        {
            string Input = QuestFilePath();
            string Output = Input + ".out";

            // Saving without edits must reproduce every byte, so any byte the reader skips still
            // has to be kept and written back in place.
            new QuestFile(Input).Save(Output);

            Assert.Equal(File.ReadAllBytes(Input), File.ReadAllBytes(Output));
        }

        [Fact]
        public void RewardDataHexTakesEighteenBytes()
        {
            Quest Quest = new QuestFile(QuestFilePath()).Quests[0];
            // Hex is uppercase, two digits per byte, with single spaces between bytes.
            Assert.Equal("0A 0B 0C 0D 0E 0F 10 11 12 13 14 15 16 17 18 19 1A 1B", Quest.GetRewardDataHex());

            Quest.SetRewardDataHex("FF 00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F A0");
            Assert.Equal(new byte[] { 0xFF, 0, 1 }, Quest.RewardData.Take(3));
            Assert.Equal(0xA0, Quest.RewardData[17]);

            // Fewer than 18 bytes is rejected with this exact message.
            Exception Error = Assert.Throws<Exception>(() => Quest.SetRewardDataHex("FF 00"));
            Assert.Equal("Incorrect lenght!", Error.Message);
        }

        [Fact]
        public void EditorRecordsMatchTheBytesQuestFileWrites()
        {
            string Output = Path.GetTempFileName();
            QuestFile File = new QuestFile(QuestFilePath());
            File.Save(Output);
            byte[] Written = System.IO.File.ReadAllBytes(Output);
            // Second is where the second record starts, so it relies on DataLen being the full
            // length of the first record.
            int First = 4, Second = First + (int)File.Quests[0].DataLen;

            QuestMob Mob = new QuestMob();
            Mob.Write(MobOffset.IsEnabled, 1);
            Mob.Write(MobOffset.IsNPC, 1);
            Mob.Write(MobOffset.MobID, 4001);
            Mob.Write(MobOffset.IsToKill, 1);
            Mob.Write(MobOffset.AmountToKill, 10);
            Assert.Equal(Written.Skip(First + (int)MobOffset.IsEnabled).Take(6), Mob.ToArray());

            QuestItem Item = new QuestItem();
            Item.Write(ItemOffset.IsEnabled, 1);
            Item.Write(ItemOffset.ItemType, 2);
            Item.Write(ItemOffset.ItemID, 5001);
            Item.Write(ItemOffset.ItemAmount, 3);
            Assert.Equal(Written.Skip(First + (int)ItemOffset.IsEnabled).Take(6), Item.ToArray());

            QuestEditor.QuestReward Reward = new QuestEditor.QuestReward();
            Reward.Write(RewardOffset.RewardMethod, 1);
            Reward.Write(RewardOffset.RewardType, (ulong)RewardType.Item);
            Reward.Write(RewardOffset.RewardAmount_ItemID, 5001);
            Reward.Write(RewardOffset.ItemCount, 3);
            Assert.Equal(Written.Skip(First + (int)RewardOffset.RewardMethod).Take(12), Reward.ToArray());

            // Reward keeps its earlier writes; the expected bytes hold 0 where the item count 3
            // was, so this check expects the amount write to replace that byte.
            Reward.Write(RewardOffset.RewardType, (ulong)RewardType.Money);
            Reward.Write(RewardOffset.RewardAmount_ItemID, 12345);
            Assert.Equal(Written.Skip(Second + (int)RewardOffset.RewardMethod).Take(12), Reward.ToArray());

            // 256 does not fit the one-byte kill count, and the write must throw rather than wrap
            // to 0.
            Assert.Throws<OverflowException>(() => Mob.Write(MobOffset.AmountToKill, 256));
        }
    }
}
