/*
 * Holds one quest item entry. Write sets one field at a time, chosen by an ItemOffset key. ToArray
 * emits the fields in the same order that ItemOffset lays them out.
 */
using System;

namespace QuestEditor
{
	public class QuestItem
	{
		public ushort ID;
		public ushort Amount;
		public byte Type;
		public byte IsEnabled;

		public byte[] ToArray()
		{
			QuestStream QuestStream = new QuestStream();
			QuestStream.Write(IsEnabled);
			QuestStream.Write(Type);
			QuestStream.Write(ID);
			QuestStream.Write(Amount);

			return QuestStream.ToArray();
		}

		public void Write(ItemOffset offset, ushort data)
		{
			// An offset with no case leaves the item unchanged. For byte fields, Convert.ToByte
			// throws OverflowException when data is above 255.
			switch (offset)
            {
                /* Write */
                case ItemOffset.ItemID:
                    ID = data;
                    return;

                case ItemOffset.ItemAmount:
                    Amount = data;
                    return;

                case ItemOffset.ItemType:
                    Type = Convert.ToByte(data);
                    return;

                case ItemOffset.IsEnabled:
                    IsEnabled = Convert.ToByte(data);
                    return;

            }
		}
	}
}
