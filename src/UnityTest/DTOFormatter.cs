/*
 * Binary serializer for test-result messages. One Transfer method walks the message fields in a
 * fixed order and hands each to a transfer object. A Writer writes the field to the stream and a
 * Reader fills it from the stream, so both directions share the same field order and layout.
 * Numbers are big-endian, enums and bools take one byte, and strings are a byte count followed by
 * UTF-16 big-endian bytes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

// ReSharper disable once CheckNamespace
namespace UnityTest
{
    public class DTOFormatter
    {
        private void Transfer(ResultDTO dto, ITransferInterface transfer)
        {
            transfer.Transfer(ref dto.messageType);
            transfer.Transfer(ref dto.levelCount);
            transfer.Transfer(ref dto.loadedLevel);
            transfer.Transfer(ref dto.loadedLevelName);
            // These message types carry only the four header fields above; every other type also
            // carries the test name, the timeout and the result.
            if(dto.messageType == ResultDTO.MessageType.Ping || dto.messageType == ResultDTO.MessageType.RunStarted || dto.messageType == ResultDTO.MessageType.RunFinished || dto.messageType == ResultDTO.MessageType.RunInterrupted)
                return;

            transfer.Transfer(ref dto.testName);
            transfer.Transfer(ref dto.testTimeout);
            // When reading, a fresh result object is made to fill. When writing, dto.testResult
            // must already be a SerializableTestResult, or the cast throws.
            if (transfer is Reader)
                dto.testResult = new SerializableTestResult();
            var result = (SerializableTestResult)dto.testResult;
            transfer.Transfer(ref result.resultState);
            transfer.Transfer(ref result.message);
            transfer.Transfer(ref result.executed);
            transfer.Transfer(ref result.name);
            transfer.Transfer(ref result.fullName);
            transfer.Transfer(ref result.id);
            transfer.Transfer(ref result.isSuccess);
            
            transfer.Transfer(ref result.duration);
            transfer.Transfer(ref result.stackTrace);
        }

        public void Serialize(Stream stream, ResultDTO dto)
        {
            Transfer(dto, new Writer(stream));
        }

        public object Deserialize(Stream stream)
        {
            // Creates the DTO without running any constructor, so its fields start zeroed or null
            // until Transfer fills them.
            var dto = (ResultDTO)FormatterServices.GetSafeUninitializedObject(typeof(ResultDTO));
            Transfer(dto, new Reader(stream));
            return dto;
        }

        private interface ITransferInterface
        {
            void Transfer(ref ResultDTO.MessageType val);
            void Transfer(ref TestResultState val);
            void Transfer(ref byte val);
            void Transfer(ref bool val);
            void Transfer(ref int val);
            void Transfer(ref float val);
            void Transfer(ref double val);
            void Transfer(ref string val);
        }

        private class Writer : ITransferInterface
        {
            private readonly Stream _stream;

            public Writer(Stream stream)
            {
                this._stream = stream;
            }

            private void WriteConvertedNumber(byte[] bytes)
            {
                // BitConverter uses host byte order, so on little-endian hosts the bytes are
                // reversed to send big-endian: the int 1 goes out as 00 00 00 01.
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(bytes);
                _stream.Write(bytes, 0, bytes.Length);
            }
            public void Transfer(ref ResultDTO.MessageType val) { _stream.WriteByte((byte)val); }
            public void Transfer(ref TestResultState val) { _stream.WriteByte((byte)val); }
            public void Transfer(ref byte val) { _stream.WriteByte(val); }
            public void Transfer(ref bool val) { _stream.WriteByte(val ? (byte)1 : (byte)0); }
            public void Transfer(ref int val) { WriteConvertedNumber(BitConverter.GetBytes(val)); }
            public void Transfer(ref float val) { WriteConvertedNumber(BitConverter.GetBytes(val)); }
            public void Transfer(ref double val) { WriteConvertedNumber(BitConverter.GetBytes(val)); }
            /// <summary>
            /// Writes the byte count, not the character count, then the bytes: "ab" becomes count 4
            /// followed by 00 61 00 62. A null string throws from GetBytes.
            /// </summary>
            public void Transfer(ref string val)
            {
                var bytes = Encoding.BigEndianUnicode.GetBytes(val);
                var count = bytes.Length;
                Transfer(ref count);
                _stream.Write(bytes, 0, bytes.Length);
            }
        }

        private class Reader : ITransferInterface
        {
            private readonly Stream _stream;

            public Reader(Stream stream)
            {
                this._stream = stream;
            }

            private byte[] ReadConvertedNumber(int size)
            {
                var value = new byte[size];
                // Throws EndOfStreamException if the stream ends before size bytes arrive.
                _stream.ReadExactly(value, 0, value.Length);
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(value);
                return value;
            }

            /// <summary>
            /// ReadByte returns -1 at end of stream, which the byte cast turns into 255.
            /// </summary>
            public void Transfer(ref ResultDTO.MessageType val) { val = (ResultDTO.MessageType)(byte)_stream.ReadByte(); }
            public void Transfer(ref TestResultState val) { val = (TestResultState)(byte)_stream.ReadByte(); }
            public void Transfer(ref byte val) { val = (byte)_stream.ReadByte(); }
            /// <summary>
            /// Any nonzero byte reads as true, matching the 1 the writer sends.
            /// </summary>
            public void Transfer(ref bool val) { val = _stream.ReadByte() != 0; }
            public void Transfer(ref int val) { val = BitConverter.ToInt32(ReadConvertedNumber(4), 0); }
            public void Transfer(ref float val) { val = BitConverter.ToSingle(ReadConvertedNumber(4), 0); }
            public void Transfer(ref double val) { val = BitConverter.ToDouble(ReadConvertedNumber(8), 0); }
            public void Transfer(ref string val)
            {
                int count = 0;
                Transfer(ref count);
                var bytes = new byte[count];
                _stream.ReadExactly(bytes, 0, count);
                val = Encoding.BigEndianUnicode.GetString(bytes);
            }
        }
    }
}
