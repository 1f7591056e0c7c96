using System;
using System.Text;
using System.Windows.Forms;

namespace SWL31_UT
{
    // Serial frames exchanged with a radio unit:
    //   STX, five command bytes, the payload length as four upper-case hex digits, the payload,
    //   ETX and a check byte.
    // Byte 1 of the command is 'R' (read, or reset with "RESE"), 'W' (write); bytes 2..4 name the
    // block and byte 5 is 'P' for the master or 'C' for a slave. A read request has no payload.
    // Word blocks carry four hex digits per 16-bit word and byte blocks ("EEP", "PEN") two per
    // byte, so word k starts at byte 10 + 4k and byte k at byte 10 + 2k. A write sends a read
    // reply back with byte 1 changed to 'W'. The unit acknowledges a write or a reset with a frame
    // without payload whose command bytes 2..4 are "ACK".
    public partial class Form1 : Form
    {
        /// <summary>
        /// Check byte of a frame: CRC-8 (polynomial x^8 + x^2 + x + 1, start value 0) over the
        /// bytes after STX up to and including ETX. iLength is the length of the whole frame,
        /// check byte included, so the last byte never takes part.
        /// </summary>
        private byte b_crc_cal(int iLength, byte[] bData)
        {
            byte bCrc = 0;
            for (int i = 1; i < iLength - 1; i++)
            {
                bCrc ^= bData[i];
                for (int iBit = 0; iBit < 8; iBit++)
                {
                    bCrc = (byte)((0 != (bCrc & 0x80)) ? ((bCrc << 1) ^ 0x07) : (bCrc << 1));
                }
            }
            return bCrc;
        }

        /// <summary>
        /// Sends a read command and reads the reply frame into bReceive from index 0. Returns the
        /// number of bytes after the 10-byte header (payload, ETX and check byte), or 0 when no
        /// whole frame with a correct check byte arrived within the read timeout.
        /// </summary>
        private int iSendRecieve(byte[] bCommand, byte[] bReceive)
        {
            int iRead = 0;
            int iFrameLength = 10;
            serialPort1.Write(bCommand, 0, bCommand.Length);
            try
            {
                while (iRead < iFrameLength)
                {
                    iRead += serialPort1.Read(bReceive, iRead, iFrameLength - iRead);
                    if ((10 == iRead) && (10 == iFrameLength))
                    {
                        // The header is complete: its last four bytes give the payload length.
                        iFrameLength = 12 + Convert.ToInt32(Encoding.ASCII.GetString(bReceive, 6, 4), 16);
                    }
                }
            }
            catch (TimeoutException)
            {
            }
            catch (FormatException)
            {
            }

            if ((iRead != iFrameLength) || (12 > iRead) || (STX != bReceive[0]) || (ETX != bReceive[iRead - 2])
                || (b_crc_cal(iRead, bReceive) != bReceive[iRead - 1]))
            {
                return 0;
            }
            return iRead - 10;
        }

        /// <summary>
        /// Sends a read command and fills the whole of bReceive with the reply, or as much of it as
        /// arrives within the read timeout. Returns the number of bytes read.
        /// </summary>
        private int iSendRecieve2(byte[] bCommand, byte[] bReceive)
        {
            int iRead = 0;
            serialPort1.Write(bCommand, 0, bCommand.Length);
            try
            {
                while (iRead < bReceive.Length)
                {
                    iRead += serialPort1.Read(bReceive, iRead, bReceive.Length - iRead);
                }
            }
            catch (TimeoutException)
            {
            }
            return iRead;
        }

        /// <summary>
        /// Sends a write frame and waits up to iWait milliseconds for the acknowledgement. Returns
        /// true only when an "ACK" frame came back.
        /// </summary>
        private bool bSendAckRecieve(byte[] bFrame, int iWait)
        {
            byte[] bAck = new byte[12];
            int iRead = 0;
            int iReadTimeout = serialPort1.ReadTimeout;
            serialPort1.Write(bFrame, 0, bFrame.Length);
            serialPort1.ReadTimeout = iWait;
            try
            {
                while (iRead < bAck.Length)
                {
                    iRead += serialPort1.Read(bAck, iRead, bAck.Length - iRead);
                }
            }
            catch (TimeoutException)
            {
            }
            serialPort1.ReadTimeout = iReadTimeout;

            // As bRadioMachineReset does, the last byte of the acknowledgement is not checked.
            return (bAck.Length == iRead) && (STX == bAck[0]) && ('A' == bAck[2]) && ('C' == bAck[3]) && ('K' == bAck[4]);
        }

        /// <summary>
        /// Word iWord of a word-block frame. Text that is not hexadecimal throws FormatException.
        /// </summary>
        private ushort uiConvertToUShort(byte[] bFrame, int iWord)
        {
            return Convert.ToUInt16(Encoding.ASCII.GetString(bFrame, 10 + (iWord * 4), 4), 16);
        }

        /// <summary>
        /// Stores usValue as word iWord of a word-block frame.
        /// </summary>
        private void vConvertTobyte(byte[] bFrame, ushort usValue, int iWord)
        {
            Encoding.ASCII.GetBytes(usValue.ToString("X4"), 0, 4, bFrame, 10 + (iWord * 4));
        }

        /// <summary>
        /// Fills usData with the first usData.Length words of a word-block frame.
        /// </summary>
        private void vConvertToUShort(byte[] bFrame, ushort[] usData)
        {
            for (int i = 0; i < usData.Length; i++)
            {
                usData[i] = uiConvertToUShort(bFrame, i);
            }
        }

        /// <summary>
        /// The first iCount words of a word-block frame.
        /// </summary>
        private ushort[] vConvertToUShort3(byte[] bFrame, int iCount)
        {
            ushort[] usData = new ushort[iCount];
            vConvertToUShort(bFrame, usData);
            return usData;
        }

        /// <summary>
        /// Fills bData with the first bData.Length bytes of a byte-block frame.
        /// </summary>
        private void vConvertTobyte2(byte[] bFrame, byte[] bData)
        {
            for (int i = 0; i < bData.Length; i++)
            {
                bData[i] = Convert.ToByte(Encoding.ASCII.GetString(bFrame, 10 + (i * 2), 2), 16);
            }
        }

        /// <summary>
        /// Stores usValue in bytes 2 * iWord and 2 * iWord + 1 of a byte-block frame, low byte
        /// first.
        /// </summary>
        private void vConvertTobyte3(byte[] bFrame, ushort usValue, int iWord)
        {
            string strBytes = ((byte)(usValue & 0xff)).ToString("X2") + ((byte)(usValue >> 8)).ToString("X2");
            Encoding.ASCII.GetBytes(strBytes, 0, 4, bFrame, 10 + (iWord * 4));
        }
    }
}
