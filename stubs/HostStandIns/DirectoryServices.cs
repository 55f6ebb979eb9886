// Stand-in for the WinNT provider of System.DirectoryServices on Windows: this machine's local
// users and groups, kept in memory for the process.
namespace System.DirectoryServices
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The machine ("WinNT://name", optionally followed by ",computer"), or a local user or group
    /// below it. The built-in groups Administrators, Users and Guests start empty, and there are no
    /// users until one is added and committed.
    /// </summary>
    public class DirectoryEntry
    {
        private static readonly Dictionary<string, string> _dicUserPassword
            = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<string>> _dicGroupMembers
            = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase)
            {
                { "Administrators", new List<string>() },
                { "Users", new List<string>() },
                { "Guests", new List<string>() },
            };

        /// <summary>
        /// Set for a user from Children.Add, which exists only after CommitChanges.
        /// </summary>
        private bool _booNewUser;
        private string _strPassword = string.Empty;

        public DirectoryEntry(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Wraps one of the members a group's "members" method returns.
        /// </summary>
        public DirectoryEntry(object adsObject) : this(((DirectoryEntry)adsObject).Path)
        {
        }

        public string Path { get; }

        public string Name
        {
            get
            {
                string strPath = Path.Split(',')[0];
                return strPath.Substring(strPath.LastIndexOf('/') + 1);
            }
        }

        public DirectoryEntries Children => new DirectoryEntries(this);

        /// <summary>
        /// "SetPassword" on a user; "Add" (a member's path) and "members" on a group.
        /// </summary>
        public object Invoke(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "SetPassword":
                    _strPassword = (string)args[0];
                    return null;
                case "Add":
                    string strMember = new DirectoryEntry((string)args[0]).Name;
                    if (_dicGroupMembers[Name].Contains(strMember, StringComparer.OrdinalIgnoreCase))
                    {
                        throw new COMException("The specified account name is already a member of the group.");
                    }
                    _dicGroupMembers[Name].Add(strMember);
                    return null;
                case "members":
                    string strMachine = Path.Substring(0, Path.LastIndexOf('/'));
                    return _dicGroupMembers[Name].Select(m => new DirectoryEntry(strMachine + "/" + m)).ToList();
                default:
                    throw new COMException("Unknown name: " + methodName);
            }
        }

        public void CommitChanges()
        {
            if (_booNewUser)
            {
                if (_dicUserPassword.ContainsKey(Name))
                {
                    throw new COMException("The account already exists.");
                }
                _dicUserPassword[Name] = _strPassword;
                _booNewUser = false;
            }
        }

        internal static bool Exists(string name, string schemaClassName)
        {
            return schemaClassName == "group" ? _dicGroupMembers.ContainsKey(name) : _dicUserPassword.ContainsKey(name);
        }

        internal static DirectoryEntry NewUser(string path)
        {
            return new DirectoryEntry(path) { _booNewUser = true };
        }
    }

    /// <summary>
    /// The users and groups of the machine entry.
    /// </summary>
    public class DirectoryEntries
    {
        private readonly string _strMachinePath;

        internal DirectoryEntries(DirectoryEntry machine)
        {
            _strMachinePath = machine.Path.Split(',')[0];
        }

        /// <summary>
        /// schemaClassName is "user" or "group". Throws COMException when there is no such entry.
        /// </summary>
        public DirectoryEntry Find(string name, string schemaClassName)
        {
            if (!DirectoryEntry.Exists(name, schemaClassName))
            {
                throw new COMException("The " + schemaClassName + " name could not be found.");
            }
            return new DirectoryEntry(_strMachinePath + "/" + name);
        }

        /// <summary>
        /// A new user, created by its CommitChanges.
        /// </summary>
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return DirectoryEntry.NewUser(_strMachinePath + "/" + name);
        }
    }
}
