/*
 * Shows one ESX host and its virtual machines and runs jobs on them, keeping every server call off
 * the UI thread. Initialize takes the session and datacenter reference stored in ESX_Connection's
 * static fields, builds the Datacenter, loads the VMs, then marshals showHost and redrawVMs onto
 * the UI thread. Choosing a list row queues showDetails, which reads the VM and then fills textVM
 * through Invoke. The buttons start jobs through asynchronous delegate calls. jobDone ends each
 * job, rereads or reuses the VM array depending on its reload flag, and redraws. Only redrawVMs,
 * on the UI thread, replaces vms.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Vim25Api;

namespace vSphereNodeManager
{
    /// <summary>
    /// The main window: the host of the datacenter, its virtual machines and what can be done
    /// with them. Server calls run on pool threads; the controls are reached through the
    /// delegates of FormDelegates.cs.
    /// </summary>
    public partial class Form_Main : Form
    {
        private VimService service;
        private ServiceContent sic;
        private Datacenter datacenter;
        /// <summary>
        /// Starts empty, so on the first redraw no VM counts as newly created and nothing is
        /// selected.
        /// </summary>
        private VM[] vms = new VM[0];

        public Form_Main()
        {
            InitializeComponent();
            // Each entry is passed unchanged as the kind argument of datacenter.reconfigVM.
            comboReconfig.Items.AddRange(new string[] { "memorySize", "memoryAlloc", "memoryLimit", "memoryReservation", "cpuNum", "cpuAlloc", "cpuLimit", "cpuReservation" });
            comboReconfig.SelectedIndex = 0;
            // Selecting index 0 makes comboDiskMode.Text a VirtualDiskMode name rather than empty
            // when Create is pressed.
            comboDiskMode.Items.AddRange(Enum.GetNames(typeof(VirtualDiskMode)));
            comboDiskMode.SelectedIndex = 0;
            // The handle is made here, on the UI thread, so that Initialize can call Invoke from
            // a pool thread before the window is shown.
            CreateHandle();
        }

        /// <summary>
        /// Runs on a pool thread: builds the Datacenter from the open connection and one VM per
        /// child of its VM folder.
        /// </summary>
        public void Initialize()
        {
            // The fields behind these properties are static, so this instance sees whatever
            // openConnection and initDatacenterMOR stored earlier.
            ESX_Connection connection = new ESX_Connection();
            service = connection.Service;
            sic = connection.ServiceContent;
            datacenter = new Datacenter(ref service, ref sic, connection.DatacenterMor);
            // Loaded before either Invoke so the UI thread is not blocked while the VMs are
            // fetched.
            VM[] list = loadVMs();
            Invoke(new generalFormDel(showHost));
            Invoke(new RedrawDel(redrawVMs), new object[] { list });
        }

        private void showHost()
        {
            Text = "vSphere Node Manager - " + datacenter.HostName;
            // Memory is divided by 1048576 to give MB, e.g. 8589934592 shows as 8192.
            textHost.Text = "Datacenter: " + datacenter.Name + "\r\nHost: " + datacenter.HostName
                + "\r\nVendor: " + datacenter.Vendor + "\r\nModel: " + datacenter.Model
                + "\r\nCPU: " + datacenter.Cpu + " x " + datacenter.Cores + " cores, " + datacenter.CpuModel
                + "\r\nCPU MHz: " + datacenter.CpuMHz + " (total " + datacenter.TotalCpuMHz + ")"
                + "\r\nCPU usage: " + datacenter.CpuUsage + " MHz"
                + "\r\nMemory: " + datacenter.Memory / (1024 * 1024) + " MB, usage " + datacenter.MemoryUsage + " MB"
                + "\r\nDatastores: " + string.Join(", ", datacenter.DatastoresList)
                + "\r\nNetworks: " + string.Join(", ", datacenter.NetworksList);
            // The empty first item lets the user leave the choice unset; buttonCreate_Click then
            // adds no "datastore" or "virtualNetwork" key.
            comboDatastore.Items.Add("");
            comboDatastore.Items.AddRange(datacenter.DatastoresList);
            comboNetwork.Items.Add("");
            comboNetwork.Items.AddRange(datacenter.NetworksList);
        }

        /// <summary>
        /// Reads the VM folder anew; the names and states are fetched here, off the UI thread.
        /// </summary>
        private VM[] loadVMs()
        {
            Collector folder = new Collector(ref service, ref sic, datacenter.VmFolderMor);
            ManagedObjectReference[] mors = folder.getMORsfromProp("childEntity");
            VM[] list = new VM[mors.Length];
            for (int i = 0; i < mors.Length; i++)
            {
                list[i] = new VM(ref service, ref sic, mors[i], datacenter);
                // VM caches what it reads, so redrawVMs makes no server call.
                string cached = list[i].Name + list[i].Status;
            }
            return list;
        }

        private void redrawVMs(ref VM[] list)
        {
            // The selection is remembered by MOR.Value because the list items are rebuilt and
            // their indexes can shift.
            string selected = selectedVM() == null ? null : selectedVM().MOR.Value;
            // A VM that was just created is chosen, so its details show.
            foreach (VM vm in list)
                if (vms.Length > 0 && !Array.Exists(vms, old => old.MOR.Value == vm.MOR.Value))
                    selected = vm.MOR.Value;
            // vms must be replaced before the items are added, because selectedVM maps item i to
            // vms[i].
            vms = list;
            textVM.Text = "";
            listVMs.BeginUpdate();
            listVMs.Items.Clear();
            foreach (VM vm in vms)
                listVMs.Items.Add(new ListViewItem(new string[] { vm.Name, vm.Status }));
            listVMs.EndUpdate();
            // If no VM matches, for example after a delete, nothing is selected and textVM stays
            // empty.
            for (int i = 0; i < vms.Length; i++)
                if (vms[i].MOR.Value == selected)
                    listVMs.Items[i].Selected = true;
        }

        private VM selectedVM()
        {
            if (listVMs.SelectedIndices.Count == 0)
                return null;
            // Only the first index is read. MultiSelect is off, so there is at most one.
            return vms[listVMs.SelectedIndices[0]];
        }

        private void listVMs_SelectedIndexChanged(object sender, EventArgs e)
        {
            VM vm = selectedVM();
            // The VM is taken here on the UI thread so that the pool thread never reads the
            // ListView.
            if (vm != null)
                ThreadPool.QueueUserWorkItem(delegate { showDetails(vm); });
        }

        private void showDetails(VM vm)
        {
            // The VM's properties are read here on the pool thread; only the finished text crosses
            // to the UI thread.
            StringBuilder text = new StringBuilder();
            text.AppendLine("Name: " + vm.Name + "    Status: " + vm.Status);
            text.AppendLine("Id: " + vm.Id + "    Guest OS: " + vm.GuestOs + "    Version: " + vm.Version);
            text.AppendLine("Annotation: " + vm.Annotation);
            text.AppendLine("Location: " + vm.Location);
            text.AppendLine("Memory: " + vm.Memory + " MB    Shares: " + vm.MemoryAllocation + "    Reservation: " + vm.Memory_Reservation + "    Limit: " + vm.Memory_Limit);
            text.AppendLine("Processors: " + vm.Processors + "    Shares: " + vm.Cpu_Shares + "    Reservation: " + vm.Cpu_Reservation + "    Limit: " + vm.Cpu_Limit);
            text.AppendLine("CPU usage: " + vm.Processors_usage + " / " + vm.MaxProcessors_usage + " MHz    Guest memory usage: " + vm.MemoryGuest_usage + " MB    Host memory usage: " + vm.MemoryHost_usage + " MB");
            foreach (string[] disk in vm.HD)
                text.AppendLine("HD: " + disk[0] + " - " + disk[1]);
            foreach (string[] card in vm.VirtualNetwork)
                text.AppendLine("Network: " + card[0] + " - " + card[1]);
            Invoke(new generalFormDel(delegate { textVM.Text = text.ToString(); }));
            // tabVM is not in tabMain at design time, so showTab adds it the first time a VM is
            // shown.
            Invoke(new tabDel(showTab), tabVM);
        }

        private void showTab(TabPage tp)
        {
            if (!tabMain.TabPages.Contains(tp))
                tabMain.TabPages.Add(tp);
            tabMain.SelectedTab = tp;
        }

        /// <summary>
        /// Runs a job in the background; jobDone follows it.
        /// </summary>
        private void runJob(powerFunctionsDelegate job, bool reload)
        {
            // The reload flag travels as the async state and comes back in jobDone as
            // ar.AsyncState. The callback runs on a pool thread.
            job.BeginInvoke(new AsyncCallback(jobDone), reload);
        }

        /// <summary>
        /// Runs on a pool thread when a job ends: its exception is logged, and the list is
        /// redrawn, read anew from the host where the job's state says so.
        /// </summary>
        private void jobDone(IAsyncResult ar)
        {
            // The delegate is recovered so that its own EndInvoke can be called. EndInvoke
            // rethrows any exception the job raised, which the catch below logs.
            Delegate job = (Delegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            try
            {
                // Delete is started with vmManagementDel; every other job here is a
                // powerFunctionsDelegate.
                if (job is vmManagementDel)
                    ((vmManagementDel)job).EndInvoke(ar);
                else
                    ((powerFunctionsDelegate)job).EndInvoke(ar);
                // Power jobs pass false and redraw the current array. Rename, reconfigure, delete
                // and create pass true and reread the VM folder.
                VM[] list = (bool)ar.AsyncState ? loadVMs() : vms;
                // Choosing the VM again in the redrawn list shows its details anew.
                Invoke(new RedrawDel(redrawVMs), new object[] { list });
            }
            catch (Exception ex)
            {
                // Goes to outputMain once Form_Main_Load has set the target. After a failure the
                // list is not redrawn.
                Utility.SystemLog.printLog(ex.Message);
            }
        }

        private void buttonPowerOn_Click(object sender, EventArgs e)
        {
            if (selectedVM() != null)
                runJob(new powerFunctionsDelegate(selectedVM().powerOnVM), false);
        }

        private void buttonPowerOff_Click(object sender, EventArgs e)
        {
            if (selectedVM() != null)
                runJob(new powerFunctionsDelegate(selectedVM().powerOffVM), false);
        }

        private void buttonSuspend_Click(object sender, EventArgs e)
        {
            if (selectedVM() != null)
                runJob(new powerFunctionsDelegate(selectedVM().suspendVM), false);
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            VM vm = selectedVM();
            // Control values are read on the UI thread before the job is queued, because the job
            // runs on another thread.
            string newName = textName.Text;
            if (vm != null)
                runJob(delegate { return datacenter.changeNameVM(vm, newName); }, true);
        }

        private void buttonReconfig_Click(object sender, EventArgs e)
        {
            VM vm = selectedVM();
            string kind = comboReconfig.Text;
            string value = textReconfig.Text;
            // The last argument is passed as null.
            if (vm != null)
                runJob(delegate { return datacenter.reconfigVM(vm, kind, value, null); }, true);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            VM vm = selectedVM();
            if (vm == null)
                return;
            // Deletion takes the VM as an argument, so it uses vmManagementDel directly instead of
            // runJob. It still ends in jobDone with reload true.
            vmManagementDel delete = new vmManagementDel(datacenter.deleteVm);
            delete.BeginInvoke(vm, new AsyncCallback(jobDone), true);
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // Values are passed as raw text with no parsing here. Name, annotation, memory, cpus
            // and diskMode are always present, even when empty.
            Dictionary<string, string> config = new Dictionary<string, string>();
            config.Add("name", textNewName.Text);
            config.Add("annotation", textAnnotation.Text);
            config.Add("memory", textMemory.Text);
            config.Add("cpus", textCpus.Text);
            if (comboDatastore.Text != "")
                config.Add("datastore", comboDatastore.Text);
            if (textDiskSize.Text != "")
                config.Add("diskSize", textDiskSize.Text);
            config.Add("diskMode", comboDiskMode.Text);
            if (comboNetwork.Text != "")
                config.Add("virtualNetwork", comboNetwork.Text);
            // The key is present only when the box is checked and is otherwise absent.
            if (checkWakeOnLan.Checked)
                config.Add("virtualNetworkAuto", "true");
            runJob(delegate { return datacenter.createNewVM(config); }, true);
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Log output is directed to outputMain from Load onward.
            Utility.SystemLog.setTarget(ref outputMain);
        }

        private void Form_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application.
            Application.Exit();
        }
    }
}
