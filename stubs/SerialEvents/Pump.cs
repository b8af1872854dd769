// Stand-in for Windows' serial event thread: Mono never raises SerialPort.DataReceived on Linux.
// Main takes the program's path, starts the pump and calls the program's entry point. The pump,
// a background thread, looks every 10 ms at each open form's SerialPort and, as Windows raises
// it only when bytes arrive, raises DataReceived through Mono's internal SerialPort.OnDataReceived
// when more bytes wait than after its last look.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SerialEvents
{
    public static class Pump
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The program's own assemblies, whatever version its resources name, come from its folder.
            string folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            MethodInfo entry = Assembly.LoadFrom(args[0]).EntryPoint;
            Start();
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            entry.Invoke(null, entry.GetParameters().Length == 0 ? null : new object[] { rest });
        }

        public static void Start()
        {
            Thread pump = new Thread(Run);
            pump.IsBackground = true;
            pump.Start();
        }

        static void Run()
        {
            const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", Hidden, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object[] chars = { typeof(SerialDataReceivedEventArgs).GetConstructor(Hidden, null, new[] { typeof(SerialData) }, null).Invoke(new object[] { SerialData.Chars }) };
            Dictionary<SerialPort, int> seen = new Dictionary<SerialPort, int>();
            while (true)
            {
                Thread.Sleep(10);
                // A port that was closed since is forgotten, and counts from none when reopened.
                Dictionary<SerialPort, int> last = seen;
                seen = new Dictionary<SerialPort, int>();
                foreach (SerialPort port in OpenPorts())
                {
                    try
                    {
                        int before;
                        last.TryGetValue(port, out before);
                        if (port.IsOpen && port.BytesToRead > before)
                        {
                            raise.Invoke(port, chars);
                        }
                        seen[port] = port.BytesToRead;
                    }
                    catch (Exception e)
                    {
                        // The program may close the port between the test and the read.
                        if (port.IsOpen)
                        {
                            Console.Error.WriteLine(e.InnerException ?? e);
                        }
                    }
                }
            }
        }

        //*********************** The forms' serial ports ***********************
        static List<SerialPort> OpenPorts()
        {
            List<SerialPort> ports = new List<SerialPort>();
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        SerialPort port = field.GetValue(form) as SerialPort;
                        if (port != null && port.IsOpen)
                        {
                            ports.Add(port);
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // A form opened or closed while the list was read: the next round reads it again.
            }
            return ports;
        }
    }
}
