// Stand-in for Windows' WMI (System.Management), which Mono leaves unimplemented. It holds only
// the members Form1 calls and answers the Win32_PnPEntity query with this machine's serial
// ports, captioned as Windows captions a serial device: "<description> (COM<n>)".
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public enum ImpersonationLevel
    {
        Impersonate = 3
    }

    public enum AuthenticationLevel
    {
        Default = 0
    }

    public class ConnectionOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath(string path)
        {
            Path = path;
        }

        public string Path { get; set; }
    }

    public class ManagementScope
    {
        public ManagementPath Path { get; set; }
        public ConnectionOptions Options { get; set; }

        //*********************** Connect ***********************
        public void Connect()
        {
            // Only this machine's devices are listed, so there is nothing to reach.
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                object value;
                // A property that was never set gives null in this stub, unlike WMI, whose
                // ManagementObject throws a ManagementException for a name it does not have.
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
            set
            {
                properties[propertyName] = value;
            }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        //*********************** Plug and Play devices ***********************
        public IEnumerable<ManagementObject> Get()
        {
            List<ManagementObject> devices = new List<ManagementObject>();
            // Any query naming Win32_PnPEntity lists every serial port, whatever its other clauses
            // ask for, unlike WMI, which applies the whole query.
            if (query.QueryString.IndexOf("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return devices;
            }
            string[] ports = SerialPort.GetPortNames();
            for (int i = 0; i < ports.Length; i++)
            {
                string description = ports[i].Contains("USB") || ports[i].Contains("ACM") ? "USB Serial Port" : "Communications Port";
                ManagementObject device = new ManagementObject();
                // The COM number is the port's position in the name list, not the number Windows
                // assigned to the device.
                device["Caption"] = description + " (COM" + (i + 1) + ")";
                devices.Add(device);
            }
            return devices;
        }

        public void Dispose()
        {
        }
    }
}
