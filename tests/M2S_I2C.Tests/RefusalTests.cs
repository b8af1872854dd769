/*
 * Every test here shares one connected window, because xUnit builds the Connected fixture once for
 * the class. The class itself is built again for each test, so its constructor clears the kept
 * captions and refills the address, count and data boxes with values that pass. Each test then
 * spoils one input and checks through AssertRefused that the click only shows a box. For an
 * address that no slave answers, it checks that the board's refusal is reported.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace M2S_I2C.Tests
{
    public sealed class Connected : IDisposable
    {
        /// <summary>
        /// The session lives as long as the fixture, and Dispose closes its window once the class's
        /// tests are done.
        /// </summary>
        public readonly Session Session = new Session();

        public Connected()
        {
            Session.Connect();
        }

        public void Dispose()
        {
            Session.Dispose();
        }
    }

    // What the commands refuse before sending anything, and the board's refusals, on one
    // connected window.
    public class RefusalTests : IClassFixture<Connected>
    {
        readonly Session session;

        public RefusalTests(Connected connected)
        {
            session = connected.Session;
            // Boxes from earlier tests are forgotten, so each test sees only its own.
            session.Captions.Clear();
            // These values are accepted by the commands, so in each test only the one field it
            // changes can be refused.
            session.Find<TextBox>("Slave_Address").Text = "21";
            session.Find<TextBox>("NByteRead").Text = "4";
            session.Find<RichTextBox>("Write_Data").Text = "data";
        }

        void AssertRefused(string button, string caption)
        {
            // This is the status before the click, which a refusal must leave unchanged.
            string status = session.Status;
            session.Click(button);
            // Exactly one box must appear, with the caption that names the refused input.
            Assert.Equal(new[] { caption }, session.Captions);
            // This leaves time for a reply to arrive had anything been sent, and none may be
            // waiting on the port afterwards.
            Thread.Sleep(400);
            Assert.Equal(0, session.Port.BytesToRead);
            Assert.Equal(status, session.Status);
        }

        [Theory]
        [InlineData("Slave_Address", "", "Write_b", "Slave Address")]
        [InlineData("Slave_Address", "g1", "Read_b", "Slave Address")]
        [InlineData("Slave_Address", "20", "Write_Read_b", "Slave Address")]
        [InlineData("MSS_S_Address", "", "Set_MSS_S_A", "MSS I2C Slave Address")]
        [InlineData("MSS_S_Address", "x", "Set_MSS_S_A", "MSS I2C Slave Address")]
        [InlineData("MSS_S_Address", "30", "Set_MSS_S_A", "MSS I2C Slave Address")]
        [InlineData("Core_Slave_Address", "", "Set_C_S_A", "CoreI2C Slave Address")]
        [InlineData("Core_Slave_Address", "zz", "Set_C_S_A", "CoreI2C Slave Address")]
        [InlineData("Core_Slave_Address", "20", "Set_C_S_A", "CoreI2C Slave Address")]
        public void RefusesAnAddress(string box, string text, string button, string caption)
        {
            // Empty text, text that is not hex, and some hex values are each refused by the button
            // that uses that box.
            session.Find<TextBox>(box).Text = text;
            AssertRefused(button, caption);
        }

        [Theory]
        [InlineData("0")]
        [InlineData("1025")]
        [InlineData("4x")]
        public void RefusesAByteCount(string count)
        {
            // Counts of 0 and 1025 are refused, while 3, 4 and 7 are accepted in other tests, and
            // 4x is not a number.
            session.Find<TextBox>("NByteRead").Text = count;
            AssertRefused("Read_b", "Number of Bytes to be Read");
        }

        [Fact]
        public void RefusesAnEmptyDataBox()
        {
            session.Find<RichTextBox>("Write_Data").Text = "";
            AssertRefused("Write_b", "Write Data");
        }

        [Fact]
        public void ReportsAWriteThatNoSlaveAcknowledges()
        {
            session.Find<TextBox>("Slave_Address").Text = "50";
            session.Click("Write_b");
            Assert.True(session.Wait(() => session.Status == "Data Write Failed!"));
            // The failure is shown in one box captioned Warning.
            Assert.Equal(new[] { "Warning" }, session.Captions);
        }
    }
}
