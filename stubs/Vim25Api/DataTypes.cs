// Stand-in for the vSphere data types of the generated web-service client (Vim25Api):
// only the types and members that the program reads or sets, serialized in urn:vim25.
// Unlisted elements of the host's answers are skipped by the XML serializer.
using System.Xml.Serialization;

namespace Vim25Api
{
    public class ManagedObjectReference
    {
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }

    public class ServiceContent
    {
        public ManagedObjectReference rootFolder;
        public ManagedObjectReference propertyCollector;
        public ManagedObjectReference sessionManager;
    }

    public class UserSession
    {
        public string userName;
    }

    public class PropertySpec
    {
        public string type;
        [XmlElement("pathSet")] public string[] pathSet;
    }

    public class ObjectSpec
    {
        public ManagedObjectReference obj;
    }

    public class PropertyFilterSpec
    {
        [XmlElement("propSet")] public PropertySpec[] propSet;
        [XmlElement("objectSet")] public ObjectSpec[] objectSet;
    }

    public class ObjectContent
    {
        public ManagedObjectReference obj;
        [XmlElement("propSet")] public DynamicProperty[] propSet;
    }

    public class DynamicProperty
    {
        public string name;
        public object val;
    }

    public enum VirtualMachinePowerState { poweredOff, poweredOn, suspended }

    public enum TaskInfoState { queued, running, success, error }

    public class ConfigTarget
    {
        [XmlElement("datastore")] public VirtualMachineDatastoreInfo[] datastore;
    }

    public class VirtualMachineDatastoreInfo
    {
        public DatastoreSummary datastore;
    }

    public class DatastoreSummary
    {
        public ManagedObjectReference datastore;
        public string name;
        public bool accessible;
    }

    public class VirtualMachineConfigOption
    {
        [XmlElement("defaultDevice")] public VirtualDevice[] defaultDevice;
    }

    public class VirtualMachineConfigSpec
    {
        public string name;
        public long memoryMB;
        [XmlIgnore] public bool memoryMBSpecified;
        public int numCPUs;
        [XmlIgnore] public bool numCPUsSpecified;
        public string annotation;
        public VirtualMachineFileInfo files;
        public ResourceAllocationInfo cpuAllocation;
        public ResourceAllocationInfo memoryAllocation;
        [XmlElement("deviceChange")] public VirtualDeviceConfigSpec[] deviceChange;
    }

    public class VirtualMachineFileInfo
    {
        public string vmPathName;
    }

    public class ResourceAllocationInfo
    {
        public long reservation;
        [XmlIgnore] public bool reservationSpecified;
        public long limit;
        [XmlIgnore] public bool limitSpecified;
        public SharesInfo shares;
    }

    public class SharesInfo
    {
        public int shares;
        public SharesLevel level;
    }

    public enum SharesLevel { low, normal, high, custom }

    /// <summary>
    /// Lacks the undoable and append modes that the vSphere API's VirtualDiskMode also has.
    /// </summary>
    public enum VirtualDiskMode { persistent, nonpersistent, independent_persistent, independent_nonpersistent }

    public enum VirtualSCSISharing { noSharing, physicalSharing, virtualSharing }

    /// <summary>
    /// Holds only add, unlike the vSphere API, whose device operation enum also has remove and
    /// edit, so no device can be removed or edited through this type.
    /// </summary>
    public enum VirtualDeviceConfigSpecOperation { add }

    /// <summary>
    /// Holds only create, unlike the vSphere API, whose file operation enum also has destroy and
    /// replace.
    /// </summary>
    public enum VirtualDeviceConfigSpecFileOperation { create }

    public class VirtualDeviceConfigSpec
    {
        public VirtualDeviceConfigSpecOperation operation;
        [XmlIgnore] public bool operationSpecified;
        public VirtualDeviceConfigSpecFileOperation fileOperation;
        [XmlIgnore] public bool fileOperationSpecified;
        public VirtualDevice device;
    }

    public class Description
    {
        public string label;
        public string summary;
    }

    public class VirtualDevice
    {
        public int key;
        public Description deviceInfo;
        public VirtualDeviceBackingInfo backing;
        public int controllerKey;
        [XmlIgnore] public bool controllerKeySpecified;
        public int unitNumber;
        [XmlIgnore] public bool unitNumberSpecified;
    }

    public class VirtualController : VirtualDevice
    {
        public int busNumber;
    }

    public class VirtualIDEController : VirtualController { }
    public class VirtualPS2Controller : VirtualController { }
    public class VirtualPCIController : VirtualController { }
    public class VirtualSIOController : VirtualController { }

    public class VirtualSCSIController : VirtualController
    {
        public VirtualSCSISharing sharedBus;
    }

    public class ParaVirtualSCSIController : VirtualSCSIController { }
    public class VirtualLsiLogicController : VirtualSCSIController { }
    public class VirtualKeyboard : VirtualDevice { }
    public class VirtualPointingDevice : VirtualDevice { }
    public class VirtualMachineVideoCard : VirtualDevice { }
    public class VirtualMachineVMCIDevice : VirtualDevice { }
    public class VirtualCdrom : VirtualDevice { }

    public class VirtualDisk : VirtualDevice
    {
        public long capacityInKB;
    }

    public class VirtualEthernetCard : VirtualDevice
    {
        public string addressType;
        public bool wakeOnLanEnabled;
    }

    public class VirtualE1000 : VirtualEthernetCard { }
    public class VirtualPCNet32 : VirtualEthernetCard { }

    public class VirtualDeviceBackingInfo { }

    public class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo
    {
        public string fileName;
    }

    public class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo
    {
        public string diskMode;
    }

    public class VirtualDeviceDeviceBackingInfo : VirtualDeviceBackingInfo
    {
        public string deviceName;
    }

    public class VirtualCdromAtapiBackingInfo : VirtualDeviceDeviceBackingInfo { }
    public class VirtualEthernetCardNetworkBackingInfo : VirtualDeviceDeviceBackingInfo { }
    public class VirtualPointingDeviceDeviceBackingInfo : VirtualDeviceDeviceBackingInfo { }
}
