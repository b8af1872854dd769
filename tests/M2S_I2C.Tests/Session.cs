using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

// One serial port and one screen: the tests run one at a time, Exit's last, since
// Application.Exit leaves the thread's message loop ending at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("M2S_I2C.Tests.ExitLast", "M2S_I2C.Tests")]

namespace M2S_I2C.Tests
{
    // Opens Form1 as Program does and stands in for the person at the screen: a timer on the
    // test's thread closes each modal box and keeps its caption.
    public sealed class Session : IDisposable
    {
        public readonly Form1 Form;
        public readonly List<string> Captions = new List<string>();
        public Action<Form> Dialog;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        static Session()
        {
            SerialEvents.Pump.Start();
        }

        public Session()
        {
            // As Application.Run does, so that the port search's worker reports on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new Form1();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (open.Modal && !(open is Form3))
                    {
                        Captions.Add(open.Text);
                        if (Dialog != null)
                        {
                            Dialog(open);
                        }
                        else
                        {
                            open.Close();
                        }
                    }
                }
            };
            timer.Start();
            Form.Show();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        public string Status
        {
            get { return Find<StatusStrip>("statusStrip1").Items[0].Text; }
        }

        public SerialPort Port
        {
            get { return (SerialPort)typeof(Form1).GetField("serialPort1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form); }
        }

        // Runs the message loop until the condition holds, or for the whole time when it never does.
        public bool Wait(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public void Connect()
        {
            Click("Disconnect");
            Assert.StartsWith("Connected : ", Status);
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Close();
            Form.Dispose();
        }
    }

    public class ExitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(collection => collection.DisplayName == "Exit");
        }
    }

    [Collection("Exit")]
    public class ExitTests
    {
        [Fact]
        public void ExitClosesThePortAndTheWindow()
        {
            using (Session session = new Session())
            {
                session.Connect();
                session.Click("Exit");
                Assert.False(session.Port.IsOpen);
                Assert.True(session.Wait(() => !session.Form.Visible));
            }
        }
    }
}
