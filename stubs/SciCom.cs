// Stand-in for the commercial SciCom serial port component (SciCom.PortController), with only the
// members the NC communication forms use. Mono's System.IO.Ports.SerialPort cannot open a
// pseudo-terminal (it sets DTR and fails), so the port is driven through the native serial functions
// of Mono's libMonoPosixHelper, plus a few libc calls for what those lack (XON/XOFF characters,
// mark/space parity, port lock, error counters). XON/XOFF flow control is held by the
// kernel. A line a device does not have (a pseudo-terminal has none) reads as off.
// Events are raised on the thread that opened the port (the forms' UI thread) from a WinForms timer.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace SciCom
{
    public class PortController : Component
    {
        public enum ParityValue { None, Odd, Even, Mark, Space }   // same numbers as System.IO.Ports.Parity
        public enum StopBitsValue { One, OnePointFive, Two }
        public enum FileTransferResult { Ok, UnableToOpenFiles, FileUnreadable, Cancelled, TransferInProgress }

        public class ControlLineEventArgs : EventArgs { public bool State; }
        public class EventCharReceivedEventArgs : EventArgs { public char EventChar; }
        public class FileTransferCompleteEventArgs : EventArgs
        {
            public FileTransferResult Result;
            public string[] FileNames = new string[0];
        }
        public class FileTransferStatusEventArgs : EventArgs { public long BytesTransferred; }
        public delegate void ControlLineEventHandler(object sender, ControlLineEventArgs e);
        public delegate void EventCharReceivedEventHandler(object sender, EventCharReceivedEventArgs e);
        public delegate void FileTransferCompleteEventHandler(object sender, FileTransferCompleteEventArgs e);
        public delegate void FileTransferStatusEventHandler(object sender, FileTransferStatusEventArgs e);

        public event EventHandler OnDataReceived, OnError, OnTQEmpty, OnBreakSignal;
        public event ControlLineEventHandler OnCdToggle, OnCtsToggle, OnDsrToggle;
        public event EventCharReceivedEventHandler OnEventCharReceived;
#pragma warning disable 67 // the forms subscribe, but call no file-transfer method that would raise them
        public event FileTransferCompleteEventHandler OnFileTransferComplete;
        public event FileTransferStatusEventHandler OnFileTransferStatusUpdate;
#pragma warning restore 67

        const string MsgAlreadyOpen = "Port is already open.";
        const string MsgCannotOpen = "Could not open port.  This may be because the port does not exist or is already in use.";
        const string MsgNoEnumeration = "Unable to enumerate system ports.  You may still be able to open a port directly using the Open() method.";

        int fd = -1;
        readonly List<byte> rq = new List<byte>();
        System.Windows.Forms.Timer timer;
        SynchronizationContext context;
        bool held, wrote, unseen, failed, errorRaised, inTick;
        int eventChars, lastLines = -1;
        int[] lastCounts;
        bool errBreak, errFraming, errOverrun;

        int baud = 9600; short dataBits = 8; ParityValue parity; StopBitsValue stopBits;
        bool xonXoff, rtsCts, rts, dtr, brk;
        byte xon = 17, xoff = 19;

        public int BaudRate { get { return baud; } set { baud = value; Apply(); } }
        public short DataBits { get { return dataBits; } set { dataBits = value; Apply(); } }
        public ParityValue Parity { get { return parity; } set { parity = value; Apply(); } }
        public StopBitsValue StopBits { get { return stopBits; } set { stopBits = value; Apply(); } }
        public bool XonXoff { get { return xonXoff; } set { xonXoff = value; Apply(); } }
        public bool RtsCts { get { return rtsCts; } set { rtsCts = value; Apply(); } }
        /// <summary>DTR/DSR flow control: Write holds while the device reports DSR off (Linux has no kernel support).</summary>
        public bool DtrDsr { get; set; }
        public byte XonByte { get { return xon; } set { xon = value; Apply(); } }
        public byte XoffByte { get { return xoff; } set { xoff = value; Apply(); } }
        public bool Rts { get { return rts; } set { rts = value; Signal(16, value); } }
        public bool Dtr { get { return dtr; } set { dtr = value; Signal(8, value); } }
        /// <summary>Setting it true on an open port sends a break.</summary>
        public bool Break { get { return brk; } set { brk = value; if (value && IsOpen) breakprop(fd); } }
        public bool Cd { get { return Line(1); } }
        public bool Cts { get { return Line(2); } }
        public bool Dsr { get { return Line(4); } }
        /// <summary>With this set, OnEventCharReceived fires for every EventChar received.</summary>
        public bool EnableReadOnEventChar { get; set; }
        public char EventChar { get; set; }
        /// <summary>Events are raised from a timer on the opening thread; with this set they are posted
        /// to that thread's SynchronizationContext instead of raised directly.</summary>
        public bool ForceBeginInvokeEventFiring { get; set; }
        public bool TraceOutput { get; set; }
        public short ReceiveBufferSize { get; set; } = 8192;
        public short TransmitBufferSize { get; set; } = 8192;
        public bool IsOpen { get { return fd >= 0; } }
        public int BytesUsedRQ { get { return rq.Count + (IsOpen ? Math.Max(0, get_bytes_in_buffer(fd, true)) : 0); } }
        public int BytesUsedTQ { get { return IsOpen ? Math.Max(0, get_bytes_in_buffer(fd, false)) : 0; } }

        public StringCollection SystemPorts
        {
            get
            {
                StringCollection ports = new StringCollection();
                try { ports.AddRange(SerialPort.GetPortNames()); }
                catch (Exception) { throw new IOException(MsgNoEnumeration); }
                return ports;
            }
        }

        public void Open(string port)
        {
            if (IsOpen) throw new InvalidOperationException(MsgAlreadyOpen);
            int f = open_serial(port);
            if (f < 0) throw new IOException(MsgCannotOpen);
            fd = f;
            try
            {
                if (flock(f, 6) != 0) throw new IOException(); // LOCK_EX | LOCK_NB: in use by another program
                Apply();
            }
            catch (Exception)
            {
                close_serial(f);
                fd = -1;
                throw new IOException(MsgCannotOpen);
            }
            Signal(8, dtr);
            Signal(16, rts);
            rq.Clear();
            held = wrote = unseen = failed = errorRaised = false;
            errBreak = errFraming = errOverrun = false;
            lastLines = Lines();
            lastCounts = Counts();
            context = SynchronizationContext.Current;
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 20;
            timer.Tick += delegate { Tick(); };
            timer.Start();
        }

        public void Close()
        {
            if (!IsOpen) return;
            timer.Dispose();
            timer = null;
            close_serial(fd);
            fd = -1;
            rq.Clear();
            held = false;
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes count characters of text (one byte each) and returns once they have left the
        /// output queue. Returns count, or 0 when timeoutMs passed with the line held (-1: no limit).
        /// </summary>
        public int Write(string text, int count, int timeoutMs)
        {
            if (!IsOpen) throw new InvalidOperationException("Port is not open.");
            count = Math.Min(count, text.Length);
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++) data[i] = (byte)text[i];
            Stopwatch clock = Stopwatch.StartNew();
            Func<int> left = () => timeoutMs < 0 ? -1 : Math.Max(0, timeoutMs - (int)clock.ElapsedMilliseconds);
            // Holds the kernel does not keep: a simulated XOFF, and DSR off under DTR/DSR flow control.
            while (held || (DtrDsr && Lines() >= 0 && !Dsr))
            {
                if (left() == 0) return 0;
                int error;
                if (poll_serial(fd, out error, left() < 0 ? 50 : Math.Min(50, left()))) Fill();
                if (failed) return 0;
            }
            for (int done = 0; done < count; done += TransmitBufferSize)
            {
                int rest = left();
                if (write_serial(fd, data, done, Math.Min(TransmitBufferSize, count - done), rest == 0 ? 1 : rest) != 0)
                    return 0;
            }
            while (BytesUsedTQ > 0)
            {
                if (left() == 0) return 0;
                Thread.Sleep(2);
            }
            wrote = true;
            if (TraceOutput) Trace.WriteLine("SciCom: wrote " + count + " bytes");
            return count;
        }

        /// <summary>Returns everything received so far (one character per byte) and empties the queue.</summary>
        public string Read()
        {
            if (IsOpen) Fill();
            char[] text = new char[rq.Count];
            for (int i = 0; i < text.Length; i++) text[i] = (char)rq[i];
            rq.Clear();
            if (TraceOutput) Trace.WriteLine("SciCom: read " + text.Length + " bytes");
            return new string(text);
        }

        public void ClearRQ()
        {
            rq.Clear();
            if (IsOpen) discard_buffer(fd, true);
        }

        public void ClearTQ()
        {
            if (IsOpen) discard_buffer(fd, false);
        }

        /// <summary>Holds output as if the device had sent XOFF, until it sends XON.</summary>
        public void SimulateReceivedXoff()
        {
            if (!IsOpen) return;
            held = true; // the kernel stops watching for XON/XOFF meanwhile; Fill releases it on XON
            Apply();
        }

        /// <summary>Break, framing and overrun errors counted since the last call.</summary>
        public void GetErrorStatus(out bool breakState, out bool framingError, out bool overrunError)
        {
            breakState = errBreak; framingError = errFraming; overrunError = errOverrun;
            errBreak = errFraming = errOverrun = false;
        }

        // Moves what the device has received into the receive queue, as far as it has room.
        void Fill()
        {
            byte[] buffer = new byte[4096];
            int error;
            while (!failed && rq.Count < ReceiveBufferSize && poll_serial(fd, out error, 0))
            {
                int n = read_serial(fd, buffer, 0, Math.Min(buffer.Length, ReceiveBufferSize - rq.Count));
                if (n <= 0) { failed = true; break; } // readable but nothing: the line hung up
                for (int i = 0; i < n; i++)
                {
                    if (held && buffer[i] == xon) { held = false; Apply(); continue; }
                    if (EnableReadOnEventChar && buffer[i] == (byte)EventChar) eventChars++;
                    rq.Add(buffer[i]);
                    unseen = true;
                }
            }
        }

        void Tick()
        {
            if (!IsOpen || inTick) return;
            inTick = true;
            try
            {
                Fill();
                for (; eventChars > 0; eventChars--)
                    Raise(OnEventCharReceived, h => h(this, new EventCharReceivedEventArgs { EventChar = EventChar }));
                if (unseen)
                {
                    unseen = false;
                    Raise(OnDataReceived, h => h(this, EventArgs.Empty));
                }
                int lines = Lines();
                if (lines >= 0 && lastLines >= 0)
                {
                    int changed = lines ^ lastLines;
                    if ((changed & 1) != 0) Raise(OnCdToggle, h => h(this, new ControlLineEventArgs { State = (lines & 1) != 0 }));
                    if ((changed & 2) != 0) Raise(OnCtsToggle, h => h(this, new ControlLineEventArgs { State = (lines & 2) != 0 }));
                    if ((changed & 4) != 0) Raise(OnDsrToggle, h => h(this, new ControlLineEventArgs { State = (lines & 4) != 0 }));
                }
                lastLines = lines;
                int[] counts = Counts();
                bool error = failed && fd >= 0 && !errorRaised;
                if (counts != null && lastCounts != null)
                {
                    if (counts[9] > lastCounts[9]) { errBreak = error = true; Raise(OnBreakSignal, h => h(this, EventArgs.Empty)); }
                    if (counts[6] > lastCounts[6] || counts[8] > lastCounts[8]) errFraming = error = true;
                    if (counts[7] > lastCounts[7] || counts[10] > lastCounts[10]) errOverrun = error = true;
                }
                lastCounts = counts;
                if (failed) errorRaised = true;
                if (error) Raise(OnError, h => h(this, EventArgs.Empty));
                if (wrote && IsOpen && BytesUsedTQ == 0)
                {
                    wrote = false;
                    Raise(OnTQEmpty, h => h(this, EventArgs.Empty));
                }
            }
            finally { inTick = false; }
        }

        void Raise<T>(T handler, Action<T> call) where T : class
        {
            if (handler == null) return;
            if (ForceBeginInvokeEventFiring && context != null) context.Post(delegate { call(handler); }, null);
            else call(handler);
        }

        // Applies the line settings to the open port.
        void Apply()
        {
            if (!IsOpen) return;
            int stop = stopBits == StopBitsValue.One ? 1 : stopBits == StopBitsValue.Two ? 2 : 3;
            int handshake = (xonXoff && !held ? 1 : 0) | (rtsCts ? 2 : 0);
            // A pseudo-terminal (no control lines) carries bytes without framing and refuses a
            // character size or parity; there they are left at 8 bits, no parity.
            if (!set_attributes(fd, baud, (int)parity, dataBits, stop, handshake)
                && (Lines() >= 0 || !set_attributes(fd, baud, 0, 8, stop, handshake)))
                throw new IOException("Could not apply the port settings.");
            byte[] t = new byte[64]; // struct termios: 4 flag words, c_line, c_cc[32], speeds
            if (tcgetattr(fd, t) != 0) return;
            if (xon != 0) t[17 + 8] = xon;   // VSTART
            if (xoff != 0) t[17 + 9] = xoff; // VSTOP
            tcsetattr(fd, 0, t);
            uint cflag = BitConverter.ToUInt32(t, 8), want = cflag & ~0x40000000u; // CMSPAR
            if (parity == ParityValue.Mark) want |= 0x40000300u;                   // PARENB | PARODD | CMSPAR
            if (parity == ParityValue.Space) want = (want | 0x40000100u) & ~0x200u;
            BitConverter.GetBytes(want).CopyTo(t, 8);
            if (want != cflag && tcsetattr(fd, 0, t) != 0 && Lines() >= 0)
                throw new IOException("Could not apply the port settings.");
        }

        void Signal(int line, bool value)
        {
            if (IsOpen && !(line == 16 && rtsCts)) set_signal(fd, line, value); // fails harmlessly where the line does not exist
        }

        bool Line(int bit)
        {
            int lines = Lines();
            return lines >= 0 && (lines & bit) != 0;
        }

        // Cd = 1, Cts = 2, Dsr = 4; -1 when the device has no control lines.
        int Lines()
        {
            if (!IsOpen) return 0;
            int error;
            int lines = get_signals(fd, out error);
            return error != 0 ? -1 : lines;
        }

        // The driver's counters (struct serial_icounter_struct), or null where it keeps none.
        int[] Counts()
        {
            int[] counts = new int[20];
            return IsOpen && ioctl(fd, 0x545D, counts) == 0 ? counts : null; // TIOCGICOUNT
        }

        const string Helper = "MonoPosixHelper";
        [DllImport(Helper, SetLastError = true)] static extern int open_serial(string portName);
        [DllImport(Helper, SetLastError = true)] static extern int close_serial(int fd);
        [DllImport(Helper, SetLastError = true)] static extern int read_serial(int fd, byte[] buffer, int offset, int count);
        [DllImport(Helper, SetLastError = true)] static extern int write_serial(int fd, byte[] buffer, int offset, int count, int timeout);
        [DllImport(Helper, SetLastError = true)] static extern bool poll_serial(int fd, out int error, int timeout);
        [DllImport(Helper, SetLastError = true)] static extern bool set_attributes(int fd, int baudRate, int parity, int dataBits, int stopBits, int handshake);
        [DllImport(Helper, SetLastError = true)] static extern int get_bytes_in_buffer(int fd, bool input);
        [DllImport(Helper, SetLastError = true)] static extern int discard_buffer(int fd, bool inputBuffer);
        [DllImport(Helper, SetLastError = true)] static extern int get_signals(int fd, out int error);
        [DllImport(Helper, SetLastError = true)] static extern int set_signal(int fd, int signal, bool value);
        [DllImport(Helper, SetLastError = true)] static extern int breakprop(int fd);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int flock(int fd, int operation);
        [DllImport("libc", SetLastError = true)] static extern int ioctl(int fd, ulong request, int[] arg);
    }
}
