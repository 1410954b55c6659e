/*
 * Holds one quest mob entry. Write sets a field chosen by MobOffset. ToArray emits the fields in
 * the order MobOffset and MobLength lay them out: the two flags, then the ID, then the kill
 * fields.
 */
using System;

namespace QuestEditor
{
	public class QuestMob
	{
        public ushort ID;
        public byte IsNPC;
        public byte IsEnabled;
        public byte IsToKill;
		public byte AmountToKill;

        public byte[] ToArray()
        {
            QuestStream QuestStream = new QuestStream();
            QuestStream.Write(IsEnabled);
            QuestStream.Write(IsNPC);
            QuestStream.Write(ID);
            QuestStream.Write(IsToKill);
            QuestStream.Write(AmountToKill);

            return QuestStream.ToArray();
        }

        public void Write(MobOffset offset, ushort data)
        {
            // Every field except ID is a byte, so Convert.ToByte throws OverflowException for data
            // over 255. An offset with no case changes nothing.
            switch (offset)
            {
                /* Write */
                case MobOffset.MobID:
                    ID = data;
                    return;

                case MobOffset.IsNPC:
                    IsNPC = Convert.ToByte(data);
                    return;

                case MobOffset.IsEnabled:
                    IsEnabled = Convert.ToByte(data);
                    return;

                case MobOffset.IsToKill:
                    IsToKill = Convert.ToByte(data);
                    return;

                case MobOffset.AmountToKill:
                    AmountToKill = Convert.ToByte(data);
                    return;

            }
        }
    }
}
