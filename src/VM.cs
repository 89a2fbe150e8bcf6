/*
 * Wraps one vSphere virtual machine, identified by its managed object reference, for a Windows
 * Forms node manager. The constructor builds a table from short local keys to vSphere property
 * paths and loads the VM's hardware device list once. Most string properties read a Hashtable
 * cache and fetch through a Collector only on a miss. The reservation, limit and usage properties
 * instead refetch on every read and turn a missing or empty value into "0". The power methods
 * start a vSphere task, wait on it through Utility, and refresh the cached status on success, with
 * most failures logged through Utility.SystemLog and not rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Vim25Api;


namespace vSphereNodeManager
{
    /// <summary>
    /// Each instance holds the service and service content it was built with and answers for the
    /// single VM in mor.
    /// </summary>
    public class VM
    {
        private VimService _service;
        private ServiceContent _sic;
        /// <summary>
        /// Bound to this VM's reference and used by updateProperty for single-property reads;
        /// getVirtualDevices makes its own Collector.
        /// </summary>
        private Collector _propCol;

        public ManagedObjectReference mor;

        /// <summary>
        /// Cache from local key to fetched value; a key is present only when its last fetch
        /// returned without throwing.
        /// </summary>
        private Hashtable properties;
        /// <summary>
        /// Local key to vSphere property path, filled once in the constructor and only read
        /// afterwards.
        /// </summary>
        private Dictionary<string, string> propmap;

        private ManagedObjectReference datacenterMor;
        private string datacenter;
        private Datacenter parentDatacenter;

        private Utility ut;

        /// <summary>
        /// Starts as an empty array, so getDevices returns an empty result when the device query
        /// finds nothing or throws.
        /// </summary>
        private VirtualDevice[] devs = new VirtualDevice[0];

        public VM(ref VimService service, ref ServiceContent sic, ManagedObjectReference vmMor, Datacenter dc)
        {
            _service = service;
            _sic = sic;
            mor = vmMor;

            _propCol = new Collector(ref _service, ref _sic, mor);

            //set datacenter info
            parentDatacenter = dc;
            // dc is dereferenced outside the try, so a null datacenter throws out of the
            // constructor instead of being logged.
            datacenterMor = dc.mor;
            datacenter = dc.Name;

            // properties we'll populate with
            // name updateName
            // id
            // guestos
            // memory
            // mem allocation
            // processors
            // status (on, off, suspended) updateStatus

            try
            {
                // Created first inside the try so the property getters have a cache even if a
                // later setup step throws.
                properties = new Hashtable();

                // mapping from our purty local property names to ugly vSphere names
                propmap = new Dictionary<string, string>();
                // Keys must be unique: Dictionary.Add throws on a duplicate, which the catch below
                // would log, leaving every later mapping out.
                propmap.Add("name", "name");
                propmap.Add("status", "runtime.powerState");
                propmap.Add("id", "config.uuid");
                propmap.Add("guestos", "config.alternateGuestName");
                propmap.Add("location", "summary.config.vmPathName");
                propmap.Add("version", "config.version");
                propmap.Add("memory", "summary.config.memorySizeMB");
                propmap.Add("memory_allocation", "config.memoryAllocation.shares.shares");
                propmap.Add("memory_reservation", "config.memoryAllocation.reservation");
                propmap.Add("memory_limit", "config.memoryAllocation.limit");
                propmap.Add("cpu_shares", "config.cpuAllocation.shares.shares");
                propmap.Add("cpu_reservation", "config.cpuAllocation.reservation");
                propmap.Add("cpu_limit", "config.cpuAllocation.limit");
                propmap.Add("processors", "summary.config.numCpu");
                propmap.Add("processors_usage", "summary.quickStats.overallCpuUsage");
                propmap.Add("maxcpu_usage", "summary.runtime.maxCpuUsage");
                propmap.Add("memoryguest_usage", "summary.quickStats.guestMemoryUsage"); 
                propmap.Add("memoryhost_usage", "summary.quickStats.hostMemoryUsage"); 
                propmap.Add("annotation", "summary.config.annotation"); 
                propmap.Add("modified", "config.modified");

                // get all the virtual devices
                getVirtualDevices();
                
            }
            catch (Exception e)
            {
                // Setup exceptions are logged and swallowed, so the object is still constructed,
                // possibly with no devices loaded.
                Utility.SystemLog.printLog(e.Message);
                Utility.SystemLog.printLog(e.StackTrace);
            }

            // Created after the try so the power methods have a Utility even when setup failed.
            ut = new Utility(ref service, ref sic);
        }

        /// <summary>
        /// Refetches every key already in the cache; it iterates a copy because removing from a
        /// Hashtable while enumerating it throws InvalidOperationException.
        /// </summary>
        private void updateAllProperties()
        {
            foreach (DictionaryEntry e in new Hashtable(properties))
            {
                // Checking propmap first means updateProperty is only called with a mapped key.
                if (propmap.ContainsKey((string)e.Key))
                {
                    properties.Remove((string)e.Key);
                    updateProperty((string)e.Key);
                } 
                else
                {
                    Utility.SystemLog.printLog(("Can't update " + (string)e.Key + " because I don't know it"));
                }

            }
            
        }

        /// <summary>
        /// Fetches one property by local key and replaces its cache entry. The propmap lookup sits
        /// outside the try and throws KeyNotFoundException for an unmapped key, so callers must
        /// pass a key from the constructor's table.
        /// </summary>
        private void updateProperty(string key)
        {
            string val = propmap[key];
            if (val != null)
            {
                try
                {
                    if (properties.ContainsKey(key))
                    {
                        // Removing before the fetch means a throwing getProperty leaves the key
                        // absent, so later reads see null rather than the old value.
                        properties.Remove(key);
                    }
                    properties.Add(key, _propCol.getProperty(val));                
                }
                catch (Exception e)
                {
                    Utility.SystemLog.printLog("updateProperty key: [" + key + "] error: " + e.Message);
                }
            } else
            {
                Utility.SystemLog.printLog("updateProperty key: [" + key + "] error: unknown property");
            }
        }

        private void updateStatus()
        {
            updateProperty("status");
        }

        private void updateName()
        {
            updateProperty("name");
        }

      
        public Datacenter Datacenter
        {
            get
            {
                return parentDatacenter;                
            }
        }

        /// <summary>
        /// Cached read: the first access fetches "name" and later accesses reuse it until something
        /// refetches. If the fetch fails, the key stays absent and the Hashtable indexer returns
        /// null.
        /// </summary>
        public string Name
        {
            get
            {
                if (properties.ContainsKey("name"))
                {
                    return (string)properties["name"];
                } 
                else
                {
                    updateProperty("name");
                    return (string)properties["name"];
                }               
            }
        }

        /// <summary>
        /// Same cached pattern; the power methods refresh this entry through updateStatus after a
        /// successful task.
        /// </summary>
        public string Status
        {
            get
            {
                if (properties.ContainsKey("status"))
                {
                    return (string)properties["status"];
                }
                else
                {
                    updateProperty("status");
                    return (string)properties["status"];
                }
            }
        }

        public string Id
        {
            get
            {
                if (properties.ContainsKey("id"))
                {
                    return (string)properties["id"];
                }
                else
                {
                    updateProperty("id");
                    return (string)properties["id"];
                }
            }
        }

        public string GuestOs
        {
            get
            {
                if (properties.ContainsKey("guestos"))
                {
                    return (string)properties["guestos"];
                }
                else
                {
                    updateProperty("guestos");
                    return (string)properties["guestos"];
                }
            }
        }

        public string Annotation
        {
            get
            {
                if (properties.ContainsKey("annotation"))
                {
                    return (string)properties["annotation"];
                }
                else
                {
                    updateProperty("annotation");
                    return (string)properties["annotation"];
                }
            }
        }

        public string Location
        {
            get
            {
                if (properties.ContainsKey("location"))
                {
                    return (string)properties["location"];
                }
                else
                {
                    updateProperty("location");
                    return (string)properties["location"];
                }
            }
        }
        public string Version
        {
            get
            {
                if (properties.ContainsKey("version"))
                {
                    return (string)properties["version"];
                }
                else
                {
                    updateProperty("version");
                    return (string)properties["version"];
                }
            }
        }

        public string Memory
        {
            get
            {
                if (properties.ContainsKey("memory"))
                {
                    return (string)properties["memory"];
                }
                else
                {
                    updateProperty("memory");
                    return (string)properties["memory"];
                }
            }
        }

        
        public string MemoryAllocation
        {
            get
            {
                if (properties.ContainsKey("memory_allocation"))
                {
                    return (string)properties["memory_allocation"];
                }
                else
                {
                    updateProperty("memory_allocation");
                    return (string)properties["memory_allocation"];
                }
            }
        }

        /// <summary>
        /// Unlike the cached getters, this refetches on every read and maps a null or empty result
        /// to "0". Example: getProperty throws, updateProperty has already removed the key, the
        /// indexer gives null, and the getter returns "0".
        /// </summary>
        public string Memory_Reservation
        {
            get
            {
                updateProperty("memory_reservation");
                if (((string)properties["memory_reservation"]) == null || (string)properties["memory_reservation"]=="")
                    return ("0");
                else
                    return ((string)properties["memory_reservation"]);
            }
        }

        public string Memory_Limit
        {
            get
            {
                updateProperty("memory_limit");
                if (((string)properties["memory_limit"]) == null || (string)properties["memory_limit"]=="")
                    return ("0");
                else
                    return ((string)properties["memory_limit"]);
            }
        }

        /// <summary>
        /// Same refetch-and-default rule as Memory_Reservation, so a failed usage read reports "0"
        /// rather than null.
        /// </summary>
        public string MaxProcessors_usage
        {
            get
            {
                updateProperty("maxcpu_usage");
                if (((string)properties["maxcpu_usage"]) == null || (string)properties["maxcpu_usage"]=="")
                    return ("0");
                else
                    return ((string)properties["maxcpu_usage"]);
            }
        }

        public string MemoryGuest_usage
        {
            get
            {
                updateProperty("memoryguest_usage");
                if (((string)properties["memoryguest_usage"]) == null || (String)properties["memoryguest_usage"]=="")
                    return ("0");
                else
                    return ((string)properties["memoryguest_usage"]);
            }
        }

        public string MemoryHost_usage
        {
            get
            {
                updateProperty("memoryhost_usage");
                if (((string)properties["memoryhost_usage"]) == null || (String)properties["memoryhost_usage"]=="")
                    return ("0");
                else
                    return ((string)properties["memoryhost_usage"]);
            }
        }

        /// <summary>
        /// Cached like Name, so the CPU count is fetched once and not refreshed by the usage
        /// getters.
        /// </summary>
        public string Processors
        {
            get
            {
                if (properties.ContainsKey("processors"))
                {
                    return (string)properties["processors"];
                }
                else
                {
                    updateProperty("processors");
                    return (string)properties["processors"];
                }
            }
        }

        public string Cpu_Shares
        {
            get
            {
                if (properties.ContainsKey("cpu_shares"))
                {
                    return (string)properties["cpu_shares"];
                }
                else
                {
                    updateProperty("cpu_shares");
                    return (string)properties["cpu_shares"];
                }
            }
        }

        /// <summary>
        /// Refetches each time, as the other reservation and limit getters do, with "0" for a null
        /// or empty value.
        /// </summary>
        public string Cpu_Reservation
        {
            get
            {
                updateProperty("cpu_reservation");
                if (((string)properties["cpu_reservation"]) == null || (string)properties["cpu_reservation"]=="")
                    return ("0");
                else
                    return ((string)properties["cpu_reservation"]);
            }
        }

        public string Cpu_Limit
        {
            get
            {
                updateProperty("cpu_limit");
                if (((string)properties["cpu_limit"]) == null || (string)properties["cpu_limit"]=="")
                    return ("0");
                else
                    return ((string)properties["cpu_limit"]);
            }
        }


        /// <summary>
        /// Live usage figure: fetched on every read, never served from the cache.
        /// </summary>
        public string Processors_usage
        {
            get
            {
                updateProperty("processors_usage");
                if (((string)properties["processors_usage"]) == null || (string)properties["processors_usage"]=="")
                    return ("0");
                else
                    return ((string)properties["processors_usage"]);
            }
        }

        /// <summary>
        /// Filters the device list loaded once in the constructor, so disks added afterwards do not
        /// appear until a new VM object is built.
        /// </summary>
        public object[] HD
        {
            get
            {
                return (getDevices("VirtualDisk"));
            }
        }

        /// <summary>
        /// Lists both E1000 and PCNet32 adapters; other adapter types are not matched by
        /// getDevices.
        /// </summary>
        public object[] VirtualNetwork
        {
            get
            {
                return (getDevices("VirtualNetwork"));
            }
        }        

        public ManagedObjectReference MOR
        {
            get
            {
                return mor;
            }
        }

        /// <summary>
        /// Starts a power-on task, passing null for the optional host argument, and waits through
        /// ut.WaitForTask. Returns true only when the result equals the exact string compared
        /// below; any other result, or an exception, is logged and gives false.
        /// </summary>
        public bool powerOnVM()
        {
            try
            {
                String result = ut.WaitForTask(_service.PowerOnVM_Task(mor, null));

                if (result.Equals("sucess"))
                {
                    // Refreshes the cached status before logging, so Status reflects the new power
                    // state; reading Name here may itself trigger a fetch.
                    updateStatus();
                    Utility.SystemLog.printLog("Success! " + Name + " powered on.");
                    return true;
                }
                else
                {
                    Utility.SystemLog.printLog("Can't power on " + Name);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Name is evaluated in the catch too; if its fetch fails, updateProperty logs that
                // and the concatenation treats the null name as empty.
                Utility.SystemLog.printLog("Can't power on " + Name + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same flow as powerOnVM, using the power-off task and refreshing status on success.
        /// </summary>
        public bool powerOffVM()
        {
            try
            {
                String result = ut.WaitForTask(_service.PowerOffVM_Task(mor));

                if (result.Equals("sucess"))
                {
                    updateStatus();
                    Utility.SystemLog.printLog("Success! " + Name + " powered off.");
                    return true;
                }
                else
                {
                    Utility.SystemLog.printLog("Can't power off " + Name);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Utility.SystemLog.printLog("Can't power off " + Name + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same flow as powerOnVM with the suspend task; the status cache is refreshed only when
        /// the result matches.
        /// </summary>
        public bool suspendVM()
        {
            try
            {
                String result = ut.WaitForTask(_service.SuspendVM_Task(mor));

                if (result.Equals("sucess"))
                {
                    updateStatus();
                    Utility.SystemLog.printLog("Success! " + Name + " suspended.");
                    return true;
                }
                else
                {
                    Utility.SystemLog.printLog("Can't suspend " + Name);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Utility.SystemLog.printLog("Can't suspend " + Name + ": " + ex.Message);
                return false;
            }
        }

        //create list with devices.
        private void getVirtualDevices()
        {
            // A separate Collector serves this one-off hardware query.
            Collector propColHW = new Collector(ref _service, ref _sic, mor);
            ObjectContent[] ocs = propColHW.getObjectContent(new string[] { "config.hardware.device" });
            if (ocs != null && ocs.Length > 0)
            {
                // Only the first returned object and its first property are read, which carry the
                // single requested path config.hardware.device; a value that is not a
                // VirtualDevice[] makes the cast throw, which the constructor logs.
                ObjectContent oc = ocs[0];
                DynamicProperty[] dps = oc.propSet;
                if (dps != null && dps.Length > 0)
                {
                    // devs keeps its earlier value, an empty list on first use, when the query
                    // returns no object or no property.
                    devs = (VirtualDevice[])dps[0].val;

                }
            }
        }

        //return list object devices
        private Object[] getDevices(String device)
        {
            // Type names to match; both start as "#" and val2 is set only for network adapters, so
            // disks match on val alone.
            string val = "#";
            string val2 = "#";
            switch (device)
            {
                case "VirtualDisk":
                    val = "Vim25Api.VirtualDisk";
                    break;
                case "VirtualNetwork":
                    val = "Vim25Api.VirtualE1000";
                    val2 = "Vim25Api.VirtualPCNet32";
                    break;
            }
            List<Object> lsd = new List<Object>();
            // Each match becomes a two-string array of the device's label and summary. Example:
            // with devs holding one VirtualDisk and one VirtualE1000, getDevices("VirtualNetwork")
            // returns one entry for the adapter and getDevices("VirtualDisk") one for the disk.
            for (int i = 0; i < devs.Length; i++)
            {
                // Matching is by exact equality of each device's ToString() with the names set
                // above, not by a type test.
                if (devs[i].ToString() == val || devs[i].ToString() == val2)
                {
                    String[] lbl = { devs[i].deviceInfo.label, devs[i].deviceInfo.summary };
                    lsd.Add(lbl);
                }
            }
            return lsd.ToArray();
        }
    }
}
