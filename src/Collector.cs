/*
 * Queries the host's property collector for one managed object and returns the answers ordered
 * like the requested paths. getObjectContent sends one filter spec with the object's type and the
 * paths. getValues places each returned property at its path's index and leaves null where none
 * came back. The public getters turn those slots into a string, a single reference or arrays of
 * references.
 */
using System;

using Vim25Api;

namespace vSphereNodeManager
{
    /// <summary>
    /// Reads properties of one managed object through the host's property collector.
    /// </summary>
    public class Collector
    {
        private VimService _service;
        private ServiceContent _sic;
        private ManagedObjectReference _mor;

        public Collector(ref VimService service, ref ServiceContent sic, ManagedObjectReference mor)
        {
            _service = service;
            _sic = sic;
            _mor = mor;
        }

        public ObjectContent[] getObjectContent(string[] paths)
        {
            PropertySpec propertySpec = new PropertySpec();
            propertySpec.type = _mor.type;
            propertySpec.pathSet = paths;
            ObjectSpec objectSpec = new ObjectSpec();
            objectSpec.obj = _mor;
            PropertyFilterSpec filterSpec = new PropertyFilterSpec();
            filterSpec.propSet = new PropertySpec[] { propertySpec };
            filterSpec.objectSet = new ObjectSpec[] { objectSpec };
            return _service.RetrieveProperties(_sic.propertyCollector, new PropertyFilterSpec[] { filterSpec });
        }

        /// <summary>
        /// The values of the paths, in their order; null where the host left one out.
        /// </summary>
        private object[] getValues(string[] paths)
        {
            object[] values = new object[paths.Length];
            ObjectContent[] ocs = getObjectContent(paths);
            // With no content returned, every slot stays null.
            if (ocs == null)
                return values;
            foreach (ObjectContent oc in ocs)
                if (oc.propSet != null)
                    foreach (DynamicProperty dp in oc.propSet)
                        values[Array.IndexOf(paths, dp.name)] = dp.val;
            return values;
        }

        public string getProperty(string path)
        {
            object val = getValues(new string[] { path })[0];
            return val == null ? null : val.ToString();
        }

        public ManagedObjectReference[] getMORsfromProps(string[] paths)
        {
            // A null slot stays null, while a value that is not a single reference makes the cast
            // throw.
            return Array.ConvertAll(getValues(paths), val => (ManagedObjectReference)val);
        }

        /// <summary>
        /// The reference the property holds, the first one where it holds several; with no path,
        /// the first child of this folder.
        /// </summary>
        public ManagedObjectReference getMOR_Prop(string path)
        {
            object val = getValues(new string[] { path ?? "childEntity" })[0];
            ManagedObjectReference[] array = val as ManagedObjectReference[];
            // For an array value, an empty array gives null rather than an element.
            if (array != null)
                return array.Length == 0 ? null : array[0];
            return (ManagedObjectReference)val;
        }

        public ManagedObjectReference[] getMORsfromProp(string path)
        {
            ManagedObjectReference[] array = (ManagedObjectReference[])getValues(new string[] { path })[0];
            // An absent property gives an empty array, so callers can loop without a null check.
            return array ?? new ManagedObjectReference[0];
        }
    }
}
