/*
 * Applies Windows access rules to a project folder and to paths built from it. Each public method
 * calls AddUserAndPermissions once per rule. That method reads the directory's security
 * descriptor, has CanonicalizeDacl reorder the DACL when it is out of order, appends one
 * inheritable rule and writes the descriptor back. SetUserDataDownLoadPermissions first lists the
 * local "Guests" group through the WinNT directory provider and applies its three rules only to
 * matching members. The only state shared between calls is the project folder path set in the
 * constructor.
 */
using PCtool.Common;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace PCtool.Present
{
    /// <summary>
    /// cls for set Permission for folder
    /// </summary>
    internal class PermissionDispatcher
    {
        /// <summary>
        /// project based on folder
        /// </summary>
        string _strProjectFolder;

        /// <summary>
        /// data download user
        /// </summary>
        string _strDataDownloadUser = "Data_Download";

        /// <summary>
        /// cls constructor
        /// </summary>
        /// <param name="strProjectFolder"></param>
        public PermissionDispatcher(string strProjectFolder)
        {
            // Stored as given. The phone book path is made by appending JSON_FILE_PHONE_BOOK with
            // plain concatenation, while the result folder path uses Path.Combine.
            _strProjectFolder = strProjectFolder;
        }

        public void SetUserDataDownLoadPermissions()
        {
            // Matching is a case-sensitive substring test, so any Guests member whose name
            // contains "Data_Download" (for example "Data_Download2") gets all three rules.
            List<String> users = GetAllGroupMembers("Guests");

            foreach (string user in users)
            {
                if (user.Contains(_strDataDownloadUser))
                {
                    // Because of the inheritance flags set in AddUserAndPermissions, this read
                    // grant reaches every subfolder and file under the project folder.
                    AddUserAndPermissions(_strProjectFolder, user, FileSystemRights.Read, AccessControlType.Allow);
                    // Adds a deny entry. In canonical order, explicit deny entries come before
                    // allow entries, so this overrides any write grant the account gets elsewhere.
                    AddUserAndPermissions(_strProjectFolder + CMConstant.JSON_FILE_PHONE_BOOK, user, FileSystemRights.Write, AccessControlType.Deny);
                    // Grants only WriteData, which lets the account create files in the result
                    // folder while the rest of the tree stays read-only for it.
                    AddUserAndPermissions(Path.Combine(_strProjectFolder, CMConstant.FTP_RESULT_FOLDER), user, FileSystemRights.WriteData, AccessControlType.Allow);
                }
            }
        }

        /// <summary>
        /// Set administrator permissions
        /// </summary>
        public void SetAdministratorsPermissions()
        {
            // The group is named by its plain account name and resolved on the local machine.
            AddUserAndPermissions(_strProjectFolder, 
                "Administrators", 
                FileSystemRights.FullControl, 
                AccessControlType.Allow);
        }

        /// <summary>
        /// Set normal user permissions
        /// </summary>
        public void SetNormalUsersPermissions()
        {
            string strPhoneBookPath = _strProjectFolder + CMConstant.JSON_FILE_PHONE_BOOK;
            AddUserAndPermissions(_strProjectFolder,
                "Users",
                FileSystemRights.Read,
                AccessControlType.Allow);

            // Gives the whole Users group write access to the phone book path, on top of the read
            // access it inherits from the folder rule above.
            AddUserAndPermissions(strPhoneBookPath,
                "Users",
                FileSystemRights.Write,
                AccessControlType.Allow);
        }

        /// <summary>
        /// Get all members in group
        /// </summary>
        /// <param name="groupName"> Group name</param>
        /// <returns> List of users </returns>
        private List<string> GetAllGroupMembers(string groupName)
        {
            List<string> memberName = new List<string>();

            // Binds to the local machine through the ADSI WinNT provider, so only local groups and
            // their members are visible.
            DirectoryEntry root = new DirectoryEntry("WinNT://" + Environment.MachineName);
            
            DirectoryEntry group = root.Children.Find(groupName, "group");
            // Calls the ADSI group's Members method, which returns a COM enumerable of member
            // objects rather than names.
            object members = group.Invoke("members", null);
            foreach (object member in (System.Collections.IEnumerable)members)
            {
                // Each raw member is wrapped in a DirectoryEntry only to read its Name, the
                // account name without a path.
                DirectoryEntry x = new DirectoryEntry(member);
                memberName.Add(x.Name);
            }

            return memberName;
        }

        /// <summary>
        /// Add permission for folder for user
        /// </summary>
        /// <param name="strDirectoryName"> Folder path </param>
        /// <param name="strUserAccount"> User </param>
        /// <param name="UserRights"> User's permission </param>
        /// <param name="AccessType"> Type of Access </param>
        private void AddUserAndPermissions(string strDirectoryName,
           string strUserAccount,
           FileSystemRights UserRights,
           AccessControlType AccessType)
        {
            // This is a read-modify-write of one directory's security. Canonicalizing must happen
            // before AddAccessRule, because the managed ACL classes refuse to modify a DACL that
            // is not in canonical order.
            DirectoryInfo directoryInfo = new DirectoryInfo(strDirectoryName);
            DirectorySecurity directorySecurity = directoryInfo.GetAccessControl();
            CanonicalizeDacl(directorySecurity);
            
            // ContainerInherit with ObjectInherit and PropagationFlags.None makes the rule apply
            // to this folder, its subfolders and its files. A rule matching an existing one in
            // identity, type and flags is merged into it.
            directorySecurity.AddAccessRule(new FileSystemAccessRule(
                strUserAccount,
                UserRights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessType));
            
            // Nothing changes on disk until this call writes the modified descriptor back.
            directoryInfo.SetAccessControl(directorySecurity);
        }

        /// <summary>
        /// Canonicalize DACL, deny ACEs will be placed before allow ACEs
        /// </summary>
        /// <param name="objectSecurity"> object security from directory </param>
        private void CanonicalizeDacl(NativeObjectSecurity objectSecurity)
        {
            if (objectSecurity == null)
            {
                throw new ArgumentNullException("objectSecurity");
            }

            // A DACL that is already ordered is left untouched.
            if (objectSecurity.AreAccessRulesCanonical)
            {
                return;
            }

            // Round-trips only the access section through SDDL to get a RawSecurityDescriptor,
            // whose ACEs can be read and reinserted in any order.
            RawSecurityDescriptor descriptor = new RawSecurityDescriptor(objectSecurity.GetSecurityDescriptorSddlForm(AccessControlSections.Access));

            List<CommonAce> implicitDenyDacl = new List<CommonAce>();
            List<CommonAce> implicitDenyObjectDacl = new List<CommonAce>();
            List<CommonAce> inheritedDacl = new List<CommonAce>();
            List<CommonAce> implicitAllowDacl = new List<CommonAce>();
            List<CommonAce> implicitAllowObjectDacl = new List<CommonAce>();

            foreach (CommonAce ace in descriptor.DiscretionaryAcl)
            {
                // Inherited entries are collected in their original relative order and always
                // placed after every explicit entry.
                if ((ace.AceFlags & AceFlags.Inherited) == AceFlags.Inherited)
                {
                    inheritedDacl.Add(ace);
                }
                else
                {
                    // Entry types not listed here are not put into any list. The count check below
                    // then catches them.
                    switch (ace.AceType)
                    {
                        case AceType.AccessAllowed:
                            implicitAllowDacl.Add(ace);
                            break;
                        case AceType.AccessDenied:
                            implicitDenyDacl.Add(ace);
                            break;
                        case AceType.AccessAllowedObject:
                            implicitAllowObjectDacl.Add(ace);
                            break;
                        case AceType.AccessDeniedObject:
                            implicitDenyObjectDacl.Add(ace);
                            break;
                    }
                }
            }

            // The new order is explicit deny, explicit object deny, explicit allow, explicit
            // object allow, then inherited. For example, [Allow A, Deny B, inherited Allow C]
            // becomes [Deny B, Allow A, inherited Allow C].
            int aceIndex = 0;
            RawAcl newDacl = new RawAcl(descriptor.DiscretionaryAcl.Revision, descriptor.DiscretionaryAcl.Count);
            
            implicitDenyDacl.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            implicitDenyObjectDacl.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            implicitAllowDacl.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            implicitAllowObjectDacl.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            inheritedDacl.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            
            // If any entry was not sorted into a list, the counts differ and the method returns
            // without changing the descriptor, so the caller continues with the original order.
            if (aceIndex != descriptor.DiscretionaryAcl.Count)
            {
                return;
            }

            descriptor.DiscretionaryAcl = newDacl;
            // Writes the reordered DACL into the in-memory security object only;
            // AddUserAndPermissions persists it later with SetAccessControl.
            objectSecurity.SetSecurityDescriptorSddlForm(descriptor.GetSddlForm(AccessControlSections.Access), AccessControlSections.Access);
        }
    }
}
