/*
 * Wraps one serial port for request and response traffic: the DataReceived handler copies arriving
 * bytes into a 256-byte ring buffer, and callers poll that buffer. Open configures and opens the
 * port, Write_data sends a frame, Wait_timeout pumps the message loop for about half a second
 * until enough bytes are buffered, and Read_data then takes them out. The ring buffer is also the
 * lock object shared by the receive handler, Read_data, Discard_data and Close, so its indices are
 * not changed by two threads at once. On Mono, Wait_timeout drives the receive handler itself.
 */
using System;
using System.Windows.Forms;

namespace RF_Setting_E22_
{
    /// <summary>
    /// Circular byte queue: next_in is where the next write lands and next_out where the next read
    /// comes from. Equal indices mean empty, and both wrap to 0 on reaching the capacity.
    /// </summary>
    class RingBuff
    {
        public ushort next_in;
        public ushort next_out;
        byte[] FIFOBuf;
        ushort FIFOBufMax;

        public RingBuff(ushort bufmax)
        {
            next_in = 0;
            next_out = 0;
            FIFOBufMax = bufmax;
            FIFOBuf = new byte[bufmax];
        }
        /// <summary>
        /// When next_in has wrapped behind next_out, the capacity is added back. For example,
        /// capacity 256, next_out 250 and next_in 4 give 4 + 256 - 250 = 10 unread bytes.
        /// </summary>
        public ushort FIFO_GetSize()
        {
            if (next_in >= next_out)
                return (ushort)(next_in - next_out);
            else
                return (ushort)(next_in + FIFOBufMax - next_out);
        }
        /// <summary>
        /// Copies up to len bytes into outbuf from index 0 and returns how many were copied,
        /// stopping early when the queue empties. outbuf must have room for that many.
        /// </summary>
        public ushort FIFO_Read(ref byte[] outbuf, ushort len)
        {
            ushort i = 0;

            for (i = 0; i < len; i++)
            {
                if (next_out != next_in)
                {
                    outbuf[i] = FIFOBuf[next_out++];
                    if (next_out >= FIFOBufMax)
                    {
                        next_out = 0;
                    }
                }
                else
                {
                    break;
                }
            }
            return i;
        }
        /// <summary>
        /// Appends len bytes from inbuf at next_in, wrapping to 0 at the capacity.
        /// </summary>
        public void FIFO_Write(byte[] inbuf, ushort len)
        {
            ushort i;
            for (i = 0; i < len; i++)
            {
                FIFOBuf[next_in++] = inbuf[i];
                if (next_in >= FIFOBufMax)
                {
                    next_in = 0;
                }
            }
        }
        /// <summary>
        /// Empties the queue by moving the write index onto the read index; the old bytes stay in
        /// the array until they are overwritten.
        /// </summary>
        public void FIFO_Discard_All()
        {
            next_in = next_out;
        }
    }
    public class DataInterface
    {
        /// <summary>
        /// The 9600 baud and COM1 set in the constructor are replaced by whatever Open is given.
        /// </summary>
        System.IO.Ports.SerialPort serial_handler = new System.IO.Ports.SerialPort();
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so timer_counter only advances while the
        /// message loop is pumped, which Wait_timeout does through Application.DoEvents.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        ushort timer_counter = 0;
        RingBuff RX_fifo = new RingBuff(256);      //设置接收FIFO区缓冲空间大小为256字节。一次接收数据不超过256字节
        /// <summary>
        /// True while the receive handler is copying bytes. Close spins on it before taking the
        /// lock.
        /// </summary>
        bool Listening = false;
        /// <summary>
        /// True when the Mono.Runtime type exists; it selects the polling path in Wait_timeout.
        /// </summary>
        static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        public DataInterface()
        {
            serial_handler.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serial_handler_DataReceived);
            serial_handler.BaudRate = 9600;
            serial_handler.PortName = "COM1";

            // Wait_timeout waits for five ticks of 100 ms, about 500 ms.
            timer.Interval = 100;
            timer.Tick += new EventHandler(this.timer_Tick);

        }

