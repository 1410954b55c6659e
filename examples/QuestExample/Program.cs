using System;
using QuestEditor;
using QuestModels;
using QuestStorage;

namespace QuestExample
{
    /// <summary>
    /// Prints the quests of a quest file (or the one with ID) and saves the file to OUTFILE.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: mono QuestExample.exe QUESTFILE [ID] [OUTFILE]");
                return;
            }

            QuestFile File;
            try
            {
                File = new QuestFile(args[0]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }

            if (args.Length == 1)
            {
                File.Quests.ForEach(Print);
            }
            else if (File[ushort.Parse(args[1])] != null)
            {
                Print(File[ushort.Parse(args[1])]);
            }
            else
            {
                Console.WriteLine("No quest with ID {0}", args[1]);
            }

            if (args.Length > 2)
            {
                File.Save(args[2]);
                Console.WriteLine("Saved {0}", args[2]);
            }
        }

        static void Print(Quest Quest)
        {
            Console.WriteLine("ID {0} Title {1} Description {2} Level {3}-{4} StartingNPC {5} Predesessor {6} NeedLevel {7} Scripts '{8}' '{9}' '{10}' RewardData {11}",
                Quest.ID, Quest.Title, Quest.Description, Quest.MinLevel, Quest.MaxLevel, Quest.StartingNPC, Quest.Predesessor,
                Quest.NeedLevel, Quest.StartScript, Quest.ActionScript, Quest.FinishScript, Quest.GetRewardDataHex());

            // Each active objective as the quest editor writes its record at MobOffset
            foreach (QuestObjective Objective in Quest.objectives)
            {
                if (!Objective.isActive)
                {
                    continue;
                }
                QuestMob Mob = new QuestMob();
                Mob.Write(MobOffset.IsEnabled, 1);
                Mob.Write(MobOffset.IsNPC, Convert.ToUInt16(Objective.isMob));
                Mob.Write(MobOffset.MobID, Objective.ID);
                Mob.Write(MobOffset.IsToKill, Convert.ToUInt16(Objective.HasToBeKilled));
                Mob.Write(MobOffset.AmountToKill, Objective.Amount);
                Console.WriteLine("  Objective {0}", BitConverter.ToString(Mob.ToArray()).Replace('-', ' '));
            }
        }
    }
}
