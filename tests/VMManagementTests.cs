/*
 * Drives VM management through Datacenter and VM against the local host: power changes, rename,
 * reconfiguration, delete and create. Most tests first create a VM under a name no other test
 * uses. They then locate it by that name with HostTests.Find, whose null result proves that a VM
 * is gone. The power test works on the existing ha-host_VM0 instead.
 */
using System.Collections.Generic;
using Xunit;
using static vSphereNodeManager.Tests.HostTests;

namespace vSphereNodeManager.Tests
{
    public class VMManagementTests
    {
        /// <summary>
        /// Builds the minimal create spec: 128 for memory, one CPU, an empty annotation, and no
        /// disk, network or datastore key. Tests add keys to it or remove them.
        /// </summary>
        private static Dictionary<string, string> Spec(string name)
        {
            return new Dictionary<string, string> { { "name", name }, { "annotation", "" }, { "memory", "128" }, { "cpus", "1" } };
        }

        [Fact]
        public void PowerOnOffAndSuspend()
        {
            VM vm = Find(Connect(), "ha-host_VM0");
            // The first power-on is expected to fail, so ha-host_VM0 must start in a state where
            // the host refuses it. The suspend, power-on and power-off steps then each check the
            // Status they leave behind.
            Assert.False(vm.powerOnVM());
            Assert.True(vm.suspendVM());
            Assert.Equal("suspended", vm.Status);
            Assert.True(vm.powerOnVM());
            Assert.Equal("poweredOn", vm.Status);
            Assert.True(vm.powerOffVM());
            Assert.Equal("poweredOff", vm.Status);
        }

        [Fact]
        public void RenameShowsTheNewName()
        {
            Datacenter dc = Connect();
            Assert.True(dc.createNewVM(Spec("rename-me")));
            Assert.True(dc.changeNameVM(Find(dc, "rename-me"), "renamed"));
            Assert.Null(Find(dc, "rename-me"));
            Assert.NotNull(Find(dc, "renamed"));
        }

        [Fact]
        public void ReconfigureSetsTheValueAndRefusesBadInput()
        {
            Datacenter dc = Connect();
            Assert.True(dc.createNewVM(Spec("reconfig-me")));
            VM vm = Find(dc, "reconfig-me");
            // Values go in as strings, 256 for memorySize and 2 for cpuNum, and the fourth
            // argument is left null.
            Assert.True(dc.reconfigVM(vm, "memorySize", "256", null));
            Assert.True(dc.reconfigVM(vm, "cpuNum", "2", null));
            // The VM is fetched again by name before Memory and Processors are read back.
            vm = Find(dc, "reconfig-me");
            Assert.Equal("256", vm.Memory);
            Assert.Equal("2", vm.Processors);
            // diskSize is refused as a reconfiguration key, and a non-numeric cpuLimit is refused
            // too; both give false rather than throwing.
            Assert.False(dc.reconfigVM(vm, "diskSize", "10", null));
            Assert.False(dc.reconfigVM(vm, "cpuLimit", "many", null));
        }

        [Fact]
        public void DeleteRemovesTheVM()
        {
            Datacenter dc = Connect();
            Assert.True(dc.createNewVM(Spec("delete-me")));
            Assert.True(dc.deleteVm(Find(dc, "delete-me")));
            Assert.Null(Find(dc, "delete-me"));
        }

        [Fact]
        public void CreateWithDiskAndNetworkCard()
        {
            Datacenter dc = Connect();
            Dictionary<string, string> spec = Spec("created");
            spec.Add("diskSize", "1024");
            spec.Add("virtualNetwork", "VM Network");
            Assert.True(dc.createNewVM(spec));
            VM vm = Find(dc, "created");
            // A diskSize of 1024 comes back as 1,048,576 KB, which is 1024 × 1024, so the create
            // spec reads the disk size in MB.
            Assert.Equal("1,048,576 KB", ((string[])Assert.Single(vm.HD))[1]);
            Assert.Equal("VM Network", ((string[])Assert.Single(vm.VirtualNetwork))[1]);
        }

        [Fact]
        public void CreateOnAMissingDatastoreCreatesNothing()
        {
            Datacenter dc = Connect();
            Dictionary<string, string> spec = Spec("nowhere");
            spec.Add("datastore", "NoSuchDS");
            // A datastore name that the host lacks makes creation fail without leaving a VM
            // behind. A spec with no name key fails as well.
            Assert.False(dc.createNewVM(spec));
            Assert.Null(Find(dc, "nowhere"));
            Dictionary<string, string> noName = Spec("unnamed");
            noName.Remove("name");
            Assert.False(dc.createNewVM(noName));
        }
    }
}