        void timer_Tick(object sender, EventArgs e)
        {
            timer_counter++;
        }
        /// <summary>
        /// 获取串口检验方式
        /// </summary>
        /// <param name="paritystr"></param>
        /// <returns></returns>
        System.IO.Ports.Parity ParityGet(String paritystr)
        {
            // Any string other than "Even" or "Odd", including an unknown name, yields
            // Parity.None.
            System.IO.Ports.Parity paritys = System.IO.Ports.Parity.None;
            if (paritystr == "None")
            {
                paritys = System.IO.Ports.Parity.None;
            }
            else if (paritystr == "Even")
            {
                paritys = System.IO.Ports.Parity.Even;
            }
            else if (paritystr == "Odd")
            {
                paritys = System.IO.Ports.Parity.Odd;
            }
            return paritys;
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="PortName">串口名称</param>
        /// <param name="baudratestr">波特率字符串</param>
        /// <param name="paritystr">串口校验方式</param>
        /// <returns></returns>
        public bool Open(String PortName, String baudratestr, String paritystr)
        {
            // An empty baud string keeps 9600, and an empty port name falls back to COM1.
            int baudrate = 9600;

            if (baudratestr != "")
            {
                baudrate = Convert.ToInt32(baudratestr);
            }
            if (PortName == "")
            {
                PortName = "COM1";
            }
            serial_handler.PortName = PortName;
            serial_handler.BaudRate = baudrate;
            serial_handler.Parity = ParityGet(paritystr);

            // A failed open, such as a missing or busy port, is shown in a message box and
            // returned as false.
            try
            {
                serial_handler.Open();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;

            }
            return true;

        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void Close()
        {

            if (serial_handler.IsOpen == true)
            {
                while (Listening) Application.DoEvents();
                // The lock waits for a running receive handler; one that starts later finds the
                // port closed and reads nothing.
                lock (RX_fifo) serial_handler.Close();
            }

        }
        /// <summary>
        /// 查询串口是否打开
        /// </summary>
        /// <returns></returns>
        public bool IsOpen()
        {
            return serial_handler.IsOpen;
        }
        public bool Write_data(byte[] data, byte length)
        {
            // length is a byte, so at most 255 bytes go out per call.
            if (serial_handler.IsOpen == false)
            {
                return false;
            }
            else
            {
                serial_handler.Write(data, 0, length);
                return true;
            }
        }
        public bool Read_data(ref byte[] data, byte length)
        {
            // All or nothing: with fewer than length bytes buffered, nothing is consumed and false
            // is returned, so the caller can retry after another wait.
            lock (RX_fifo)
            {
                if (RX_fifo.FIFO_GetSize() < length)
                {
                    return false;
                }
                else
                {
                    RX_fifo.FIFO_Read(ref data, length);
                    return true;
                }
            }
        }
        /// <summary>
        /// 数据可读数
        /// </summary>
        /// <returns></returns>
        public byte Data_to_read()
        {
            // Both indices stay within 0 to 255, so the size never exceeds 255 and the cast to
            // byte keeps the full count.
            return (byte)RX_fifo.FIFO_GetSize();
        }
        public void Discard_data()
        {
            lock (RX_fifo) RX_fifo.FIFO_Discard_All();
        }

        /// <summary>
        /// 等待一段时间
        /// </summary>
        public bool Wait_timeout(byte Bytes_to_read)
        {
            // The counter is reset after the timer is enabled. The loop returns true as soon as
            // Bytes_to_read bytes are buffered, or false after five ticks.
            timer.Enabled = true;
            timer_counter = 0;
            while (timer_counter < 5)
            {
                Application.DoEvents();
                // Mono never raises DataReceived on Linux, so there the handler is called here.
                if (IsMono && serial_handler.IsOpen && serial_handler.BytesToRead > 0)
                {
                    // Null event args are accepted because the handler never reads e.
                    serial_handler_DataReceived(serial_handler, null);
                }
                // Bytes left over from earlier traffic count toward the total; calling
                // Discard_data before a request keeps them from ending the wait.
                if (Data_to_read() >= Bytes_to_read) 
                {
                    timer.Enabled = false;
                    return true;
                }
                   
            }
            timer.Enabled = false;
            return false;
        }

        /// <summary>
        /// 处理串口接收数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void serial_handler_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread. The lock on RX_fifo keeps Close,
            // Discard_data and Read_data out while this handler runs.
            lock (RX_fifo)
            {
                // Checked under the lock because Close may have shut the port between the event
                // being raised and the lock being taken.
                if (serial_handler.IsOpen == false) return;
                Listening = true;
                // Reads only the count available now. Bytes that arrive later are picked up by a
                // further event or poll.
                int bytes = serial_handler.BytesToRead;
                byte[] buffer = new byte[bytes];
                for (int i = 0; i < bytes; i++)
                {
                    buffer[i] = (byte)serial_handler.ReadByte();
                }
                // The whole batch is added while the lock is held, so Read_data never sees part of
                // it.
                RX_fifo.FIFO_Write(buffer, (ushort)buffer.Length);
                Listening = false;
            }
        }
    }
}
