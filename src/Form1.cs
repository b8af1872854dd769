/*
 * Connects to a board over a serial port and sends it one-letter commands with address, length and
 * data bytes to set the I2C clock, set or read slave addresses, and run write, read and write-read
 * transactions. Connecting runs worker_DoWork on a BackgroundWorker while the modal Form3 shows
 * progress; the first port that answers "x" with "y" stays open and sets com_configured, which
 * every command button checks first. Configuration commands block on the UI thread for a one-byte
 * reply. Transactions set a mode flag and attach Status_DataReceivedHandler; the status byte
 * reaches Status_ProcessBuffer, which may attach a data handler that fills Write_Data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Management;
using System.IO;
using System.IO.Ports;

namespace M2S_I2C
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Status byte path: bBuffer holds the single byte taken on the serial thread, and while
        /// its Count is non-zero no further status byte is taken. bBufferbk is the copy handed to
        /// Status_ProcessBuffer on the UI thread, which empties it at the end.
        /// </summary>
        List<byte> bBuffer = new List<byte>();
        List<byte> bBufferbk = new List<byte>();
        /// <summary>
        /// Write-read data path: bBuffer1 gathers bytes across DataReceived events until it holds
        /// write_read_size bytes, then bBufferbk1 receives a copy for WR_ProcessBuffer.
        /// </summary>
        List<byte> bBuffer1 = new List<byte>();
        List<byte> bBufferbk1 = new List<byte>();
        /// <summary>
        /// Read-only data path, the same scheme as above with read_size as the target count,
        /// consumed by R_ProcessBuffer.
        /// </summary>
        List<byte> bBuffer2 = new List<byte>();
        List<byte> bBufferbk2 = new List<byte>();
        

        /// <summary>
        /// Each connect attempt creates a new worker and a new frm; frm is shown modally while the
        /// worker searches ports and is closed in worker_RunWorkerCompleted.
        /// </summary>
        BackgroundWorker worker;
        Form3 frm = null;

        /// <summary>
        /// Set by worker_DoWork when ports were listed but none completed the handshake;
        /// worker_RunWorkerCompleted reads it, resets it and exits the application.
        /// </summary>
        private bool Failed = false;

        /// <summary>
        /// Byte counts the data handlers wait for. For write-read it is written length plus
        /// requested read count, e.g. 5 characters written and 64 to read gives 69; for read it is
        /// the requested count alone.
        /// </summary>
        int write_read_size = 0;
        int read_size = 0;

        /// <summary>
        /// Static description text of the connected port, looked up by port name in worker_DoWork
        /// and shown in the status label.
        /// </summary>
        static string COM_Description;
        /// <summary>
        /// Becomes true only after a port answered the "x" probe with "y", and false again on
        /// Disconnect; each command click returns with a help box while it is false.
        /// </summary>
        bool com_configured = false;
        /// <summary>
        /// Mode of the transaction in flight. Status_ProcessBuffer tests write, then read, then
        /// write_read, handles the first that is set and clears it; Slave_Address_validation clears
        /// all three before a new transaction.
        /// </summary>
        bool write = false;
        bool read = false;
        bool write_read = false;


        
        /// <summary>
        /// Parallel arrays filled in Form1_Load: the same index holds a port name such as "COM5"
        /// and its device caption, so worker_DoWork can find a description from a name. They hold
        /// up to 20 entries; unused slots stay null.
        /// </summary>
        private string[] Array_COM_Description = new string[20];
        private string[] Array_COM_Number = new string[20];
        /// <summary>
        /// Form2 runs on its own thread with its own message loop, so it stays responsive while
        /// this thread sleeps 3.5 seconds and then builds the controls; the thread is aborted once
        /// InitializeComponent returns.
        /// </summary>
        public Form1()
        {
            Thread th = new Thread(spscreen);
            th.Start();
            Thread.Sleep(3500);
            InitializeComponent();
            th.Abort();
        }
        /// <summary>
        /// Application.Run gives Form2 a message loop on the calling thread and returns only when
        /// that form closes or the thread ends.
        /// </summary>
        public void spscreen()
        {
            Application.Run(new Form2());
        }
        

        //*********************** For All the Controls ***********************                
        public void Form1_Load(object sender, EventArgs e)
        {
            // This local ToolTip hides the designer field of the same name, so the tips below are
            // owned by this instance and not by the one in components.
            ToolTip toolTip1 = new ToolTip();

            // Set up the delays for the ToolTip.
            toolTip1.UseFading = true;
            toolTip1.UseAnimation = true;
            toolTip1.IsBalloon = true;
            toolTip1.ShowAlways = true;
            // Times are in milliseconds: tips stay up 3 seconds and appear half a second after the
            // pointer rests on a control.
            toolTip1.AutoPopDelay = 3000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            // Set up the ToolTip text for the combox.
            toolTip1.SetToolTip(this.comboBox3, "Select the serial clock");
            
            toolTip1.SetToolTip(this.button1, "Click to set the serial clock");
            toolTip1.SetToolTip(this.Set_MSS_S_A, "Click to set the MSS I2C Slave Address");
            toolTip1.SetToolTip(this.Get_MSS_S_A, "Click to get the MSS I2C Slave Address");
            toolTip1.SetToolTip(this.Set_C_S_A, "Click to set the CoreI2C Slave Address");
            toolTip1.SetToolTip(this.Get_C_S_A, "Click to get the CoreI2C Slave Address");
            toolTip1.SetToolTip(this.Write_b, "Click to perform I2C write transaction");
            toolTip1.SetToolTip(this.Read_b, "Click to perform I2C read transaction");
            toolTip1.SetToolTip(this.Write_Read_b, "Click to perform I2C write-read transaction");
            toolTip1.SetToolTip(this.Exit, "Click to exit the application");
            toolTip1.SetToolTip(this.Disconnect, "Click to connect or disconnect COM port");
            toolTip1.SetToolTip(this.button2, "Click to clear the textbox");
            toolTip1.SetToolTip(this.button3, "Click to save the content as a text file");

            //Set as first radio button option
            MSS.Select();
            // Set default name for connect button
            Disconnect.Text = "Connect";
            //Set default value for serial clock
            comboBox3.Text = "400 kHz";
            //Set the combo box height
            comboBox3.Height = 20;
            //Set default value for write/read textbox
            groupBox5.Text = "Write/Read Data (ASCII)";

            //Serial Com Ports Search
            int Count = 0;
            // GetCOMPortsInfo enumerates working Plug and Play devices whose caption names a COM
            // port; Count advances only for stored entries, keeping the two arrays aligned by
            // index.
            foreach (COMPortInfo item in COMPortInfo.GetCOMPortsInfo())
            {
                // A null entry is skipped without advancing Count, so no gaps appear in the
                // arrays.
                if (item != null)
                {
                    Array_COM_Description[Count] = item.Description;
                    Array_COM_Number[Count] = item.Name;
                    Count++;
                }
            }
        }



        //*********************** Close Exit Form ****************** 
        private void Form1_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // All three handlers are detached before the port is closed so no DataReceived
            // callback runs against a closing port. Removing a delegate that was never attached
            // leaves the event unchanged, so the order and repeats here are harmless.
            if (serialPort1.IsOpen)
            {
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(R_DataReceivedHandler);
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(WR_DataReceivedHandler);
                serialPort1.Close();
                serialPort1.Dispose();
            }
        }
        

        //*************************** Click on Exit Application ******************
        private void Exit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the forms, which raises Form1_FormClosing; by then IsOpen is
            // false, so that handler skips its own cleanup.
            if (serialPort1.IsOpen)
            { 
                serialPort1.Dispose();
                serialPort1.Close();
            }

            Application.Exit();
        }
        //*************************** Serial data handling functions ******************
        
        // *************** Method to handle and display status ***************
        private void Status_DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {

            // Runs on a thread-pool thread raised by SerialPort and takes the status byte alone,
            // once, so the data bytes that may follow it in the same burst stay in the port for
            // the data handler.
            if (bBuffer.Count == 0 && serialPort1.BytesToRead > 0)
            {
                bBuffer.Add((byte)serialPort1.ReadByte());

                // BeginInvoke moves the work to the UI thread, where controls and message boxes
                // must be touched; bBuffer is emptied there after the status is handled, not on
                // this serial thread.
                bBufferbk.Add(bBuffer[0]);
                this.BeginInvoke(new EventHandler(
                                                  delegate
                                                  {
                                                      // Status_ProcessBuffer empties bBufferbk itself;
                                                      // bBuffer.Clear then reopens the Count == 0 guard so
                                                      // the next status byte can be taken.
                                                      Status_ProcessBuffer(bBufferbk);
                                                      bBuffer.Clear();
                                                  }));
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name and is bBufferbk at the call site. Each
        /// byte is decoded as one ASCII character, so a single status byte gives a one-letter
        /// string: "S" success, "F" failure, "T" time-out, "U" unknown response. Any other letter,
        /// or more than one byte, reaches the default branch, which shows nothing but still clears
        /// the mode flag.
        /// </summary>
        private void Status_ProcessBuffer(List<byte> bBuffer)
        {
            byte[] b = bBuffer.ToArray();
            String s = System.Text.Encoding.ASCII.GetString(b);

            if (write)
            {
                switch (s)
                {
                    case "S":
                        toolStripStatusLabel1.Text = "Data Write Successful";
                        break;

                    case "F":
                        MessageBox.Show("Data Write Failed!", "Warning");
                        toolStripStatusLabel1.Text = "Data Write Failed!";
                        break;

                    case "T":
                        MessageBox.Show("Data Write Timed Out!", "Warning");
                        toolStripStatusLabel1.Text = "Data Write Timed Out!";
                        break;

                    case "U":
                        MessageBox.Show("Data Write Unknown Response!", "Warning");
                        toolStripStatusLabel1.Text = "Data Write Unknown Response!";
                        break;
                    default:
                        break;
                }

                // A write returns no data after its status, so every handler is detached and the
                // port goes quiet until the next command.
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(R_DataReceivedHandler);
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(WR_DataReceivedHandler);
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);

                write = false;
            }

            else if (read)
            {
                switch (s)
                {
                    case "S":
                        // The status handler comes off before the read handler goes on, so bytes
                        // that arrive later are read as data and not mistaken for a second status
                        // byte.
                        serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
                        serialPort1.DataReceived += new SerialDataReceivedEventHandler(R_DataReceivedHandler);
                        // Data that came with the status raises no further event, so it is taken now.
                        R_DataReceivedHandler(serialPort1, null);
                        toolStripStatusLabel1.Text = "Data Read Successful";
                        break;

                    case "F":
                        MessageBox.Show("Data Read Failed!", "Warning");
                        toolStripStatusLabel1.Text = "Data Read Failed!";
                        break;

                    case "T":
                        MessageBox.Show("Data Read Timed Out!", "Warning");
                        toolStripStatusLabel1.Text = "Data Read Timed Out!";
                        break;

                    case "U":
                        MessageBox.Show("Data Read Unknown Response!", "Warning");
                        toolStripStatusLabel1.Text = "Data Read Unknown Response!";
                        break;
                    default:
                        break;
                }

                // On "S" this repeats the removal above and changes nothing; on any other status
                // it ends listening, and no data handler was attached.
                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);

                read = false;
            }


            else if (write_read)
            {
                switch (s)
                {
                    case "S":
                        serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
                        serialPort1.DataReceived += new SerialDataReceivedEventHandler(WR_DataReceivedHandler);
                        // As in the read branch, bytes that arrived in the same burst as the
                        // status raise no new event, so they are drained by calling the handler
                        // directly; e is null there and is not read.
                        WR_DataReceivedHandler(serialPort1, null);
                        toolStripStatusLabel1.Text = "Data Write-Read Successful";
                        break;

                    case "F":
                        MessageBox.Show("Data Write-Read Failed!", "Warning");
                        toolStripStatusLabel1.Text = "Data Write-Read Failed!";
                        break;

                    case "T":
                        MessageBox.Show("Data Write-Read Timed Out!", "Warning");
                        toolStripStatusLabel1.Text = "Data Write-Read Timed Out!";
                        break;

                    case "U":
                        MessageBox.Show("Data Write-Read Unknown Response!", "Warning");
                        toolStripStatusLabel1.Text = "Data Write-Read Unknown Response!";
                        break;
                    default:
                        break;
                }

                serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);

                write_read = false;
            }

            
            // Emptying the list passed in, bBufferbk, makes the next status decode from a single
            // fresh byte.
            bBuffer.RemoveRange(0, bBuffer.Count);

        }
        


        //************ Method to read and display data received for write-read case ***********
        private void WR_DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // Drains every byte waiting in the port into bBuffer1. The list keeps its contents
            // between calls, so a reply split over several DataReceived events builds up until it
            // is complete.
            int i = 0;
            while (serialPort1.BytesToRead > 0)
            {
                bBuffer1.Add((byte)serialPort1.ReadByte());
            }
            
            // Handover happens only when the count equals write_read_size exactly, e.g. 69 for 5
            // written and 64 read; a partial burst of 40 just waits for the next event.
            if (bBuffer1.Count == write_read_size && bBuffer1 != null)
            {
                // The copy goes to bBufferbk1 so the UI thread formats a separate list, while
                // bBuffer1 is cleared on the UI thread only after WR_ProcessBuffer has run.
                for (i = 0; i < bBuffer1.Count; i++)
                {
                    bBufferbk1.Add(bBuffer1[i]);
                }
                this.BeginInvoke(new EventHandler(
                                                  delegate
                                                  {
                                                      WR_ProcessBuffer(bBufferbk1);
                                                      bBuffer1.Clear();
                                                  }));
            }
        }

        /// <summary>
        /// Decodes the bytes as ASCII, where any byte above 0x7F becomes '?', and shows them in
        /// Write_Data. The parameter is bBufferbk1 at the call site.
        /// </summary>
        private void WR_ProcessBuffer(List<byte> bBuffer)
        {
            Byte[] b = bBuffer.ToArray();
            String s = System.Text.Encoding.ASCII.GetString(b);

            // When the box already has text the reply is appended and the caret moved to the end
            // so the new text scrolls into view; an empty box is simply replaced. Either way
            // TextChanged fires and Character_Count is refreshed.
            if (Write_Data.Text != "")
            {
                Write_Data.AppendText(s);
                Write_Data.SelectionStart = Write_Data.Text.Length;
                Write_Data.ScrollToCaret();
            }
            else
            {
                Write_Data.Text = s;
            }
            // Empties bBufferbk1 so the next write-read reply does not carry this one's bytes.
            bBuffer.RemoveRange(0, bBuffer.Count);

        }


        //************ Method to read and display data received for read only case ***********
        private void R_DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // Same scheme as WR_DataReceivedHandler but into bBuffer2 with target read_size; with
            // NByteRead "64" the data is handed over once 64 bytes have built up.
            int i = 0;
            while (serialPort1.BytesToRead > 0)
            {
                bBuffer2.Add((byte)serialPort1.ReadByte());
            }

            if (bBuffer2.Count == read_size && bBuffer2 != null)
            {
                // Copy into bBufferbk2 for the UI thread; bBuffer2 is cleared there after
                // R_ProcessBuffer returns.
                for (i = 0; i < bBuffer2.Count; i++)
                {
                    bBufferbk2.Add(bBuffer2[i]);
                }
                this.BeginInvoke(new EventHandler(
                                                  delegate
                                                  {
                                                      R_ProcessBuffer(bBufferbk2);
                                                      bBuffer2.Clear();
                                                  }));
            }
        }

        /// <summary>
        /// Same display rules as WR_ProcessBuffer: ASCII decode, append and scroll if the box has
        /// text, otherwise replace. The parameter is bBufferbk2, emptied at the end.
        /// </summary>
        private void R_ProcessBuffer(List<byte> bBuffer)
        {
            Byte[] b = bBuffer.ToArray();
            String s = System.Text.Encoding.ASCII.GetString(b);

            if (Write_Data.Text != "")
            {
                Write_Data.AppendText(s);
                Write_Data.SelectionStart = Write_Data.Text.Length;
                Write_Data.ScrollToCaret();
            }
            else 
            {
                Write_Data.Text = s;
            }
            bBuffer.RemoveRange(0, bBuffer.Count);

        }

        // ******************** Set Serial Clock  **********************
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Frame: "a" followed by one ASCII digit for the chosen clock, then a one-byte reply
            // that must be "s". The read blocks the UI thread for up to ReadTimeout, 1000 ms as
            // set in worker_DoWork.
            Byte[] aBuffer = new byte[1];
            String value = "";

            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To set the serial clock, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Click on the 'Set' button", "I2C Serial Clock");    
                return;
            }

            //Command Code
            serialPort1.DiscardInBuffer();
            // Combo index maps to digit index + 1: 0 "400 kHz" sends "1", 6 "25 kHz" sends "7".
            // With no item selected value stays empty and Write sends no digit.
            switch (comboBox3.SelectedIndex)
            {
                case 0:
                    value = "1";
                    break;
                case 1:
                    value = "2";
                    break;
                case 2:
                    value = "3";
                    break;
                case 3:
                    value = "4";
                    break;
                case 4:
                    value = "5";
                    break;
                case 5:
                    value = "6";
                    break;
                case 6:
                    value = "7";
                    break;
            }
            //Serial Clock Code
            serialPort1.DiscardInBuffer();
            // Stale input was discarded just before, so the single byte read afterwards can only
            // be the reply to this command.
            try
            {
                serialPort1.Write("a");
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }
            try
            {
                serialPort1.Write(value);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }


            // Handshake
            try
            {
                // Read returns at least one byte or throws TimeoutException; a zero count ends the
                // click without a message.
                int len = serialPort1.Read(aBuffer, 0, 1);
                if (len != 1)
                {
                    return;
                }
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, "Read Error!");
                return;
            }
            // The reply byte is turned into a one-character string so it can be compared with "s".
            string type = System.Text.Encoding.ASCII.GetString(aBuffer);

            if (type != "s")
            {
                MessageBox.Show("The wrong handshake received !\nPlease reconnect the SmartFusion2 evaluation kit board and restart the GUI", "Handshake", MessageBoxButtons.OK, MessageBoxIcon.Hand);    
                return;
            }
            MessageBox.Show("I2C Serial Clock Successfully Configured !", "I2C Serial Clock Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        //************* Set MSS slave address button  *************
        private void Set_MSS_S_A_Click(object sender, EventArgs e)
        {
            // Frame: "b", then the validated address as one raw byte, then a one-byte "s"
            // acknowledgement. Example: typing "5" is rewritten to "05" by validation and sent as
            // byte 0x05.
            Byte[] aBuffer = new byte[1];

            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To set the MSS I2C Slave Address, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Enter 7-bit slave address as per I2C specification\r\n" +
                                    "                   3. Click on the 'Set' button", "MSS I2C Slave Address");
                return;
            }

            //Address validation
            int Address = MSS_Address_validation(MSS_S_Address.Text);
            // The validator has already shown its own message box, so a rejected address just ends
            // the click.
            if (Address == 1)
            {
                return;
            }

            //Command Code
            serialPort1.DiscardInBuffer();
            // Conversion runs after validation because validation rewrites the box to exactly two
            // hex digits, so StringToByteArray always returns one byte here.
            byte[] ByteArray = StringToByteArray(MSS_S_Address.Text);

            serialPort1.DiscardInBuffer();
            try
            {
                serialPort1.Write("b");
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //Address
            try
            {
                // Only the single address byte is sent, as raw binary and not as text.
                serialPort1.Write(ByteArray, 0, 1);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }
            // Handshake
            try
            {
                int len = serialPort1.Read(aBuffer, 0, 1);
                if (len != 1)
                {
                    return;
                }
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, "Read Error!");
                return;
            }
            string type = System.Text.Encoding.ASCII.GetString(aBuffer);

            if (type!="s")
            {
                MessageBox.Show("The wrong handshake received !\nPlease reconnect the SmartFusion2 evaluation kit board and restart the GUI", "Handshake", MessageBoxButtons.OK, MessageBoxIcon.Hand);    
                return;
            }
            MessageBox.Show("MSS I2C Slave Address Successfully Configured !", "MSS I2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        //  ********  Hexadecimal setting method **********
        int HexValidation(string text)
        {
            // Returns 1 at the first character that is not a digit or a–f/A–F, otherwise 0; an
            // empty string returns 0, which is why callers test for empty first.
            foreach (char c in text)
            {
                if ((!char.IsDigit(c)) && ((c < 'a') || (c > 'f')) && ((c < 'A') || (c > 'F')))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 to reject and 0 to accept. It parses MSS_S_Address.Text, the same string the
        /// caller passes, and rewrites the box as two uppercase hex digits even when the value is
        /// then rejected. Example: "a" becomes 10 and the box shows "0A". 0x20 and 0x30 are refused
        /// because the message reserves them for the masters; any other value from 0x00 to 0xFF
        /// passes.
        /// </summary>
        int MSS_Address_validation(string Address)
        {

            //Address validation
            if (string.IsNullOrEmpty(Address))
            {
                MessageBox.Show("Address should not be empty\nPlease enter 7-bit slave address as per I2C specification", "MSS I2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            int Check_Hex = HexValidation(Address);
            if (Check_Hex == 1)
            {
                MessageBox.Show("Wrong Hexadecimal value !\nPlease enter 2-digit Hexadecimal value as slave address", "MSS I2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            // MaxLength 2 keeps the text at two hex digits at most, so the value lies in 0–0xFF
            // and "X2" always yields exactly two characters.
            int mm = int.Parse(MSS_S_Address.Text, System.Globalization.NumberStyles.HexNumber);
            MSS_S_Address.Text = mm.ToString("X2"); 
            if ((mm == 0x20) || (mm == 0x30))
            {
                MessageBox.Show("Serial addresses 0x20 and 0x30 are assigned to I2C masters !\nPlease enter 2-digit Hexadecimal value as slave address", "MSS I2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same rules as MSS_Address_validation, applied to Core_Slave_Address and titled for the
        /// CoreI2C address.
        /// </summary>
        int Core_Address_validation(string Address)
        {

            //Address validation
            if (string.IsNullOrEmpty(Address))
            {
                MessageBox.Show("Address should not be empty\nPlease enter 7-bit slave address as per I2C specification", "CoreI2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            int Check_Hex = HexValidation(Address);
            if (Check_Hex == 1)
            {
                MessageBox.Show("Wrong Hexadecimal value !\nPlease enter 2-digit Hexadecimal value as slave address", "CoreI2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            int cc = int.Parse(Core_Slave_Address.Text, System.Globalization.NumberStyles.HexNumber);
            Core_Slave_Address.Text = cc.ToString("X2");
            if ((cc == 0x20) || (cc == 0x30))
            {
                MessageBox.Show("Serial addresses 0x20 and 0x30 are assigned to I2C masters !\nPlease enter 2-digit Hexadecimal value as slave address", "CoreI2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            return 0;
        }

        //***************  Convert String to HEX  *******************
        public static byte[] StringToByteArray(string hex)
        {
            // Turns each pair of hex digits into one byte, e.g. "3A" gives {0x3A}; the length is
            // halved, so an empty string gives an empty array. Callers pass the two-digit text
            // produced by the validators.
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        //*********************Get MSS Slave address *************************
        private void Get_MSS_S_A_Click(object sender, EventArgs e)
        {
            // Sends "c" and treats the single reply byte as the address itself; no "s"
            // acknowledgement is expected.
            Byte[] aBuffer = new byte[1];
            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To get the MSS I2C Slave Address, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Click on the 'Get' button", "MSS I2C Slave Address");
                return;
            }
            
            serialPort1.DiscardInBuffer();
            try
            {
                serialPort1.Write("c");
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            try
            {
                int len = serialPort1.Read(aBuffer, 0, 1);
                if (len != 1)
                {
                    return;
                }
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, "Read Error!");
                return;
            }
            // BitConverter.ToString on one byte gives two uppercase hex digits without dashes,
            // e.g. 0x21 shows as "21", matching the format validation writes.
            string adrs = BitConverter.ToString(aBuffer);
            MSS_S_Address.Text = adrs;
        }


        //************* Set CoreI2C slave address button  *************
        private void Set_C_S_A_Click(object sender, EventArgs e)
        {
            // Frame: "d", one raw address byte from the validated CoreI2C box, then a one-byte "s"
            // acknowledgement, mirroring Set_MSS_S_A_Click.
            Byte[] aBuffer = new byte[1];
            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To set the CoreI2C Slave Address, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Enter 7-bit slave address as per I2C specification\r\n" +
                                    "                   3. Click on the 'Set' button", "CoreI2C Slave Address");
                return;
            }

            //Address validation
            int Address = Core_Address_validation(Core_Slave_Address.Text);
            if (Address == 1)
            {
                return;
            }

            //Command Code
            serialPort1.DiscardInBuffer();
            // Validation has already rewritten the box to two hex digits, so this yields exactly
            // one byte.
            byte[] ByteArray = StringToByteArray(Core_Slave_Address.Text);

            serialPort1.DiscardInBuffer();
            try
            {
                serialPort1.Write("d");
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //Address
            try
            {
                serialPort1.Write(ByteArray, 0, 1);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            // Handshake
            try
            {
                int len = serialPort1.Read(aBuffer, 0, 1);
                if (len != 1)
                {
                    return;
                }
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, "Read Error!");
                return;
            }
            string type = System.Text.Encoding.ASCII.GetString(aBuffer);

            if (type != "s")
            {
                MessageBox.Show("The wrong handshake received !\nPlease reconnect the SmartFusion2 evaluation kit board and restart the GUI", "Handshake", MessageBoxButtons.OK, MessageBoxIcon.Hand);    
                return;
            }
            MessageBox.Show("CoreI2C Slave Address Successfully Configured !", "CoreI2C Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //*********************Get CoreI2C Slave address *************************
        private void Get_C_S_A_Click(object sender, EventArgs e)
        {
            // Sends "e" and shows the single reply byte as the CoreI2C address in two hex digits,
            // mirroring Get_MSS_S_A_Click.
            Byte[] aBuffer = new byte[1];
            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To get the CoreI2C Slave Address, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Click on the 'Get' button", "CoreI2C Slave Address");
                return;
            }

            serialPort1.DiscardInBuffer();
            try
            {
                serialPort1.Write("e");
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            try
            {
                int len = serialPort1.Read(aBuffer, 0, 1);
                if (len != 1)
                {
                    return;
                }
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, "Read Error!");
                return;
            }
            string adrs = BitConverter.ToString(aBuffer);
            Core_Slave_Address.Text = adrs;
        }

        ////********************* Write Data ********************
        private void Write_b_Click(object sender, EventArgs e)
        {
            // Frame: "g" for the MSS master or "h" for CoreI2C, one address byte, a two-byte
            // character count, then the text. The text must be 1 to 1024 characters. The status
            // byte arrives later through Status_DataReceivedHandler, so this method returns
            // without waiting.
            String i2c_type = "";
            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To perform I2C write transaction, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Enter the Slave Address\r\n" +
                                    "                   3. Enter the Write data\r\n" +
                                    "                   4. Click on the 'Write' button", "I2C Write Transaction");
                return;
            }
            //Write data spec
            if (Write_Data.TextLength <= 0 || Write_Data.TextLength >= 1025)
            {
                MessageBox.Show("Number of character should be more than 0 and up to 1024\nPlease enter up to 1024 characters as write data", "Write Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Address validation
            int Address = Slave_Address_validation(Slave_Address.Text);
            if (Address == 1)
            {
                return;
            }

            // The radio button choice selects which master runs the transaction; the letters
            // differ only by master.
            if (MSS.Checked)
                i2c_type = "g";
            else
                i2c_type = "h";

            //Command code
            serialPort1.DiscardInBuffer();
            // The flag is set and the status handler attached before the frame goes out, so the
            // status byte, however soon it comes, finds them and Status_ProcessBuffer takes the
            // write branch. Slave_Address_validation detached every handler, so this += leaves
            // exactly one status handler. The two -= lines keep the data handlers off.
            write = true;
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(R_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(WR_DataReceivedHandler); 
            try
            {
                serialPort1.Write(i2c_type);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //Slave Address
            byte[] ByteArray = StringToByteArray(Slave_Address.Text);
            try
            {
                // Slave_Address_validation already rewrote the box as two hex digits, so ByteArray
                // holds exactly one byte.
                serialPort1.Write(ByteArray, 0, 1);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //No. of bytes to be sent
            int length = Write_Data.TextLength;
            // GetBytes uses the machine's byte order, low byte first on little-endian hosts, and
            // only the first two bytes go out. Example: 300 characters sends 0x2C 0x01; the 1024
            // limit always fits in two bytes.
            byte[] ByteArray1 = System.BitConverter.GetBytes(length);
            try
            {
                serialPort1.Write(ByteArray1, 0, 2);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            try
            {
                // Write(string) encodes with the port's Encoding, ASCII unless changed, so each
                // character is one byte and the count sent above matches the bytes that follow.
                serialPort1.Write(Write_Data.Text);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }
        }

       
       
        //***************** Read data ******************
        private void Read_b_Click(object sender, EventArgs e)
        {
            // Frame: "i" for MSS or "j" for CoreI2C, one address byte, then a two-byte count of
            // bytes to read. The count is validated before the address because address validation
            // also resets the handlers and mode flags.
            String i2c_type = "";

            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To perform I2C read transaction, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Enter the Slave Address\r\n" +
                                    "                   3. Enter the number of bytes to be read\r\n" +
                                    "                   4. Click on the 'Read' button", "I2C Read Transaction");
                return;
            }

            //validation of the  No. of bytes to be read
            int Bytes = Nbytes_validation(NByteRead.Text);
            if (Bytes == 1)
            {
                return;
            }

            //Address validation
            int Address = Slave_Address_validation(Slave_Address.Text);
            if (Address == 1)
            {
                return;
            }

            if (MSS.Checked)
                i2c_type = "i";
            else
                i2c_type = "j";

            //Command code
            serialPort1.DiscardInBuffer();
            // The flag and status handler must be in place before the command letter leaves, or a
            // quick status byte would find no handler or the wrong mode.
            read = true;
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(R_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(WR_DataReceivedHandler);
            try
            {
                serialPort1.Write(i2c_type);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //Slave Address
            byte[] ByteArray = StringToByteArray(Slave_Address.Text);
            try
            {
                serialPort1.Write(ByteArray, 0, 1);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //No. of bytes to be read
            int length = int.Parse(NByteRead.Text);
            // This parse cannot fail, since Nbytes_validation already parsed the same text;
            // read_size is set before the count goes out so R_DataReceivedHandler knows its target
            // once data flows.
            read_size = length;
            // Two bytes in host order as for writes, e.g. 64 sends 0x40 0x00 and 1024 sends 0x00
            // 0x04.
            byte[] ByteArray1 = System.BitConverter.GetBytes(length);
            try
            {
                serialPort1.Write(ByteArray1, 0, 2);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }
        }

        //********************* Write-Read Data ********************
        private void Write_Read_b_Click(object sender, EventArgs e)
        {
            // Frame: "k" for MSS or "l" for CoreI2C, one address byte, a two-byte write count, a
            // two-byte read count, then the text. Example: "hello" with 64 to read sends the
            // letter, the address, 05 00, 40 00, then the five characters.
            String i2c_type = "";
            if (!com_configured)
            {
                MyMessageBox.ShowBox("              To perform I2C write-read transaction, please configure the followings:\n\r\n" +
                                    "                   1. Click on the ‘Connect’ button\r\n" +
                                    "                   2. Enter the Slave Address\r\n" +
                                    "                   3. Enter the Write data\r\n" +
                                    "                   4. Enter the number of bytes to be read\r\n" +
                                    "                   5. Click on the 'Write-read' button", "I2C Write-read Transaction");
                return;
            }
            //Write data spec
            if (Write_Data.TextLength <= 0 || Write_Data.TextLength >= 1025)
            {
                MessageBox.Show("Number of character should be more than 0 and up to 1024\nPlease enter up to 1024 characters as write data", "Write Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //validation of the  No. of bytes to be read
            int Bytes = Nbytes_validation(NByteRead.Text);
            if (Bytes == 1)
            {
                return;
            }

            //Address validation
            int Address = Slave_Address_validation(Slave_Address.Text);
            if (Address == 1)
            {
                return;
            }


            if (MSS.Checked)
                i2c_type = "k";
            else
                i2c_type = "l";

            //Command code
            serialPort1.DiscardInBuffer();
            // Set before the frame goes out, like write and read, so the status byte is routed to
            // the write-read branch.
            write_read = true;
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(R_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(WR_DataReceivedHandler);
            try
            {
                serialPort1.Write(i2c_type);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //Slave Address
            byte[] ByteArray = StringToByteArray(Slave_Address.Text);
            try
            {
                serialPort1.Write(ByteArray, 0, 1);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //write data count
            int length = Write_Data.TextLength;
            byte[] ByteArray1 = System.BitConverter.GetBytes(length);
            try
            {
                serialPort1.Write(ByteArray1, 0, 2);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }

            //No. of bytes to be read
            int length1 = int.Parse(NByteRead.Text);
            // The write-read handler waits for the written length plus the requested count, e.g. 5
            // + 64 = 69 bytes, before showing anything.
            write_read_size = length + length1;
            byte[] ByteArray2 = System.BitConverter.GetBytes(length1);
            try
            {
                serialPort1.Write(ByteArray2, 0, 2);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }


            try
            {
                serialPort1.Write(Write_Data.Text);
            }
            catch (TimeoutException T)
            {
                MessageBox.Show(T.Message, " Write Error!");
                return;
            }
        }
        /// <summary>
        /// Applies the same address rules as the other validators to Slave_Address, and on success
        /// also resets the transaction state. Every caller then attaches a single status handler
        /// and sets one flag.
        /// </summary>
        int Slave_Address_validation(string Address)
        {

            //Address validation
            if (string.IsNullOrEmpty(Address))
            {
                MessageBox.Show("Address should not be empty\nPlease enter 7-bit slave address as per I2C specification", "Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            int Check_Hex = HexValidation(Address);
            if (Check_Hex == 1)
            {
                MessageBox.Show("Wrong Hexadecimal value !\nPlease enter 2-digit Hexadecimal value as slave address", "Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            int xx = int.Parse(Slave_Address.Text, System.Globalization.NumberStyles.HexNumber);
            Slave_Address.Text = xx.ToString("X2");
            if ((xx == 0x20) || (xx == 0x30))
            {
                MessageBox.Show("Serial addresses 0x20 and 0x30 are assigned to I2C masters !\nPlease enter 2-digit Hexadecimal value as slave address", "Slave Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            // Detaching all three here gives each transaction a clean start, so the += that
            // follows in the caller cannot stack a second status handler.
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(R_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(Status_DataReceivedHandler);
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(WR_DataReceivedHandler);
            // A transaction whose status never came leaves its flag set; the new one starts clear.
            write = false;
            read = false;
            write_read = false;
            return 0;
        }

        /// <summary>
        /// Returns 0 only for a decimal integer from 1 to 1024; empty, non-numeric and out-of-range
        /// text each show a message and return 1. TryParse accepts surrounding spaces and a sign,
        /// e.g. " 64" passes as 64.
        /// </summary>
        int Nbytes_validation(string Nbytes)
        {
            //Nbytes to be read validation            
            if (string.IsNullOrEmpty(Nbytes))
            {
                MessageBox.Show("Number of bytes to be read should not be empty\nPlease enter a decimal value ranging from 1 to 1024", "Number of Bytes to be Read", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            int num;
            if (!Int32.TryParse(Nbytes, out num))
            {
                MessageBox.Show("Wrong decimal number\nPlease enter decimal numbers only", "Number of Bytes to be Read", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            if (num < 1 || num > 1024)
            {
                MessageBox.Show("Number of bytes to be read is out of range\nPlease enter a decimal value ranging from 1 to 1024", "Number of Bytes to be Read", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 1;
            }
            return 0;
        }



        //********************************* Save Output data printed to file ***********************
        public void SaveMyFile()
        {
            // Saves the text of Write_Data, including any read data appended to it, as plain text
            // without rich-text formatting.
            SaveFileDialog SaveFile = new SaveFileDialog();

            SaveFile.DefaultExt = "*.txt";
            SaveFile.Filter = "Text Files|*.txt";

            // Nothing is written when the dialog is cancelled or returns no file name.
            if (SaveFile.ShowDialog() == DialogResult.OK && SaveFile.FileName.Length > 0)
            {
                Write_Data.SaveFile(SaveFile.FileName, RichTextBoxStreamType.PlainText);
            }
        }
        //************************** Disconnect *****************
        private void Disconnect_Click(object sender, EventArgs e)
        {
           // Toggles the connection. When connected it clears com_configured, drops pending input
           // and closes the port.
           if (com_configured)
           {                
                toolStripStatusLabel1.Text = "COM Port Disconnected";
                com_configured = false;
                serialPort1.DiscardInBuffer();
                serialPort1.Close();
                serialPort1.Dispose();
                MessageBox.Show("COM port disconnected", "Warning");
                Disconnect.Text = "Connect";
            }
            else
            {
                if (!com_configured)
                {            
                    // A new dialog and worker are built for each attempt, and the three worker
                    // events are wired to the same handlers the designer gives backgroundWorker1.
                    frm = new Form3();
                    worker = new BackgroundWorker();
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;
                    worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                    worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
                    
                    // The worker starts before ShowDialog because ShowDialog does not return until
                    // the dialog closes. ProgressChanged and RunWorkerCompleted are posted to this
                    // UI thread and run inside the dialog's modal loop, so frm is shown before
                    // worker_RunWorkerCompleted closes it.
                    worker.RunWorkerAsync();
                    frm.ShowDialog();
                }
             }
        }
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only string states are forwarded; worker_DoWork reports one per port it tries.
            if (e.UserState is string)
            {
                frm.com((string)e.UserState);
            }
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Failure here means ports were listed but none answered; the dialog closes, the port
            // is released and the application exits.
            if (Failed)   
            {
                frm.Close();
                Failed = false;
                MessageBox.Show("Not able to access the FTDI COM ports !\nPlease reconnect the SmartFusion2 evaluation kit board and restart the GUI", "COM Port Search", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                serialPort1.Close();
                serialPort1.Dispose();
                Application.Exit();
            }
            else
            {
                frm.Close();
                // With no port found nothing is connected, and the button stays Connect.
                if (com_configured)
                {
                    Disconnect.Text = "Disconnect";
                }
                
            }
        }

        /// <summary>
        /// Runs on a worker thread. It sets 115200 baud, 8 data bits, no parity, one stop bit and
        /// one-second timeouts, which the later command reads also use, then tries each port in
        /// turn: open, send "x", read one byte. The first port answering "y" stays open and sets
        /// com_configured.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            Byte[] aBuffer = new byte[1];
            
            // Returns at once if cancellation was requested before the search began.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            string[] PortNames = SerialPort.GetPortNames();
            Int32 BaudRate = 115200;
            serialPort1.BaudRate = BaudRate;
            serialPort1.DataBits = 8;
            serialPort1.Parity = System.IO.Ports.Parity.None;
            serialPort1.StopBits = System.IO.Ports.StopBits.One;

            serialPort1.ReadTimeout = 1000;
            serialPort1.WriteTimeout = 1000;

            bool noReply = false;
            for (int i = 0; i < PortNames.Length; i++)
            {
                serialPort1.PortName = PortNames[i];
                bw.ReportProgress(-1, string.Format(" Trying to connect {0}...",PortNames[i]));

                int index = 0;
                // Finds the description stored for this port name. Only a match assigns it, so a
                // port with no entry keeps the description from an earlier match.
                foreach (string x in Array_COM_Number)
                {
                    if (x == PortNames[i])
                    {
                        COM_Description = Array_COM_Description[index];
                    }
                    index++;    
                }

                try
                {
                    // Any failure to open, such as a port held by another program, skips to the
                    // next name.
                    serialPort1.Open();
                }
                catch(Exception X)
                {                    
                   serialPort1.Close();
                    continue;
                }
                
                //communication testing
                serialPort1.DiscardInBuffer();
                try
                {
                    serialPort1.Write("x");
                }
                catch (TimeoutException T)
                {
                    serialPort1.Close();
                    continue;
                }
                
                try
                {
                    // A time-out moves on to the next port. A read returning other than one byte
                    // instead stops the whole search and sets noReply, which keeps Failed from
                    // being set.
                    int len = serialPort1.Read(aBuffer, 0, 1);
                    if (len != 1)
                    {
                        noReply = true;
                        break;
                    }
                }
                catch (TimeoutException T)
                {
                    serialPort1.Close();
                    continue;
                }

                string type = System.Text.Encoding.ASCII.GetString(aBuffer);
                if (type != "y")
                {                    
                    // A wrong reply closes this port and the loop goes on to the next name.
                    serialPort1.Close();
                }
                else
                {
                    // This is the worker's thread, so the status label is changed on the UI thread.
                    this.Invoke(new EventHandler(
                                                  delegate
                                                  {
                                                      // Invoke blocks this thread until the UI thread runs
                                                      // the delegate; the UI thread is pumping messages
                                                      // inside frm.ShowDialog, so the call can complete.
                                                      toolStripStatusLabel1.Font = new Font("verdana", 8, FontStyle.Regular);
                                                      toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
                                                      toolStripStatusLabel1.Text = "Connected : " + COM_Description + " - " + BaudRate; 
                                                  }));

                    // Set before returning; RunWorkerCompleted reads it on the UI thread
                    // afterwards to relabel the button.
                    com_configured = true; 
                    return;
                }
            }           

            // Failed is set only when at least one port existed and the loop ended without a
            // connection or a noReply stop; e.g. two ports that both time out. With no ports
            // nothing is set and the dialog just closes. CancelAsync only sets
            // CancellationPending, which this method no longer checks.
            if (!noReply && PortNames.Length > 0)
            {
                Failed = true;
                bw.CancelAsync();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged, which resets Character_Count to 0.
            Write_Data.Clear(); 
        }

        private void button3_Click(object sender, EventArgs e)
        {
            SaveMyFile();
        }

        /// <summary>
        /// Both branches show the current length as text, e.g. "hello" gives "5" and an empty box
        /// "0".
        /// </summary>
        private void Write_Data_TextChanged(object sender, EventArgs e)
        {
            if (Write_Data.Text.Length > 0)
            {
                Character_Count.Text = Write_Data.Text.Length.ToString();
            }
            else
            {
                Character_Count.Text = Convert.ToString(0);
            }
        }

        //Collect the classes used to check condition
        #region "Counting Com Port"
        internal class ProcessConnection
        {
            /// <summary>
            /// WMI options: impersonate the calling user, use default authentication and enable
            /// privileges.
            /// </summary>
            public static ConnectionOptions ProcessConnectionOptions()
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.Authentication = AuthenticationLevel.Default;
                options.EnablePrivileges = true;
                return options;
            }
            /// <summary>
            /// Builds a path of the form \\machine followed by path, such as \root\CIMV2, and
            /// connects at once, so a connection failure surfaces here and not at query time.
            /// </summary>
            public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
            {
                ManagementScope connectScope = new ManagementScope();
                connectScope.Path = new ManagementPath(@"\\" + machineName + path);
                connectScope.Options = options;
                connectScope.Connect();
                return connectScope;
            }
        }

        /// <summary>
        /// One COM-capable device: Name is the port name taken from its caption, Description the
        /// whole caption, NoOfCOM its position in the order found, starting at 1.
        /// </summary>
        public class COMPortInfo
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public int NoOfCOM { get; set; }

            public static List<COMPortInfo> GetCOMPortsInfo()
            {
                List<COMPortInfo> comPortInfoList = new List<COMPortInfo>();

                ConnectionOptions options = ProcessConnection.ProcessConnectionOptions();

                ManagementScope connectionScope = ProcessConnection.ConnectionScope(Environment.MachineName, options, @"\root\CIMV2");

                // ConfigManagerErrorCode 0 keeps only devices that report no problem, so a
                // disabled or faulted adapter is not listed.
                var objectQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
                var comPortSearcher = new ManagementObjectSearcher(connectionScope, objectQuery);

                using (comPortSearcher)
                {
                    string caption = null;
                    int j = 0;
                    foreach (ManagementObject obj in comPortSearcher.Get())
                    {
                        if (obj != null)
                        {
                            object captionObj = obj["Caption"];
                            if (captionObj != null)
                            {
                                caption = captionObj.ToString();
                                // Only devices whose caption contains "(COM" are kept; other Plug
                                // and Play devices are skipped.
                                if (caption.Contains("(COM"))
                                {
                                    j = j + 1; 
                                    COMPortInfo comPortInfo = new COMPortInfo();

                                    // Takes the text from the last "(COM" and removes the
                                    // parentheses, e.g. "USB Serial Port (COM5)" gives "COM5", the
                                    // form SerialPort.GetPortNames returns.
                                    comPortInfo.Name = caption.Substring(caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);

                                    comPortInfo.Description = caption;
                                   
                                    comPortInfo.NoOfCOM = j;

                                    comPortInfoList.Add(comPortInfo);
                                }
                            }
                        }
                    }
                    // With no port found a message is shown and Application.Exit is called, but
                    // the method still returns the empty list to its caller.
                    if (j == 0)
                    {
                        MessageBox.Show("No COM Port found !\nPlease reconnect SmartFusion2 Evaluation kit Board", "COM Port Search", MessageBoxButtons.OK, MessageBoxIcon.Hand);                        
                        Application.Exit();  
                    }
                }

                return comPortInfoList;
            }
        }
        #endregion
    }
}
