using System;
using System.IO;

namespace QuestEditor
{
    /// <summary>
    /// Collects the bytes of one record, little-endian, in the order they are written.
    /// </summary>
    public class QuestStream
    {
        private MemoryStream Stream = new MemoryStream();
        private BinaryWriter Writer;

        public QuestStream()
        {
            Writer = new BinaryWriter(Stream);
        }

        public void Write(byte data) => Writer.Write(data);
        public void Write(ushort data) => Writer.Write(data);
        public void Write(ulong data) => Writer.Write(data);

        // The method and type are stored as one byte each.
        public void Write(RewardType data) => Writer.Write((byte)data);
        public void Write(RewardMethod data) => Writer.Write((byte)data);

        public void Fill(int count) => Writer.Write(new byte[count]);

        public byte[] ToArray() => Stream.ToArray();
    }
}
