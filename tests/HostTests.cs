// Tests against the ESX host stand-in (stubs/esxsim) on 127.0.0.1:8989, which the test
// command starts fresh for each run.
using System;
using System.Linq;
using System.Web.Services.Protocols;
using Vim25Api;
using vSphereNodeManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vSphereNodeManager.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Logs in as root on the local host and resolves the datacenter. It then passes the
        /// connection's service and content by ref, as the Datacenter constructor requires, to
        /// build the Datacenter that every other test starts from.
        /// </summary>
        internal static Datacenter Connect()
        {
            ESX_Connection connection = new ESX_Connection();
            connection.openConnection("127.0.0.1:8989", "root", "password");
            connection.initDatacenterMOR();
            VimService service = connection.Service;
            ServiceContent sic = connection.ServiceContent;
            return new Datacenter(ref service, ref sic, connection.DatacenterMor);
        }

        internal static VM[] VMs(Datacenter dc)
        {
            // No login happens here: service and content come from a new ESX_Connection that is
            // never opened. Every caller in these tests reaches this only after Connect has run.
            ESX_Connection connection = new ESX_Connection();
            VimService service = connection.Service;
            ServiceContent sic = connection.ServiceContent;
            Collector folder = new Collector(ref service, ref sic, dc.VmFolderMor);
            // Each childEntity reference in the datacenter's VM folder becomes a VM tied to dc.
            return folder.getMORsfromProp("childEntity").Select(mor => new VM(ref service, ref sic, mor, dc)).ToArray();
        }

        internal static VM Find(Datacenter dc, string name)
        {
            // Gives null when no VM has that name; the management tests rely on this to prove that
            // a delete or rename took effect.
            return VMs(dc).FirstOrDefault(v => v.Name == name);
        }

        [Fact]
        public void LoginReachesTheDatacenter()
        {
            ESX_Connection connection = new ESX_Connection();
            connection.openConnection("127.0.0.1:8989", "root", "password");
            connection.initDatacenterMOR();
            Assert.True(connection.isConnected());
            Assert.Equal("Datacenter", connection.DatacenterMor.type);
        }

        [Fact]
        public void WrongPasswordThrowsSoapException()
        {
            // A failed login is expected to surface as the SoapException that the SOAP proxy
            // raises for the host's fault, not as a false return.
            Assert.Throws<SoapException>(() => new ESX_Connection().openConnection("127.0.0.1:8989", "root", "wrong"));
        }

        [Fact]
        public void DatacenterReadsTheHost()
        {
            Datacenter dc = Connect();
            Assert.Equal("localhost.localdomain", dc.HostName);
            Assert.Equal(2, dc.Cpu);
            Assert.Equal(1, dc.Cores);
            Assert.Equal(2294, dc.CpuMHz);
            // The total equals the CPU count times the per-CPU speed: 2 × 2294 = 4588.
            Assert.Equal(4588, dc.TotalCpuMHz);
            Assert.Equal(4294430720, dc.Memory);
            Assert.Equal(new[] { "LocalDS_0" }, dc.DatastoresList);
            Assert.Equal(new[] { "VM Network" }, dc.NetworksList);
        }

        [Fact]
        public void VMReadsPropertiesAndDevices()
        {
            VM vm = Find(Connect(), "ha-host_VM1");
            Assert.Equal("poweredOn", vm.Status);
            Assert.Equal("1", vm.Processors);
            Assert.Equal("[LocalDS_0] ha-host_VM1/ha-host_VM1.vmx", vm.Location);
            Assert.NotEmpty(vm.Id);
            // The single HD entry is a string array whose second element is the capacity text;
            // VirtualNetwork entries carry the network name in the same place.
            Assert.Equal("1,024 KB", ((string[])Assert.Single(vm.HD))[1]);
            Assert.Equal("VM Network", ((string[])Assert.Single(vm.VirtualNetwork))[1]);
        }

        [Fact]
        public void VMGoneFromTheHostListsNoDevices()
        {
            Datacenter dc = Connect();
            ESX_Connection connection = new ESX_Connection();
            VimService service = connection.Service;
            ServiceContent sic = connection.ServiceContent;
            // The host knows no VM by this reference, and the test expects empty device lists for
            // it rather than an exception.
            ManagedObjectReference gone = new ManagedObjectReference { type = "VirtualMachine", Value = "vm-gone" };
            VM vm = new VM(ref service, ref sic, gone, dc);
            Assert.Empty(vm.HD);
            Assert.Empty(vm.VirtualNetwork);
        }
    }
}
