/*
 * Describes the quest file layout as byte offsets and widths for each section, plus the reward and
 * group enums the editor classes use. Each offset is chained from the previous field's offset plus
 * that field's width.
 */
namespace QuestEditor
{
	/// <summary>
	/// Numbering starts at 1, so QuestInfo is 1 and Script is 5.
	/// </summary>
	public enum GroupType
    {
		QuestInfo = 1,
		Mobs,
		Items,
		Rewards,
		Script
	}

    /*
    * Definitions for the quest file format
    */

    /* QUEST main */
    public enum MainOffset
    {
        Header = 0x00,
        QuestCount = 0x02,
        Quests = 0x04
    }

    /* QUEST sections */
    public enum QuestOffset : uint
    {
        QuestDataLen = 0,
        QuestID = QuestDataLen + 0x04,
        QuestTitle = QuestID + 0x02,
        QuestDescript = QuestTitle + 0x02,
        IsRepeat = QuestDescript + 0x04,
        IsNeedLevel = IsRepeat + 0x04,
        MinLevel = IsNeedLevel + 0x01,
        MaxLevel = MinLevel + 0x01,
        IsEnabled = MaxLevel + 0x01,
        StartNPC = IsEnabled + 0x01,
        /// <summary>
        /// StartNPC at 20 spans 0x0D * 2 = 26 bytes, so PrevQuest falls at 20 + 26 = 46.
        /// </summary>
        PrevQuest = StartNPC + 0x0D * 2,
        IsMulti = PrevQuest + 0x04,
        Class = IsMulti + 0x01,
        /// <summary>
        /// With Class at 51, ItemData resolves to 51 + 113 = 164.
        /// </summary>
        ItemData = Class + 113,
    };

    /* MAIN length */
    public enum MainLength
    {
        Header = 0x04,
        QuestCount = 0x02
    }

    /* QUEST mob */
    public enum MobOffset : uint
    {
        /// <summary>
        /// The field order matches QuestMob.ToArray, and the steps match MobLength widths, giving
        /// offsets 74, 75, 76, 78 and 79.
        /// </summary>
        IsEnabled = 0x4A,
        IsNPC = IsEnabled + 0x01,
        MobID = IsNPC + 0x01,
        IsToKill = MobID + 0x02,
        AmountToKill = IsToKill + 0x01
    };

    /* MOB length */
    public enum MobLength : byte
    {
        IsEnabled = 0x01,
        IsNPC = 0x01,
        MobID = 0x02,
        IsToKill = 0x01,
        AmountToKill = 0x01,
        Total = 0x06
    };

    /* QUEST item */
    public enum ItemOffset
    {
        /// <summary>
        /// Items follow five mob entries of six bytes each: 74 + 6 * 5 = 104. That gives ItemType
        /// 105, ItemID 106 and ItemAmount 108.
        /// </summary>
        IsEnabled = (int)MobOffset.IsEnabled + ((int)MobLength.Total * 5),
        ItemType = IsEnabled + 0x01,
        ItemID = ItemType + 0x01,
        ItemAmount = ItemID + 0x02
    };

    /* ITEM length */
    public enum ItemLength
    {
        IsEnabled = 0x01,
        ItemType = 0x01,
        ItemID = 0x02,
        ItemAmount = 0x02,
        Total = 0x06
    };

    /* QUEST reward */
    public enum RewardOffset
    {
        RewardMethod = 0x1C0,
        RewardType = RewardMethod + 0x01,
        /// <summary>
        /// RewardType sits at 0x1C1, so the payload starts three bytes later at 0x1C4, and
        /// ItemCount follows at 0x1C6.
        /// </summary>
        RewardAmount_ItemID = RewardType + 0x03,
        ItemCount = RewardAmount_ItemID + 0x02
    };

    /* QUEST script */
    public enum ScriptOffset
    {
        ScriptStartLen = 0x250,
        ScriptFinishLen = ScriptStartLen + 2,
        ScriptActionLen = ScriptFinishLen + 2,
        ScriptData = ScriptActionLen + 2,
        /// <summary>
        /// Script text starts after the 0x12-byte ScriptData block: 0x256 + 0x12 = 0x268.
        /// </summary>
        Script = ScriptData + 0x12
    };
    /* SCRIPT Length */
    public enum ScriptLength
    {
        ScriptStartLen = 0x02,
        ScriptFinishLen = 0x02,
        ScriptActionLen = 0x02,
        ScriptData = 0x12
    };

    public enum RewardType : byte
    {
        EXP = 0x00,
        Money = 0x01,
        Item = 0x02,
        Fame = 0x03
    }

    public enum RewardMethod
    {
        Disabled = 0x00,
        Fixed = 0x01,
        Choice = 0x02
    }
}
