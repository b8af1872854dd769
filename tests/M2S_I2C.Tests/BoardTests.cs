using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace M2S_I2C.Tests
{
    // One test a serial job, through Form1 connected to the board stand-in that stubs/run starts.
    public class BoardTests
    {
        [Fact]
        public void ConnectsAndDisconnects()
        {
            using (Session session = new Session())
            {
                // The port search runs on a worker, but controls are changed on the window's thread.
                List<int> threads = new List<int>();
                // Each change of the status text records the id of the thread that made it.
                session.Find<StatusStrip>("statusStrip1").Items[0].TextChanged += delegate
                {
                    threads.Add(Thread.CurrentThread.ManagedThreadId);
                };
                session.Connect();
                // Connecting must change the status text exactly once, and on the test's own
                // thread, where the window lives.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
                // Once connected, the same button offers to disconnect, and its text switches
                // between Connect and Disconnect.
                Assert.Equal("Disconnect", session.Find<Button>("Disconnect").Text);
                session.Click("Disconnect");
                Assert.Equal("COM Port Disconnected", session.Status);
                Assert.Equal("Connect", session.Find<Button>("Disconnect").Text);
                // Disconnecting closes the form's serial port itself, not only its labels.
                Assert.False(session.Port.IsOpen);
            }
        }

        [Fact]
        public void SetsTheSerialClock()
        {
            using (Session session = new Session())
            {
                session.Connect();
                session.Find<ComboBox>("comboBox3").SelectedIndex = 6;
                session.Click("button1");
                // Setting the clock is confirmed by a single box with this caption, and no other
                // box may appear.
                Assert.Equal(new[] { "I2C Serial Clock Configuration" }, session.Captions);
            }
        }

        [Theory]
        [InlineData("MSS_S_Address", "Set_MSS_S_A", "Get_MSS_S_A", "MSS I2C Slave Address", "21")]
        [InlineData("Core_Slave_Address", "Set_C_S_A", "Get_C_S_A", "CoreI2C Slave Address", "31")]
        public void SetsAndGetsASlaveAddress(string box, string set, string get, string caption, string first)
        {
            using (Session session = new Session())
            {
                session.Connect();
                TextBox address = session.Find<TextBox>(box);
                // Lower-case hex is typed here, and the get below must show the board's stored
                // value in upper case.
                address.Text = "4a";
                session.Click(set);
                // The box is emptied, so the value that shows up afterwards can only come from the
                // board.
                address.Text = "";
                session.Click(get);
                Assert.Equal("4A", address.Text);
                address.Text = first;
                session.Click(set);
                // Each set shows a box with this caption, and the get in between shows none.
                Assert.Equal(new[] { caption, caption }, session.Captions);
            }
        }

        [Fact]
        public void Writes()
        {
            using (Session session = new Session())
            {
                session.Connect();
                session.Find<RichTextBox>("Write_Data").Text = "Hello";
                session.Click("Write_b");
                // The reply is handled after the click returns, so the message loop is pumped
                // until the status reports success.
                Assert.True(session.Wait(() => session.Status == "Data Write Successful"));
                // A successful write shows no box.
                Assert.Empty(session.Captions);
            }
        }

        [Fact]
        public void ReadsWhatWasWritten()
        {
            using (Session session = new Session())
            {
                session.Connect();
                session.Find<RadioButton>("CoreI2C").Checked = true;
                session.Find<TextBox>("Slave_Address").Text = "31";
                RichTextBox data = session.Find<RichTextBox>("Write_Data");
                data.Text = "Hello";
                session.Click("Write_b");
                Assert.True(session.Wait(() => session.Status == "Data Write Successful"));
                data.Text = "";
                session.Find<TextBox>("NByteRead").Text = "7";
                session.Click("Read_b");
                // The box's text is the message shown if the wait times out.
                Assert.True(session.Wait(() => data.Text == "HelloHe"), data.Text);
                Assert.Equal("Data Read Successful", session.Status);
            }
        }

        [Fact]
        public void WritesThenReads()
        {
            using (Session session = new Session())
            {
                session.Connect();
                RichTextBox data = session.Find<RichTextBox>("Write_Data");
                data.Text = "Hi";
                // Three bytes read from a slave that was just given Hi repeat it as HiH.
                session.Find<TextBox>("NByteRead").Text = "3";
                session.Click("Write_Read_b");
                // The box keeps what was typed, then shows the bytes written and those read.
                Assert.True(session.Wait(() => data.Text == "Hi" + "Hi" + "HiH"), data.Text);
                Assert.Equal("Data Write-Read Successful", session.Status);
            }
        }
    }
}
