using System;
using System.Net;

using Vim25Api;

namespace vSphereNodeManager
{
    /// <summary>
    /// The session with the ESX host at https://ADDRESS/sdk. The session is shared by every
    /// instance, so a new ESX_Connection reaches the one that logged in.
    /// </summary>
    public class ESX_Connection
    {
        private static VimService service;
        private static ServiceContent serviceContent;
        private static ManagedObjectReference datacenterMor;

        public void openConnection(string ip, string user, string psw)
        {
            // The host's certificate is self-signed.
            ServicePointManager.ServerCertificateValidationCallback = delegate { return true; };
            VimService vimService = new VimService();
            vimService.Url = "https://" + ip + "/sdk";
            vimService.CookieContainer = new CookieContainer();
            ManagedObjectReference serviceInstance = new ManagedObjectReference();
            serviceInstance.type = "ServiceInstance";
            serviceInstance.Value = "ServiceInstance";
            ServiceContent sic = vimService.RetrieveServiceContent(serviceInstance);
            vimService.Login(sic.sessionManager, user, psw, null);
            service = vimService;
            serviceContent = sic;
            datacenterMor = null;
        }

        /// <summary>
        /// Finds the datacenter, the first child of the root folder.
        /// </summary>
        public void initDatacenterMOR()
        {
            Collector rootCollector = new Collector(ref service, ref serviceContent, serviceContent.rootFolder);
            datacenterMor = rootCollector.getMOR_Prop("childEntity");
        }

        public bool isConnected()
        {
            return service != null && datacenterMor != null;
        }

        public VimService Service { get { return service; } }
        public ServiceContent ServiceContent { get { return serviceContent; } }
        public ManagedObjectReference DatacenterMor { get { return datacenterMor; } }
    }
}
