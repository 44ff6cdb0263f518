// Stand-in for System.Management (WMI), which Mono does not implement: only the class
// Win32_NetworkAdapterConfiguration with the properties IPEnabled and MacAddress, read from
// System.Net.NetworkInformation.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Any class name other than Win32_NetworkAdapterConfiguration throws
            // NotSupportedException in this stub, whereas System.Management queries WMI for any
            // class.
            if (className != "Win32_NetworkAdapterConfiguration")
                throw new NotSupportedException(className);
            var adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n =>
                {
                    var ip = n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().UnicastAddresses.Count > 0;
                    var bytes = n.GetPhysicalAddress().GetAddressBytes();
                    var values = new Dictionary<string, object>
                    {
                        { "IPEnabled", ip },
                        { "MacAddress", bytes.Length == 0 ? null : string.Join(":", bytes.Select(b => b.ToString("X2"))) },
                    };
                    return new ManagementObject(values);
                });
            return new ManagementObjectCollection(adapters.ToList());
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> values;

        internal ManagementObject(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException from the dictionary here, where
            // System.Management throws ManagementException.
            get { return values[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
