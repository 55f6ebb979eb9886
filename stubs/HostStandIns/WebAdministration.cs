// Stand-in for IIS administration (Microsoft.Web.Administration) on Windows: the sites, their
// bindings, paths and FTP settings, and the sections of applicationHost.config, kept in memory for
// the process. The FTP settings exist only once the FTP server is installed (WindowsTools.Dism).
namespace Microsoft.Web.Administration
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using WindowsTools;

    /// <summary>
    /// Every ServerManager works on the same state, and changes take effect at once, so
    /// CommitChanges has nothing left to write.
    /// </summary>
    public class ServerManager : IDisposable
    {
        private static readonly SiteCollection _sites = new SiteCollection();
        private static readonly Configuration _applicationHost = new Configuration();

        public SiteCollection Sites => _sites;

        public Configuration GetApplicationHostConfiguration()
        {
            return _applicationHost;
        }

        public void CommitChanges()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A configuration file. A section is kept per section path and location (a site name, or none).
    /// </summary>
    public class Configuration
    {
        private readonly Dictionary<string, ConfigurationSection> _dicSections = new Dictionary<string, ConfigurationSection>();

        public ConfigurationSection GetSection(string sectionPath)
        {
            return GetSection(sectionPath, string.Empty);
        }

        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            ConfigurationElement.CheckSchema(sectionPath);
            string strKey = sectionPath + "@" + locationPath;
            if (!_dicSections.TryGetValue(strKey, out ConfigurationSection section))
            {
                section = new ConfigurationSection();
                _dicSections[strKey] = section;
            }
            return section;
        }
    }

    /// <summary>
    /// An element with attributes, child elements and one collection of its own. A child element
    /// or collection is empty until something is put in it.
    /// </summary>
    public class ConfigurationElement
    {
        private readonly Dictionary<string, object> _dicAttributes = new Dictionary<string, object>();
        private readonly Dictionary<string, ConfigurationElement> _dicChildren = new Dictionary<string, ConfigurationElement>();
        private ConfigurationElementCollection _collection;

        /// <summary>
        /// An attribute never set reads as null.
        /// </summary>
        public object this[string attributeName]
        {
            get => _dicAttributes.TryGetValue(attributeName, out object value) ? value : null;
            set => _dicAttributes[attributeName] = value;
        }

        public ConfigurationMethodCollection Methods => new ConfigurationMethodCollection(this);

        public ConfigurationElement GetChildElement(string elementName)
        {
            CheckSchema(elementName);
            if (!_dicChildren.TryGetValue(elementName, out ConfigurationElement child))
            {
                child = new ConfigurationElement();
                _dicChildren[elementName] = child;
            }
            return child;
        }

        public ConfigurationElementCollection GetCollection()
        {
            return _collection ?? (_collection = new ConfigurationElementCollection());
        }

        public ConfigurationElementCollection GetCollection(string collectionName)
        {
            return GetChildElement(collectionName).GetCollection();
        }

        /// <summary>
        /// Without the FTP server, IIS has no schema for a site's "ftpServer" element or the
        /// "system.ftpServer" sections, and reading them fails.
        /// </summary>
        internal static void CheckSchema(string name)
        {
            if ((name == "ftpServer" || name.StartsWith("system.ftpServer", StringComparison.Ordinal))
                && !Dism.IsFeatureEnabled("IIS-FTPSvc"))
            {
                throw new COMException("Unrecognized configuration path '" + name + "'");
            }
        }
    }

    public sealed class ConfigurationSection : ConfigurationElement
    {
    }

    public class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        private readonly List<ConfigurationElement> _lstElements = new List<ConfigurationElement>();

        /// <summary>
        /// The new element is not in the collection until Add.
        /// </summary>
        public ConfigurationElement CreateElement(string elementTagName)
        {
            return new ConfigurationElement();
        }

        public ConfigurationElement Add(ConfigurationElement element)
        {
            _lstElements.Add(element);
            return element;
        }

        public void Remove(ConfigurationElement element)
        {
            _lstElements.Remove(element);
        }

        public void Clear()
        {
            _lstElements.Clear();
        }

        public IEnumerator<ConfigurationElement> GetEnumerator()
        {
            return _lstElements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ConfigurationMethodCollection
    {
        private readonly ConfigurationElement _element;

        internal ConfigurationMethodCollection(ConfigurationElement element)
        {
            _element = element;
        }

        public ConfigurationMethod this[string methodName] => new ConfigurationMethod(_element, methodName);
    }

    public class ConfigurationMethod
    {
        private readonly ConfigurationElement _element;
        private readonly string _strName;

        internal ConfigurationMethod(ConfigurationElement element, string name)
        {
            _element = element;
            _strName = name;
        }

        public ConfigurationMethodInstance CreateInstance()
        {
            return new ConfigurationMethodInstance(_element, _strName);
        }
    }

    /// <summary>
    /// "Start" and "Stop" of a site's ftpServer element set its "state" attribute.
    /// </summary>
    public class ConfigurationMethodInstance
    {
        private readonly ConfigurationElement _element;
        private readonly string _strName;

        internal ConfigurationMethodInstance(ConfigurationElement element, string name)
        {
            _element = element;
            _strName = name;
        }

        public void Execute()
        {
            switch (_strName)
            {
                case "Start":
                    _element["state"] = ObjectState.Started;
                    break;
                case "Stop":
                    _element["state"] = ObjectState.Stopped;
                    break;
                default:
                    throw new COMException("Unknown method " + _strName);
            }
        }
    }

    public enum ObjectState
    {
        Started,
        Stopped,
    }

    public class SiteCollection : List<Site>
    {
        /// <summary>
        /// Null when there is no site of that name.
        /// </summary>
        public Site this[string name] => Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The site gets one binding and a root application whose root virtual directory is
        /// physicalPath. Throws COMException if the name is taken.
        /// </summary>
        public Site Add(string name, string bindingProtocol, string bindingInformation, string physicalPath)
        {
            if (this[name] != null)
            {
                throw new COMException("Cannot add duplicate collection entry of type 'site' with name '" + name + "'");
            }
            Site site = new Site(name);
            site.Bindings.Add(bindingInformation, bindingProtocol);
            Application application = new Application("/");
            application.VirtualDirectories.Add(new VirtualDirectory("/", physicalPath));
            site.Applications.Add(application);
            Add(site);
            return site;
        }
    }

    public class Site : ConfigurationElement
    {
        internal Site(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public BindingCollection Bindings { get; } = new BindingCollection();

        public ApplicationCollection Applications { get; } = new ApplicationCollection();
    }

    public class BindingCollection : List<Binding>
    {
        public Binding Add(string bindingInformation, string bindingProtocol)
        {
            Binding binding = new Binding(bindingProtocol, bindingInformation);
            Add(binding);
            return binding;
        }
    }

    /// <summary>
    /// BindingInformation is "address:port:host".
    /// </summary>
    public class Binding
    {
        internal Binding(string protocol, string bindingInformation)
        {
            Protocol = protocol;
            BindingInformation = bindingInformation;
        }

        public string Protocol { get; }

        public string BindingInformation { get; }
    }

    public class ApplicationCollection : List<Application>
    {
        public Application this[string path] => Find(a => a.Path == path);
    }

    public class Application
    {
        internal Application(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public VirtualDirectoryCollection VirtualDirectories { get; } = new VirtualDirectoryCollection();
    }

    public class VirtualDirectoryCollection : List<VirtualDirectory>
    {
        public VirtualDirectory this[string path] => Find(v => v.Path == path);
    }

    public class VirtualDirectory
    {
        internal VirtualDirectory(string path, string physicalPath)
        {
            Path = path;
            PhysicalPath = physicalPath;
        }

        public string Path { get; }

        public string PhysicalPath { get; }
    }
}
