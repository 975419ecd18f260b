/*
 * Reads and changes the IPv4 settings of network adapters through the WMI class
 * Win32_NetworkAdapterConfiguration. Each method enumerates every instance, skips those whose
 * IPEnabled is false, and picks the one whose Caption equals nicName exactly; the comparison is
 * case-sensitive. GetNICNames supplies the trimmed captions used as those names. The other methods
 * either push settings by filling WMI method parameter objects and invoking EnableDHCP,
 * EnableStatic, SetGateways and SetDNSServerSearchOrder, or read the current arrays back.
 */
using System;
using System.Collections;
using System.Management;

namespace IPqucikswitcher.Classes
{
    public class WMIHelper
    {
        public static void SetDHCP(string nicName)
        {
            // There is no break in this loop, so every enabled adapter with a matching caption is
            // switched.
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"])
                    if (objMO["Caption"].Equals(nicName))
                    {
                        ManagementBaseObject setDNS = objMO.GetMethodParameters("SetDNSServerSearchOrder");
                        // A null search order removes the static DNS server list, so DNS follows
                        // DHCP along with the address.
                        setDNS["DNSServerSearchOrder"] = null;
                        objMO.InvokeMethod("EnableDHCP", null, null);
                        objMO.InvokeMethod("SetDNSServerSearchOrder", setDNS, null);
                    }
            }
        }

        public static void SetIP(string nicName, string IpAddresses, string SubnetMask, string Gateway, string DnsSearchOrder)
        {
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"])
                    if (objMO["Caption"].Equals(nicName))
                    {
                        // All three parameter objects are prepared first, then applied in a fixed
                        // order: static address, then gateway, then DNS.
                        ManagementBaseObject setIP = objMO.GetMethodParameters("EnableStatic");
                        ManagementBaseObject setGateway = objMO.GetMethodParameters("SetGateways");
                        ManagementBaseObject setDNS = objMO.GetMethodParameters("SetDNSServerSearchOrder");

                        setGateway["DefaultIPGateway"] = new string[] { Gateway };
                        // A single gateway is set with cost metric 1.
                        setGateway["GatewayCostMetric"] = new int[] { 1 };
                        setIP["IPAddress"] = IpAddresses.Split(',');
                        setIP["SubnetMask"] = new string[] { SubnetMask };
                        setDNS["DNSServerSearchOrder"] = DnsSearchOrder.Split(',');

                        objMO.InvokeMethod("EnableStatic", setIP, null);
                        objMO.InvokeMethod("SetGateways", setGateway, null);
                        objMO.InvokeMethod("SetDNSServerSearchOrder", setDNS, null);

                        break;
                    }
            }
        }

        public static void GetIP(string nicName, out string[] ipAdresses, out string[] subnets, out string[] gateways, out string[] dnses)
        {
            // The out arrays stay null when no enabled adapter matches. Matched arrays can also be
            // null when WMI has no value, such as an adapter with no gateway.
            ipAdresses = null;
            subnets = null;
            gateways = null;
            dnses = null;

            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["ipEnabled"])
                    if (objMO["Caption"].Equals(nicName))
                    
                    {
                        ipAdresses = (string[])objMO["IPAddress"];
                        subnets = (string[])objMO["IPSubnet"];
                        gateways = (string[])objMO["DefaultIPGateway"];
                        dnses = (string[])objMO["DNSServerSearchOrder"];
                        break;
                    }
            }
        }

        public static void SetDNS(string nicName, string DnsSearchOrder)
        {
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["IPEnabled"])
                    if (objMO["Caption"].Equals(nicName))
                    {
                        ManagementBaseObject objNewDNS = objMO.GetMethodParameters("SetDNSServerSearchOrder");
                        objNewDNS["DNSServerSearchOrder"] = DnsSearchOrder.Split(',');
                        objMO.InvokeMethod("SetDNSServerSearchOrder", objNewDNS, null);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the trimmed captions of all IP-enabled adapters as strings, in WMI enumeration
        /// order.
        /// </summary>
        public static System.Collections.ArrayList GetNICNames()
        {
            System.Collections.ArrayList nicList = new System.Collections.ArrayList();
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objMOC = objMC.GetInstances();

            foreach (ManagementObject objMO in objMOC)
            {
                if ((bool)objMO["ipEnabled"])
                    nicList.Add(objMO["Caption"].ToString().Trim());
            }
            return nicList;
        }
    }
}
