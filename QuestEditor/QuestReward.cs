/*
 * Holds one quest reward whose payload depends on its type: item rewards carry an ID and a count,
 * other types a single ulong amount. ToArray writes method, type and padding, then whichever
 * payload Type selects.
 */
using System;

namespace QuestEditor
{
    public class QuestReward
    {
        /*
        * RewardType.EXP - Reward experience points
        * RewardType.Money - Give money
        * RewardType.Item - Give item
        * RewardType.Fame - Give fame
        */
        public RewardType Type;
        /*
        * RewardMethod.Disabled - Don't give any rewards
        * RewardMethod.Fixed - Uses fixed rewards
        * RewardMethod.Choice - Choice reward
        */
        public RewardMethod Method;

        public ushort ItemID;
        public ushort ItemCount;
        public ulong Amount;

        public byte[] ToArray()
        {
            QuestStream QuestStream = new QuestStream();
            QuestStream.Write(Method);
            QuestStream.Write(Type);
            // The two filled bytes follow the type so the payload starts four bytes after the
            // method, as RewardOffset places it.
            QuestStream.Fill(2);

            if (Type == RewardType.Item)
            {
                QuestStream.Write(ItemID);
                QuestStream.Write(ItemCount);
                QuestStream.Fill(4);
            }
            else
                QuestStream.Write(Amount);

            return QuestStream.ToArray();
        }

        public void Write(RewardOffset offset, ulong data)
        {
            switch (offset)
            {
                /* Write */
                case RewardOffset.RewardType:
                    // These enum casts do not validate, so numbers outside the named members are
                    // stored unchanged.
                    Type = (RewardType)data;
                    return;

                case RewardOffset.RewardMethod:
                    Method = (RewardMethod)data;
                    return;

                case RewardOffset.RewardAmount_ItemID:
                    // Type picks the target, so RewardType must be written before this offset.
                    // With Type still at its default 0 (EXP), an item ID would land in Amount.
                    if (Type == RewardType.Item)
                        ItemID = Convert.ToUInt16(data);
                    else
                        Amount = data;
                    return;

                case RewardOffset.ItemCount:
                    ItemCount = Convert.ToUInt16(data);
                    return;
            }
        }
    }
}
