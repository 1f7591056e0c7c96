// Stand-in for a radio unit (master and slave) on a pseudo-terminal. It is not the device: it
// keeps the parameter blocks a unit holds and answers the utility's serial frames with them, so
// the utility can read, write and reset a unit on a machine without one.
//
// Frames: STX, five command bytes, the payload length as four hex digits, the payload, ETX and a
// check byte (CRC-8, polynomial 0x07, over the bytes after STX up to ETX). Command byte 1 is 'R'
// (read, or reset when bytes 1..4 are "RESE") or 'W' (write); bytes 2..5 name the block. Word
// blocks carry four hex digits per word, byte blocks two per byte. A write or a reset is answered
// with an empty frame whose command bytes 2..4 are "ACK", a rejected frame with "NAK".
//
// Usage: mono RadioUnit.exe [port path, default /dev/ttyUSB0] [start values file]
// Each line of the start values file is "block,index,value", e.g. "P10P,4,3" (word 4 of the
// master's P10 block = 3) or "EEPC,0,16" (byte 0 of the slave's EEP block = 16).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace RadioUnit
{
    public class RadioUnit : IDisposable
    {
        // Payload size of each block in characters: four per word, two per byte.
        private static readonly Dictionary<string, int> s_BlockSizes = new Dictionary<string, int>
        {
            { "P10P", 32 * 4 }, { "P20P", 1487 * 4 }, { "P40P", 23 * 4 }, { "SC P", 17 * 4 },
            { "P10C", 28 * 4 }, { "P50C", 153 * 4 }, { "SC C", 8 * 4 }, { "EEPC", 256 * 2 }, { "PENC", 920 * 2 },
        };

        private readonly Dictionary<string, byte[]> m_Blocks = new Dictionary<string, byte[]>();
        private readonly string m_strLinkPath;
        private readonly int m_iMaster;
        private readonly int m_iSlave;
        private readonly Thread m_Thread;
        private volatile bool m_bStop;

        /// <summary>Reset commands the unit has acknowledged, "RESEP" (master) or "RESEC" (slave).</summary>
        public readonly List<string> Resets = new List<string>();

        /// <summary>
        /// Opens a pseudo-terminal, links it at strLinkPath and starts answering frames.
        /// </summary>
        public RadioUnit(string strLinkPath)
        {
            foreach (KeyValuePair<string, int> block in s_BlockSizes)
            {
                m_Blocks[block.Key] = Encoding.ASCII.GetBytes(new string('0', block.Value));
            }

            m_iMaster = posix_openpt(O_RDWR | O_NOCTTY);
            if ((m_iMaster < 0) || (0 != grantpt(m_iMaster)) || (0 != unlockpt(m_iMaster)))
            {
                throw new IOException("no pseudo-terminal");
            }
            string strSlavePath = Marshal.PtrToStringAnsi(ptsname(m_iMaster));

            // The slave end stays open here, raw, so the master never sees end-of-file while the
            // utility has the port closed.
            m_iSlave = open(strSlavePath, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(m_iSlave, termios);
            cfmakeraw(termios);
            tcsetattr(m_iSlave, 0, termios);

            m_strLinkPath = strLinkPath;
            unlink(strLinkPath);
            if (0 != symlink(strSlavePath, strLinkPath))
            {
                throw new IOException("cannot link " + strLinkPath + " to " + strSlavePath);
            }

            m_Thread = new Thread(vServe);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        /// <summary>Word iIndex of a word block.</summary>
        public ushort GetWord(string strBlock, int iIndex)
        {
            lock (m_Blocks)
            {
                return Convert.ToUInt16(Encoding.ASCII.GetString(m_Blocks[strBlock], iIndex * 4, 4), 16);
            }
        }

        /// <summary>Byte iIndex of a byte block.</summary>
        public byte GetByte(string strBlock, int iIndex)
        {
            lock (m_Blocks)
            {
                return Convert.ToByte(Encoding.ASCII.GetString(m_Blocks[strBlock], iIndex * 2, 2), 16);
            }
        }

        /// <summary>Sets word iIndex of a word block, or byte iIndex of a byte block.</summary>
        public void SetValue(string strBlock, int iIndex, int iValue)
        {
            lock (m_Blocks)
            {
                if (bIsByteBlock(strBlock))
                {
                    Encoding.ASCII.GetBytes(iValue.ToString("X2"), 0, 2, m_Blocks[strBlock], iIndex * 2);
                }
                else
                {
                    Encoding.ASCII.GetBytes(iValue.ToString("X4"), 0, 4, m_Blocks[strBlock], iIndex * 4);
                }
            }
        }

        /// <summary>Reads "block,index,value" lines into the blocks.</summary>
        public void LoadStartValues(string strPath)
        {
            foreach (string strLine in File.ReadAllLines(strPath))
            {
                string[] strFields = strLine.Split(',');
                if (3 == strFields.Length)
                {
                    SetValue(strFields[0], int.Parse(strFields[1]), int.Parse(strFields[2]));
                }
            }
        }

        public void Dispose()
        {
            m_bStop = true;
            m_Thread.Join();
            unlink(m_strLinkPath);
            close(m_iSlave);
            close(m_iMaster);
        }

        /// <summary>
        /// Check byte of a frame of iLength bytes: CRC-8 (polynomial 0x07, start 0) over bytes 1
        /// to iLength - 2.
        /// </summary>
        public static byte Crc(byte[] bFrame, int iLength)
        {
            byte bCrc = 0;
            for (int i = 1; i < iLength - 1; i++)
            {
                bCrc ^= bFrame[i];
                for (int iBit = 0; iBit < 8; iBit++)
                {
                    bCrc = (byte)((0 != (bCrc & 0x80)) ? ((bCrc << 1) ^ 0x07) : (bCrc << 1));
                }
            }
            return bCrc;
        }

        private static bool bIsByteBlock(string strBlock)
        {
            return strBlock.StartsWith("EEP") || strBlock.StartsWith("PEN");
        }

        // Collects bytes from the master end and answers every whole frame.
        private void vServe()
        {
            List<byte> lstInput = new List<byte>();
            byte[] bBuffer = new byte[4096];
            PollFd[] fds = new PollFd[] { new PollFd { fd = m_iMaster, events = POLLIN } };
            while (!m_bStop)
            {
                if (poll(fds, 1, 100) <= 0)
                {
                    continue;
                }
                int iRead = read(m_iMaster, bBuffer, (IntPtr)bBuffer.Length);
                if (iRead <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                for (int i = 0; i < iRead; i++)
                {
                    lstInput.Add(bBuffer[i]);
                }

                while (true)
                {
                    // Anything before STX is noise.
                    int iStart = lstInput.IndexOf(0x02);
                    if (iStart < 0)
                    {
                        lstInput.Clear();
                        break;
                    }
                    lstInput.RemoveRange(0, iStart);
                    if (lstInput.Count < 10)
                    {
                        break;
                    }
                    int iPayload;
                    if (!int.TryParse(Encoding.ASCII.GetString(lstInput.GetRange(6, 4).ToArray()),
                                      System.Globalization.NumberStyles.HexNumber, null, out iPayload))
                    {
                        lstInput.RemoveAt(0);
                        continue;
                    }
                    if (lstInput.Count < 12 + iPayload)
                    {
                        break;
                    }
                    byte[] bFrame = lstInput.GetRange(0, 12 + iPayload).ToArray();
                    lstInput.RemoveRange(0, bFrame.Length);
                    byte[] bReply = bAnswer(bFrame);
                    for (int iSent = 0; iSent < bReply.Length; )
                    {
                        byte[] bRest = new byte[bReply.Length - iSent];
                        Array.Copy(bReply, iSent, bRest, 0, bRest.Length);
                        int iWritten = write(m_iMaster, bRest, (IntPtr)bRest.Length);
                        iSent += (0 < iWritten) ? iWritten : bRest.Length;
                    }
                }
            }
        }

        // The reply to one whole frame.
        private byte[] bAnswer(byte[] bFrame)
        {
            string strCommand = Encoding.ASCII.GetString(bFrame, 1, 5);
            string strBlock = strCommand.Substring(1);
            int iPayload = bFrame.Length - 12;
            if ((0x03 != bFrame[bFrame.Length - 2]) || (Crc(bFrame, bFrame.Length) != bFrame[bFrame.Length - 1]))
            {
                return bBuildFrame(strCommand[0] + "NAK" + strCommand[4], "");
            }
            if (strCommand.StartsWith("RESE"))
            {
                Resets.Add(strCommand);
                return bBuildFrame("RACK" + strCommand[4], "");
            }
            lock (m_Blocks)
            {
                if (!m_Blocks.ContainsKey(strBlock))
                {
                    return bBuildFrame(strCommand[0] + "NAK" + strCommand[4], "");
                }
                if ('R' == strCommand[0])
                {
                    return bBuildFrame(strCommand, Encoding.ASCII.GetString(m_Blocks[strBlock]));
                }
                if (('W' == strCommand[0]) && (m_Blocks[strBlock].Length == iPayload))
                {
                    Array.Copy(bFrame, 10, m_Blocks[strBlock], 0, iPayload);
                    return bBuildFrame("WACK" + strCommand[4], "");
                }
            }
            return bBuildFrame(strCommand[0] + "NAK" + strCommand[4], "");
        }

        private static byte[] bBuildFrame(string strCommand, string strPayload)
        {
            byte[] bFrame = Encoding.ASCII.GetBytes("\u0002" + strCommand + strPayload.Length.ToString("X4") + strPayload + "\u0003\u0000");
            bFrame[bFrame.Length - 1] = Crc(bFrame, bFrame.Length);
            return bFrame;
        }

        public static void Main(string[] args)
        {
            RadioUnit unit = new RadioUnit(0 < args.Length ? args[0] : "/dev/ttyUSB0");
            if (1 < args.Length)
            {
                unit.LoadStartValues(args[1]);
            }
            Console.WriteLine("radio unit stand-in on " + (0 < args.Length ? args[0] : "/dev/ttyUSB0"));
            Thread.Sleep(Timeout.Infinite);
        }

        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int poll([In, Out] PollFd[] fds, int nfds, int timeout);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int unlink(string path);
    }
}
