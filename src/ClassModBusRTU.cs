using System;
using System.IO.Ports;

namespace Configurator_E8_1m
{
    /// <summary>
    /// Modbus RTU over a COM port: one 8-byte request at a time, and its reply gathered from the
    /// port each time the form asks for it.
    /// </summary>
    class ClassModBusRTU
    {
        private SerialPort port = new SerialPort();
        private byte[] send = new byte[8];
        private byte[] receive = new byte[256];

        // число принятых байт в приёмном буфере
        public int Cntr_rx;

        public bool OpenComPort(string name, int baudRate)
        {
            return OpenComPort(name, baudRate, Parity.None);
        }

        public bool OpenComPort(string name, int baudRate, Parity parity)
        {
            try
            {
                if (port.IsOpen) port.Close();
                port = new SerialPort(name, baudRate, parity, 8, StopBits.One);
                port.Open();
                port.DiscardInBuffer();
                Cntr_rx = 0;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool isOpenPort()
        {
            return port.IsOpen;
        }

        /// <summary>
        /// CRC-16/Modbus: start 0xFFFF, polynomial 0xA001 reflected.
        /// </summary>
        private static UInt16 GetCRC(byte[] data, int len)
        {
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 1) != 0) crc = (UInt16)((crc >> 1) ^ 0xA001);
                    else crc >>= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// Builds the request: address, function, register hi/lo, value hi/lo, CRC low byte first.
        /// </summary>
        public bool PrepareSend(byte address, byte function, int register, int value)
        {
            if (!isOpenPort()) return false;
            send[0] = address;
            send[1] = function;
            send[2] = (byte)(register >> 8);
            send[3] = (byte)register;
            send[4] = (byte)(value >> 8);
            send[5] = (byte)value;
            UInt16 crc = GetCRC(send, 6);
            send[6] = (byte)crc;
            send[7] = (byte)(crc >> 8);
            return true;
        }

        public void SendTx()
        {
            try
            {
                port.Write(send, 0, send.Length);
            }
            catch
            {
            }
        }

        public void GetSendData(ref byte[] data)
        {
            Array.Copy(send, data, send.Length);
        }

        /// <summary>
        /// Adds what the port holds to the buffer; when the buffer ends in a good CRC, hands the
        /// reply back at its exact length and empties the buffer.
        /// </summary>
        public bool GetReceivedData(ref byte[] data, out int count, out bool exception)
        {
            count = 0;
            exception = false;
            if (!isOpenPort()) return false;
            try
            {
                int n = Math.Min(port.BytesToRead, receive.Length - Cntr_rx);
                if (n > 0) Cntr_rx += port.Read(receive, Cntr_rx, n);
            }
            catch
            {
                return false;
            }
            if ((Cntr_rx < 5) || (GetCRC(receive, Cntr_rx - 2) != (receive[Cntr_rx - 2] | (receive[Cntr_rx - 1] << 8))))
            {
                return false;
            }
            data = new byte[Cntr_rx];
            Array.Copy(receive, data, Cntr_rx);
            count = Cntr_rx;
            exception = (receive[1] & 0x80) != 0;
            Cntr_rx = 0;
            return true;
        }
    }
}
