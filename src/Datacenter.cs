/*
 * Wraps one vSphere datacenter reached through a VimService session and offers virtual machine
 * create, delete, reconfigure and rename operations on it. The constructor runs Initialize at
 * once. Initialize walks the datacenter, host folder, compute resource and host system through
 * Collector queries and caches names, hardware and usage figures, and the datastore and network
 * lists in fields. The properties only return these cached fields and start no new queries. The
 * management methods build specs from the cached references, start a task on the service, pass it
 * to Utility.WaitForTask and turn the returned string into a bool while writing to the system log.
 * Only one compute resource and one host system are held, so every VM this class creates goes to
 * that compute resource's resource pool.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Vim25Api;
using System.Diagnostics;

namespace vSphereNodeManager
{
    public class Datacenter
    {
        /// <summary>
        /// Session and root service content passed in by reference and handed on to every Collector
        /// and to the Utility this class creates.
        /// </summary>
        private VimService _service;
        private ServiceContent _sic;
        /// <summary>
        /// Collector bound to the datacenter object itself; set in Initialize and used there for
        /// the name and folder lookups.
        /// </summary>
        private Collector dcc;
        /// <summary>
        /// Reference to the datacenter, exposed both as this public field and through the Mor
        /// property.
        /// </summary>
        public ManagedObjectReference mor;
        /// <summary>
        /// Used on every task this class starts; the string its WaitForTask returns decides each
        /// management method's result.
        /// </summary>
        private Utility ut;

        // Members of the Datacenter
        private String name;

        /// <summary>
        /// Folder references taken from the datacenter in the order of the paths array in
        /// Initialize; vmFolderMor is the parent folder for every VM that createNewVM makes.
        /// </summary>
        private ManagedObjectReference hostFolderMor;
        private ManagedObjectReference networkFolderMor;
        private ManagedObjectReference vmFolderMor;
        /// <summary>
        /// createNewVM places new VMs in resourcePoolMor, and createVmConfigSpec passes
        /// computeResourceMor to both environment browser queries.
        /// </summary>
        private ManagedObjectReference computeResourceMor;
        private ManagedObjectReference resourcePoolMor;

        /// <summary>
        /// The single host system under the compute resource; it is the host argument to
        /// QueryConfigTarget and QueryConfigOption, so those answers describe this host only.
        /// </summary>
        private ManagedObjectReference hostSystemMor;
        private String hostName;
        private int cpuHost;
        private int cpuMHz;
        private int totalCpuMHz;
        private int coresHost;
        private long memoryHost;
        private String model;
        private String vendor;
        private String cpuModel;
        private int cpuUsage;
        private int memoryUsage;

        /// <summary>
        /// Parallel arrays: networksList[i] is the name of networksMor[i]; the datastore pair below
        /// follows the same rule.
        /// </summary>
        private ManagedObjectReference[] networksMor;
        private String[] networksList;

        private ManagedObjectReference[] datastoresMor;
        private string[] datastoresList;

        /// <summary>
        /// All remote lookups run here through Initialize, so a failing query or parse surfaces as
        /// an exception from the constructor.
        /// </summary>
        public Datacenter(ref VimService service, ref ServiceContent sic, ManagedObjectReference mor)
        {
            _service = service;
            _sic = sic;
            this.mor = mor;

            ut = new Utility(ref _service, ref _sic);

            Initialize();
        }

        private void Initialize()
        {
            dcc = new Collector(ref _service, ref _sic, mor);
            name = dcc.getProperty("name");

            // Retrieve from Datacenter the folders that organize vms, networks and hosts
            String[] paths = { "hostFolder", "networkFolder", "vmFolder" };
            // The returned array is read by position, so its order must match paths: index 0 host
            // folder, 1 network folder, 2 VM folder.
            ManagedObjectReference[] folders = dcc.getMORsfromProps(paths);

            hostFolderMor = folders[0];
            networkFolderMor = folders[1];
            vmFolderMor = folders[2];

            // Retrieve from Host Folder the Compute Resource that represents the Host System
            Collector collectorHostFolder = new Collector(ref _service, ref _sic, hostFolderMor);
            // getMOR_Prop is called with no property name, and the one reference it returns is
            // treated as the compute resource; no other compute resource in the folder is kept.
            this.computeResourceMor = collectorHostFolder.getMOR_Prop(null);

            // Retrieve the Resource Pool and the Host System from the Compute Resource
            Collector collectorComputeResource = new Collector(ref _service, ref _sic, computeResourceMor);
            this.resourcePoolMor = collectorComputeResource.getMOR_Prop("resourcePool");
            this.hostSystemMor = collectorComputeResource.getMOR_Prop("host");
            // hostName holds the compute resource's name, not a name read from the host system
            // object.
            hostName = collectorComputeResource.getProperty("name");

            // Retrieve the information of the Host System
            Collector collectorHostSystem = new Collector(ref _service, ref _sic, hostSystemMor);

            // numCpuPkgs counts physical CPU packages and becomes the Cpu property.
            cpuHost = int.Parse(collectorHostSystem.getProperty("summary.hardware.numCpuPkgs").ToString());
            coresHost = int.Parse(collectorHostSystem.getProperty("summary.hardware.numCpuCores").ToString());
            // Turns the total core count into cores per package with integer division; for example
            // 12 cores over 2 packages gives 6, and 10 over 4 gives 2.
            coresHost = coresHost / cpuHost;
            // Parsed as long because memorySize can exceed the int range.
            memoryHost = long.Parse(collectorHostSystem.getProperty("summary.hardware.memorySize").ToString());
            model = collectorHostSystem.getProperty("summary.hardware.model").ToString();
            vendor = collectorHostSystem.getProperty("summary.hardware.vendor").ToString();
            cpuModel = collectorHostSystem.getProperty("summary.hardware.cpuModel").ToString();
            cpuMHz = int.Parse(collectorHostSystem.getProperty("summary.hardware.cpuMhz"));
            // Per-package clock times package count, for example 2400 MHz on 2 packages gives
            // 4800; the core count is not part of this product.
            totalCpuMHz = cpuMHz * cpuHost;
            // Usage figures are a snapshot taken at construction; Initialize runs only from the
            // constructor, so they are not refreshed later.
            cpuUsage = int.Parse(collectorHostSystem.getProperty("summary.quickStats.overallCpuUsage").ToString());
            memoryUsage = int.Parse(collectorHostSystem.getProperty("summary.quickStats.overallMemoryUsage").ToString());

            //Retrieve the Datastores 
            datastoresMor = collectorHostSystem.getMORsfromProp("datastore");
            // One extra Collector per datastore reads its name, costing one query per datastore on
            // top of the reference read.
            datastoresList = new string[datastoresMor.Length];
            for (int i = 0; i < datastoresMor.Length; ++i)
            {
                Collector datastoreCollector = new Collector(ref _service, ref _sic, datastoresMor[i]);
                datastoresList[i] = datastoreCollector.getProperty("name");
            }

            // Retrieve the networks from the Network Folder and the list of names
            Collector networkCollector = new Collector(ref _service, ref _sic, networkFolderMor);
            // Every child entity of the network folder is treated as a network, and each one's
            // name is fetched with its own Collector below.
            networksMor = networkCollector.getMORsfromProp("childEntity");
            networksList = new String[networksMor.Length];

            for (int i = 0; i < networksList.Length; ++i)
            {
                Collector mycollector = new Collector(ref _service, ref _sic, networksMor[i]);
                networksList[i] = mycollector.getProperty("name");
            }

        }

        // Property definition
        public String Name { get { return name; } }
        /// <summary>
        /// The accessors return the cached fields; the array properties hand out the internal
        /// arrays themselves, so a caller writing into them changes this object's lists.
        /// </summary>
        public String HostName { get { return hostName; } }
        public int Cpu { get { return cpuHost; } }
        public String CpuModel { get { return cpuModel; } }
        public int CpuMHz { get { return cpuMHz; } }
        public int TotalCpuMHz { get { return totalCpuMHz; } }
        public int CpuUsage { get { return cpuUsage; } }
        public int MemoryUsage { get { return memoryUsage; } }
        public int Cores { get { return coresHost; } }
        public long Memory { get { return memoryHost; } }
        public String Model { get { return model; } }
        public String Vendor { get { return vendor; } }
        public String[] NetworksList { get { return networksList; } }
        public string[] DatastoresList { get { return datastoresList; } }
        public ManagedObjectReference HostFolderMor { get { return hostFolderMor; } }
        public ManagedObjectReference NetworkFolderMor { get { return networkFolderMor; } }
        public ManagedObjectReference VmFolderMor { get { return vmFolderMor; } }
        public ManagedObjectReference ComputeResourceMor { get { return computeResourceMor; } }
        public ManagedObjectReference[] Networks { get { return networksMor; } }
        public ManagedObjectReference[] Datastores { get { return datastoresMor; } }
        public ManagedObjectReference Mor { get { return mor; } }
        public ManagedObjectReference ResourcePoolMor { get { return resourcePoolMor; } }


        // Datacenter Management Methods

        /// <summary>
        /// Create a new vm defined creating a map with the parameters
        /// </summary>
        public bool createNewVM(Dictionary<string, string> config)
        {
            // Spec building and the required key lookups all run inside this try, so any failure
            // becomes a logged false rather than an exception.
            try
            {
                // Device, file and datastore settings come from createVmConfigSpec; name,
                // annotation, memory and cpus are required keys, and a missing one throws
                // KeyNotFoundException into the catch below.
                VirtualMachineConfigSpec vmSpec = createVmConfigSpec(config);
                vmSpec.name = config["name"];
                vmSpec.annotation = config["annotation"];
                vmSpec.memoryMB = long.Parse(config["memory"]);
                // Each Specified flag tells the SOAP serializer to send the matching value-type
                // field; without it the memory size or CPU count would be left out of the request.
                vmSpec.memoryMBSpecified = true;
                vmSpec.numCPUs = int.Parse(config["cpus"]);
                vmSpec.numCPUsSpecified = true;
                // The VM goes into the cached VM folder and resource pool, with no explicit host
                // argument.
                String result = ut.WaitForTask(this._service.CreateVM_Task(vmFolderMor, vmSpec, ResourcePoolMor, null));

                // Only the exact string "sucess" counts as success; any other result from
                // WaitForTask returns false.
                if (result.Equals("sucess"))
                {
                    Utility.SystemLog.printLog("Virtual machine : " + config["name"] + " GOOD : Virtual Machine  correct created ");
                    return true;
                }
                else
                {
                    Utility.SystemLog.printLog("SORRY : Can't create new Virtual Machine " + config["name"]);
                    return false;
                }
            }
            catch (Exception e)
            {
                // The name is looked up with ContainsKey because the exception being handled may
                // itself be the missing name key.
                Utility.SystemLog.printLog("SORRY : Can't create new Virtual Machine " + (config.ContainsKey("name") ? config["name"] : ""));
                Utility.SystemLog.printLog(e.Message);
                Utility.SystemLog.printLog(e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Reads optional keys from config and builds a spec holding the VM file location and up to
        /// three device changes. Defaults: no datastore name picks the first accessible datastore,
        /// diskSize -1 adds no disk, diskMode is persistent, and no virtualNetwork adds no NIC.
        /// </summary>
        private VirtualMachineConfigSpec createVmConfigSpec(Dictionary<string, string> config)
        {
            String datastoreName = null;
            int diskSize = -1;
            String diskMode = VirtualDiskMode.persistent.ToString();
            String virtualNetwork = null;
            bool virtualNetworkAuto = false;

            if (config.ContainsKey("datastore"))
                datastoreName = config["datastore"];
            if (config.ContainsKey("diskSize"))
                diskSize = int.Parse(config["diskSize"]);
            if (config.ContainsKey("diskMode"))
                diskMode = config["diskMode"];
            if (config.ContainsKey("virtualNetwork"))
                virtualNetwork = config["virtualNetwork"];
            // Only the presence of virtualNetworkAuto matters; any value, even "false", turns on
            // wake-on-LAN for the NIC.
            if (config.ContainsKey("virtualNetworkAuto"))
                virtualNetworkAuto = true;


            // The config target lists the datastores visible to the cached host; both selection
            // branches below search it.
            ConfigTarget configTarget = getConfigTargetForHost(this.ComputeResourceMor);

            // Throws when the host reports no config option or no default devices, which stops
            // creation before the spec is built.
            getDefaultDevices(this.ComputeResourceMor);

            VirtualMachineConfigSpec vmSpec = new VirtualMachineConfigSpec();
            ManagedObjectReference datastoreref = null;

            bool found = false;
            // A requested name must match exactly and case-sensitively; the first match decides,
            // giving its reference if accessible and throwing if not, without looking at later
            // entries.
            if (datastoreName != null)
            {
                // find datstoreRef and update
                found = false;
                for (int ds = 0; ds < configTarget.datastore.Length; ds++)
                {
                    VirtualMachineDatastoreInfo eachDs = configTarget.datastore[ds];
                    DatastoreSummary dsSummary = eachDs.datastore;

                    if (dsSummary.name.Equals(datastoreName))
                    {
                        found = true;
                        if (dsSummary.accessible)
                        {
                            datastoreName = dsSummary.name;
                            datastoreref = dsSummary.datastore;
                            Utility.SystemLog.printLog("Datastore found " + dsSummary.name);
                            break;
                        }
                        else
                        {
                            throw new Exception("Specified Datastore is not accessible");
                        }
                    }
                }
                if (!found)
                {
                    throw new Exception("Specified Datastore is not Found");
                }
            }
            else
            {
                found = false;
                // Without a name, the first accessible datastore in the config target's order is
                // chosen.
                for (int ds = 0; ds < configTarget.datastore.Length; ds++)
                {
                    VirtualMachineDatastoreInfo eachDs = configTarget.datastore[ds];
                    DatastoreSummary dsSummary = eachDs.datastore;

                    if (dsSummary.accessible)
                    {
                        datastoreName = dsSummary.name;
                        datastoreref = dsSummary.datastore;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    throw new Exception("No Datastore found on host");
                }
            }
            // The VM file path holds only the datastore name in brackets, for example "[ds1]".
            String volName = getVolumeName(datastoreName);
            VirtualMachineFileInfo vmfileInfo = new VirtualMachineFileInfo();
            vmfileInfo.vmPathName = volName;
            vmSpec.files = vmfileInfo;

            // ckey is the controller's device key; the disk uses the same value as its
            // controllerKey, which attaches it to this controller.
            int ckey = 1;
            VirtualDeviceConfigSpec scsiSpec = new VirtualDeviceConfigSpec();
            scsiSpec.operation = VirtualDeviceConfigSpecOperation.add;
            scsiSpec.operationSpecified = true;

            VirtualLsiLogicController scsiCtrl = new VirtualLsiLogicController();
            // LSI Logic SCSI controller on bus 0 with physical bus sharing.
            scsiCtrl.busNumber = 0;
            scsiSpec.device = scsiCtrl;
            scsiCtrl.key = ckey;
            scsiCtrl.sharedBus = VirtualSCSISharing.physicalSharing;

            VirtualDeviceConfigSpec diskSpec = null;
            // Only a positive diskSize adds a disk, so 0, negatives and the default -1 give a VM
            // with no disk; a non-numeric diskSize has already thrown in int.Parse.
            if (diskSize > 0)
                diskSpec = createVirtualDisk(datastoreName, ckey, datastoreref, diskSize, diskMode);

            VirtualDeviceConfigSpec nicSpec = null;
            if (virtualNetwork != null)
            {
                nicSpec = new VirtualDeviceConfigSpec();
                nicSpec.operation = VirtualDeviceConfigSpecOperation.add;
                nicSpec.operationSpecified = true;

                // find the PCNet32 AdapterType
                VirtualPCNet32 nicCard = new VirtualPCNet32();
                nicCard.addressType = "generated";
                VirtualEthernetCardNetworkBackingInfo nicBacking = new VirtualEthernetCardNetworkBackingInfo();

                // The network is identified only by the name string from config, such as an entry
                // of NetworksList.
                nicBacking.deviceName = virtualNetwork;
                nicCard.backing = nicBacking;
                // Fixed device key 4 keeps the NIC apart from the controller key 1 and the disk
                // key 0.
                nicCard.key = 4;
                nicCard.wakeOnLanEnabled = virtualNetworkAuto;
                nicSpec.device = nicCard;
            }
            // The array always has three slots, filled from index 0 in the order controller, disk,
            // NIC; with a NIC but no disk it is [controller, NIC, null], and with neither it is
            // [controller, null, null].
            int numDevs = 0;
            VirtualDeviceConfigSpec[] deviceArray = new VirtualDeviceConfigSpec[3];
            // create a Controller
            deviceArray[numDevs] = scsiSpec;
            if (diskSpec != null)
            {
                numDevs++;
                deviceArray[numDevs] = diskSpec;
            }
            if (nicSpec != null)
            {
                numDevs++;
                deviceArray[numDevs] = nicSpec;
            }

            vmSpec.deviceChange = deviceArray;

            return vmSpec;
        }

        /// <summary>
        /// Reads the compute resource's environment browser and asks it for the config target of
        /// the cached hostSystemMor, whichever compute resource is passed in; a null answer throws.
        /// </summary>
        public ConfigTarget getConfigTargetForHost(ManagedObjectReference computeResMor)
        {
            Collector mycollec = new Collector(ref this._service, ref _sic, computeResMor);
            ManagedObjectReference envBrowser = mycollec.getMOR_Prop("environmentBrowser");
            ConfigTarget configTarget = _service.QueryConfigTarget(envBrowser, this.hostSystemMor);

            if (configTarget == null)
            {
                throw new Exception("No Configuration Target found in ComputeResource");
            }
            return configTarget;
        }

        /// <summary>
        /// Same environment browser lookup as getConfigTargetForHost, but for the config option
        /// with no key; throws if the option or its default device list is null, otherwise returns
        /// that list.
        /// </summary>
        public VirtualDevice[] getDefaultDevices(ManagedObjectReference computeResMor)
        {
            Collector mycollec = new Collector(ref this._service, ref _sic, computeResMor);
            ManagedObjectReference envBrowser = mycollec.getMOR_Prop("environmentBrowser");
            VirtualMachineConfigOption cfgOpt = _service.QueryConfigOption(envBrowser, null, this.hostSystemMor);
            VirtualDevice[] defaultDevs = null;

            if (cfgOpt == null)
            {
                throw new Exception("No VirtualHardwareInfo found in ComputeResource");
            }

            defaultDevs = cfgOpt.defaultDevice;
            if (defaultDevs == null)
            {
                throw new Exception("No Datastore found in ComputeResource");
            }

            return defaultDevs;
        }

        /// <summary>
        /// Wraps a datastore name in brackets, for example "ds1" becomes "[ds1]"; a null or empty
        /// name yields "[Local]".
        /// </summary>
        private String getVolumeName(String volName)
        {
            String volume = null;

            if (volName != null && volName.Length > 0)
            {
                volume = "[" + volName + "]";
            }
            else
            {
                volume = "[Local]";
            }
            return volume;
        }

        /// <summary>
        /// Builds an add spec that also creates a new flat disk file, named only by the bracketed
        /// datastore, attached at unit 0 of the controller whose key is diskCtlrKey.
        /// </summary>
        public VirtualDeviceConfigSpec createVirtualDisk(String volName, int diskCtlrKey, ManagedObjectReference datastoreRef, int diskSizeMB, String diskMode)
        {
            String volume = getVolumeName(volName);

            VirtualDeviceConfigSpec diskSpec = new VirtualDeviceConfigSpec();
            diskSpec.fileOperation = VirtualDeviceConfigSpecFileOperation.create;
            diskSpec.fileOperationSpecified = true;
            diskSpec.operation = VirtualDeviceConfigSpecOperation.add;
            diskSpec.operationSpecified = true;

            VirtualDisk vd = new VirtualDisk();
            VirtualDiskFlatVer2BackingInfo diskfileBacking = new VirtualDiskFlatVer2BackingInfo();

            diskfileBacking.fileName = volume;
            // diskMode is passed on as given, with no check against the VirtualDiskMode values.
            diskfileBacking.diskMode = diskMode;

            vd.key = 0;
            vd.controllerKey = diskCtlrKey;
            vd.unitNumber = 0;
            vd.backing = diskfileBacking;
            // The cast to long comes before the multiply so large sizes do not overflow int; for
            // example 2048 MB gives 2097152 KB.
            vd.capacityInKB = (long)diskSizeMB * 1024;
            vd.controllerKeySpecified = true;
            vd.unitNumberSpecified = true;

            diskSpec.device = vd;
            return diskSpec;
        }

        /// <summary>
        /// Starts Destroy_Task on the VM and waits on it; the name is read first for the log lines,
        /// and any exception, including one from WaitForTask, is logged and becomes false.
        /// </summary>
        public bool deleteVm(VM vm)
        {
            String name = vm.Name;
            try
            {
                String result = ut.WaitForTask(this._service.Destroy_Task(vm.MOR));

                if (result.Equals("sucess"))
                {
                    Utility.SystemLog.printLog("Virtual machine : " + name + " Deleted  ");
                    return true;
                }
                Utility.SystemLog.printLog("Can't Delete : " + name);
                return false;
            }
            catch (Exception e)
            {
                Utility.SystemLog.printLog("Can't Delete  " + name + ": " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Changes one setting per call: deviceType picks which field of an otherwise empty spec is
        /// filled from deviceValue, and only that spec is sent to ReconfigVM_Task. A parse error
        /// logs and returns false before any task starts, and an unknown deviceType also returns
        /// false.
        /// </summary>
        public bool reconfigVM(VM vm, string deviceType, string deviceValue, string ops)
        {
            VirtualMachineConfigSpec vmSpec = null;
            try
            {
                vmSpec = new VirtualMachineConfigSpec();
            }
            catch (Exception ex)
            {
                Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                Utility.SystemLog.printLog(ex.Message);
                Utility.SystemLog.printLog(ex.StackTrace);
                return false;
            }

            if (deviceType.Equals("memorySize"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For Memory Size Update [" + vm.Name + "]");
                try
                {

                    vmSpec.memoryMB = long.Parse(deviceValue);
                    vmSpec.memoryMBSpecified = true;
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of Memory Size update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else if (deviceType.Equals("memoryAlloc"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For Memory Allocation Update [" + vm.Name + "]");
                try
                {
                    // getShares turns the value into a share level or a custom share count; see it
                    // for the accepted strings.
                    vmSpec.memoryAllocation = getShares(deviceValue);
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of Memory Allocation update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else if (deviceType.Equals("memoryLimit"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For Memory Limit Update [" + vm.Name + "]");
                try
                {
                    // The limit and reservation branches send a fresh ResourceAllocationInfo with
                    // only that one field specified.
                    vmSpec.memoryAllocation = new ResourceAllocationInfo();
                    vmSpec.memoryAllocation.limit = long.Parse(deviceValue);
                    vmSpec.memoryAllocation.limitSpecified = true;
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of Memory Limit update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else if (deviceType.Equals("memoryReservation"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For Memory Reservation Update [" + vm.Name + "]");
                try
                {
                    vmSpec.memoryAllocation = new ResourceAllocationInfo();
                    vmSpec.memoryAllocation.reservation = long.Parse(deviceValue);
                    vmSpec.memoryAllocation.reservationSpecified = true;
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of Memory Reservation update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else if (deviceType.Equals("cpuNum"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For CPU Number Update [" + vm.Name + "]");
                try
                {
                    vmSpec.numCPUs = int.Parse(deviceValue);
                    vmSpec.numCPUsSpecified = true;
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of CPU Number update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else if (deviceType.Equals("cpuAlloc"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For CPU Allocation Update [" + vm.Name + "]");
                try
                {
                    vmSpec.cpuAllocation = getShares(deviceValue);
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of CPU Allocation update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else if (deviceType.Equals("cpuLimit"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For CPU Limit Update [" + vm.Name + "]");
                try
                {
                    vmSpec.cpuAllocation = new ResourceAllocationInfo();
                    vmSpec.cpuAllocation.limit = long.Parse(deviceValue);
                    vmSpec.cpuAllocation.limitSpecified = true;
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of CPU Limit update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }

            else if (deviceType.Equals("cpuReservation"))
            {
                Utility.SystemLog.printLog("Reconfiguring The Virtual Machine For CPU Reservation Update [" + vm.Name + "]");
                try
                {
                    vmSpec.cpuAllocation = new ResourceAllocationInfo();
                    vmSpec.cpuAllocation.reservation = long.Parse(deviceValue);
                    vmSpec.cpuAllocation.reservationSpecified = true;
                }
                catch (Exception ex)
                {
                    Utility.SystemLog.printLog("Can't reconfig the Virtual Machine [" + vm.Name + "]");
                    Utility.SystemLog.printLog("Value of CPU Reservation update not valid");
                    Utility.SystemLog.printLog(ex.Message);
                    Utility.SystemLog.printLog(ex.StackTrace);
                    return false;
                }
            }
            else
            {
                Utility.SystemLog.printLog("Invalid device type [memorySize|memoryAlloc|memoryLimit|memoryReservation|cpuAlloc|cpuLimit|cpuReservation]");
                return false;
            }

            // Unlike the parse steps, this call sits outside any try, so exceptions from starting
            // or waiting on the task reach the caller.
            String result = ut.WaitForTask(this._service.ReconfigVM_Task(vm.mor, vmSpec));
            if (result.Equals("sucess"))
            {
                Utility.SystemLog.printLog("Virtual machine: [" + vm.Name + "] GOOD : Virtual Machine  correct reconfigured");
                return true;
            }
            else
            {
                Utility.SystemLog.printLog("SORRY: Can't reconfigure the Virtual Machine [" + vm.Name + "]");
                return false;
            }
        }

        /// <summary>
        /// Maps "low", "normal" and "high" by exact, case-sensitive comparison with the enum names.
        /// Any other string becomes a custom level with that integer share count, for example
        /// "2000" gives custom 2000, and a non-numeric string throws FormatException from
        /// int.Parse.
        /// </summary>
        private ResourceAllocationInfo getShares(string val)
        {
            ResourceAllocationInfo rai = new ResourceAllocationInfo();
            SharesInfo shares = new SharesInfo();
            if (val.Equals(SharesLevel.low.ToString()))
            {
                shares.level = SharesLevel.low;
            }
            else if (val.Equals(SharesLevel.normal.ToString()))
            {
                shares.level = SharesLevel.normal;
            }
            else if (val.Equals(SharesLevel.high.ToString()))
            {
                shares.level = SharesLevel.high;
            }
            else
            {
                shares.level = SharesLevel.custom;
                shares.shares = int.Parse(val);
            }

            rai.shares = shares;
            return rai;
        }

        /// <summary>
        /// Starts Rename_Task and waits on it; success is logged under the new name, failure under
        /// the old one, and any exception becomes false.
        /// </summary>
        public bool changeNameVM(VM vm, string newName)
        {
            try
            {
                String result = ut.WaitForTask(this._service.Rename_Task(vm.mor, newName));

                if (result.Equals("sucess"))
                {
                    Utility.SystemLog.printLog("Virtual machine : [" + newName + "] GOOD : Virtual Machine  correct renamed  ");
                    return true;
                }
                else
                {
                    Utility.SystemLog.printLog("SORRY : Can't rename the Virtual Machine [" + vm.Name + "] in ["+newName+"]");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Utility.SystemLog.printLog("SORRY : Can't rename the Virtual Machine [" + vm.Name + "] in [" + newName + "]");
                Utility.SystemLog.printLog(ex.Message);
                Utility.SystemLog.printLog(ex.ToString());
                Utility.SystemLog.printLog(ex.StackTrace);
                return false;
            }


        }
    }
}
