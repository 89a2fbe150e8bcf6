// Stand-in for the generated vSphere web-service client (Vim25Api): a SOAP proxy on
// System.Web.Services that holds only the methods and data types the program calls.
// Each call is a real document/literal SOAP request to the host's /sdk endpoint.
using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Vim25Api
{
    /// <summary>
    /// Declares twelve operations, unlike the generated vSphere client, which covers the whole API,
    /// including logout, property filters and snapshots. Likewise, the XmlInclude list here
    /// registers only the device, controller and backing types named in it, where the generated
    /// client registers every data type of the API.
    /// </summary>
    [WebServiceBinding(Name = "VimBinding", Namespace = "urn:vim25")]
    [XmlInclude(typeof(ManagedObjectReference[]))]
    [XmlInclude(typeof(VirtualDevice[]))]
    [XmlInclude(typeof(VirtualMachinePowerState))]
    [XmlInclude(typeof(TaskInfoState))]
    [XmlInclude(typeof(VirtualIDEController))]
    [XmlInclude(typeof(VirtualPS2Controller))]
    [XmlInclude(typeof(VirtualPCIController))]
    [XmlInclude(typeof(VirtualSIOController))]
    [XmlInclude(typeof(ParaVirtualSCSIController))]
    [XmlInclude(typeof(VirtualLsiLogicController))]
    [XmlInclude(typeof(VirtualKeyboard))]
    [XmlInclude(typeof(VirtualPointingDevice))]
    [XmlInclude(typeof(VirtualMachineVideoCard))]
    [XmlInclude(typeof(VirtualMachineVMCIDevice))]
    [XmlInclude(typeof(VirtualCdrom))]
    [XmlInclude(typeof(VirtualDisk))]
    [XmlInclude(typeof(VirtualE1000))]
    [XmlInclude(typeof(VirtualPCNet32))]
    [XmlInclude(typeof(VirtualCdromAtapiBackingInfo))]
    [XmlInclude(typeof(VirtualDiskFlatVer2BackingInfo))]
    [XmlInclude(typeof(VirtualEthernetCardNetworkBackingInfo))]
    [XmlInclude(typeof(VirtualPointingDeviceDeviceBackingInfo))]
    public class VimService : SoapHttpClientProtocol
    {
        const string Action = "urn:vim25/6.0";
        const string Ns = "urn:vim25";

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this)
        {
            return (ServiceContent)Invoke("RetrieveServiceContent", new object[] { _this })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale)
        {
            return (UserSession)Invoke("Login", new object[] { _this, userName, password, locale })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, [XmlElement("specSet")] PropertyFilterSpec[] specSet)
        {
            return (ObjectContent[])Invoke("RetrieveProperties", new object[] { _this, specSet })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host)
        {
            return (ManagedObjectReference)Invoke("CreateVM_Task", new object[] { _this, config, pool, host })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host)
        {
            return (ConfigTarget)Invoke("QueryConfigTarget", new object[] { _this, host })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public VirtualMachineConfigOption QueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host)
        {
            return (VirtualMachineConfigOption)Invoke("QueryConfigOption", new object[] { _this, key, host })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference Destroy_Task(ManagedObjectReference _this)
        {
            return (ManagedObjectReference)Invoke("Destroy_Task", new object[] { _this })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec)
        {
            return (ManagedObjectReference)Invoke("ReconfigVM_Task", new object[] { _this, spec })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference Rename_Task(ManagedObjectReference _this, string newName)
        {
            return (ManagedObjectReference)Invoke("Rename_Task", new object[] { _this, newName })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host)
        {
            return (ManagedObjectReference)Invoke("PowerOnVM_Task", new object[] { _this, host })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this)
        {
            return (ManagedObjectReference)Invoke("PowerOffVM_Task", new object[] { _this })[0];
        }

        [SoapDocumentMethod(Action, RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference SuspendVM_Task(ManagedObjectReference _this)
        {
            return (ManagedObjectReference)Invoke("SuspendVM_Task", new object[] { _this })[0];
        }
    }
}
