// Stand-in for the evaluation board. It reads the program's frames on stdin and answers on
// stdout; socat puts it behind a pseudo-terminal that the program opens as a serial port. It
// holds the serial clock setting and two I2C slaves, the MSS I2C slave and the CoreI2C slave,
// each at its address and holding the bytes last written to it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Board
{
    class Slave
    {
        public byte Address;
        public byte[] Data = new byte[0];

        public Slave(byte address)
        {
            Address = address;
        }

        // The held bytes repeated to fill the count, or 0xFF, an idle bus, where it holds none.
        public byte[] Read(int count)
        {
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
            {
                bytes[i] = Data.Length > 0 ? Data[i % Data.Length] : (byte)0xFF;
            }
            return bytes;
        }
    }

    class Program
    {
        static Stream input = Console.OpenStandardInput();
        static Stream output = Console.OpenStandardOutput();
        static Slave mss = new Slave(0x21);
        static Slave core = new Slave(0x31);
        static int clock = 1;

        static void Main()
        {
            int command;
            while ((command = input.ReadByte()) >= 0)
            {
                switch ((char)command)
                {
                    case 'x':
                        Send('y');
                        break;
                    case 'a':
                        int digit = ReadByte() - '0';
                        if (digit >= 1 && digit <= 7)
                        {
                            clock = digit;
                            Send('s');
                        }
                        else
                        {
                            Send('F');
                        }
                        break;
                    case 'b':
                        mss.Address = ReadByte();
                        Send('s');
                        break;
                    case 'c':
                        Send((char)mss.Address);
                        break;
                    case 'd':
                        core.Address = ReadByte();
                        Send('s');
                        break;
                    case 'e':
                        Send((char)core.Address);
                        break;
                    case 'g':
                    case 'h':
                        Transaction(true, false);
                        break;
                    case 'i':
                    case 'j':
                        Transaction(false, true);
                        break;
                    case 'k':
                    case 'l':
                        Transaction(true, true);
                        break;
                }
            }
        }

        //*********************** I2C transactions ***********************
        static void Transaction(bool writes, bool reads)
        {
            byte address = ReadByte();
            int writeCount = writes ? ReadCount() : 0;
            int readCount = reads ? ReadCount() : 0;
            byte[] written = new byte[writeCount];
            for (int i = 0; i < writeCount; i++)
            {
                written[i] = ReadByte();
            }

            Slave slave = address == mss.Address ? mss : address == core.Address ? core : null;
            if (slave == null)
            {
                Send('F');
                return;
            }
            if (writes)
            {
                slave.Data = written;
            }
            // The status byte and the data bytes go out in one burst.
            List<byte> data = new List<byte>(new byte[] { (byte)'S' });
            if (reads)
            {
                data.AddRange(written);
                data.AddRange(slave.Read(readCount));
            }
            output.Write(data.ToArray(), 0, data.Count);
            output.Flush();
        }

        static int ReadCount()
        {
            int low = ReadByte();
            return low | (ReadByte() << 8);
        }

        static byte ReadByte()
        {
            int value = input.ReadByte();
            if (value < 0)
            {
                Environment.Exit(0);
            }
            return (byte)value;
        }

        static void Send(char answer)
        {
            output.WriteByte((byte)answer);
            output.Flush();
        }
    }
}
