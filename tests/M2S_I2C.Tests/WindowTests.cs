/*
 * Each test opens a fresh Session without connecting and checks one job of the window. The jobs
 * are its opening defaults, that every command button only asks for a connection while the port
 * stays shut, the character count with Clear, and Save. For Save, the Session hands the dialog to
 * a delegate instead of closing it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace M2S_I2C.Tests
{
    // The jobs of the window itself, before any board is connected.
    public class WindowTests
    {
        [Fact]
        public void OpensWithTheDefaults()
        {
            using (Session session = new Session())
            {
                Assert.Equal("400 kHz", session.Find<ComboBox>("comboBox3").Text);
                Assert.Equal("Connect", session.Find<Button>("Disconnect").Text);
                Assert.Equal("Write/Read Data (ASCII)", session.Find<GroupBox>("groupBox5").Text);
            }
        }

        [Theory]
        [InlineData("button1", "I2C Serial Clock")]
        [InlineData("Set_MSS_S_A", "MSS I2C Slave Address")]
        [InlineData("Get_MSS_S_A", "MSS I2C Slave Address")]
        [InlineData("Set_C_S_A", "CoreI2C Slave Address")]
        [InlineData("Get_C_S_A", "CoreI2C Slave Address")]
        [InlineData("Write_b", "I2C Write Transaction")]
        [InlineData("Read_b", "I2C Read Transaction")]
        [InlineData("Write_Read_b", "I2C Write-read Transaction")]
        public void CommandBeforeConnectingAsksToConnect(string button, string caption)
        {
            using (Session session = new Session())
            {
                session.Click(button);
                // Each command shows a single box captioned for that command instead of talking to
                // a board.
                Assert.Equal(new[] { caption }, session.Captions);
                Assert.False(session.Port.IsOpen);
            }
        }

        [Fact]
        public void TypingCountsAndClearEmpties()
        {
            using (Session session = new Session())
            {
                RichTextBox data = session.Find<RichTextBox>("Write_Data");
                data.Text = "Hello";
                // The count follows the text as it changes, without any button being pressed.
                Assert.Equal("5", session.Find<TextBox>("Character_Count").Text);
                session.Click("button2");
                Assert.Equal("", data.Text);
                // Clearing also resets the count to 0.
                Assert.Equal("0", session.Find<TextBox>("Character_Count").Text);
            }
        }

        [Fact]
        public void SaveWritesTheBoxAsPlainText()
        {
            // A new name in the temp folder means no earlier file can be read back.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using (Session session = new Session())
            {
                session.Find<RichTextBox>("Write_Data").Text = "line one\nline two";
                // Mono's save dialog: type the name into its file name box and press Save.
                session.Dialog = dialog =>
                {
                    // The file name box is the plain ComboBox, matched by its exact type, that is
                    // still empty.
                    dialog.Controls.OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.Text == "").Text = file;
                    dialog.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();
                };
                // The Session's timer passes the modal save dialog to the delegate above instead
                // of closing it.
                session.Click("button3");
            }
            // The file is read after the window has closed, and trailing newlines are dropped
            // before comparing.
            Assert.Equal("line one\nline two", File.ReadAllText(file).TrimEnd('\n'));
            File.Delete(file);
        }
    }
}
