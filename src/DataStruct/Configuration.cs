/*
 * Reads and writes settings kept in one XML file through a single shared instance. Every method
 * loads the whole file from FileName again, finds elements by the tag names in CMConstant, and
 * either returns an element's text or replaces it and saves at once. Nothing is cached, so a
 * FileName change or an outside edit takes effect on the next call. Getters turn any failure into
 * "", 0 or false; setters log the exception and return false. Per-entry values sit in the
 * COLLECTION_USER elements, addressed by their zero-based order in the document, and getItemCount
 * tells how many there are.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using PCtool.Common;
using PCtool.Logfw;

namespace PCtool.DataStruct
{
    /// <summary>
    /// The instance holds no data of its own; every value lives in the XML file.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Created when the type is first used. With the private constructor this is the only
        /// instance.
        /// </summary>
        private static Configuration instance = new Configuration();
        /// <summary>
        /// Resolved once, when the type is first used, from the working directory at that moment;
        /// later changes to the working directory do not move it.
        /// </summary>
        private static string strFileName = System.IO.Directory.GetCurrentDirectory() + "\\Config.xml";

        /// <summary>
        /// Private, so getInstance is the only way to reach the object.
        /// </summary>
        private Configuration()
        {
        }

        public static Configuration getInstance()
        {
            return instance;
        }

        // Get and Set file name.
        public static string FileName
        {
            get
            {
                return strFileName;
            }
            // Static, so a new path applies to every later call on the instance. The path is not
            // checked: if the file is missing, getters return their defaults and setters return
            // false.
            set
            {
                strFileName = value;
            }
        }

        /// <summary>
        /// Returns the element's text only when exactly one element with that name exists; zero or
        /// several matches give "".
        /// </summary>
        public string getIPAddress1()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                // Load throws if the file is missing or the XML is not well formed; the catch
                // below turns either case into "".
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_IPADDRESS1);
                if (nodeList.Count == 1)
                {
                    string strIPAddress1 = nodeList.Item(0).InnerText;
                    return strIPAddress1;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same lookup as getIPAddress1 but for the second address element.
        /// </summary>
        public string getIPAddress2()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_IPADDRESS2);
                if (nodeList.Count == 1)
                {
                    string strIPAddress2 = nodeList.Item(0).InnerText;
                    return strIPAddress2;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same single-match rule as the address getters; the text is returned exactly as stored.
        /// </summary>
        public string getMasterPassword()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_MASTERPASSWORD);
                if (nodeList.Count == 1)
                {
                    string strMasterPassword = nodeList.Item(0).InnerText;
                    return strMasterPassword;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Text "12" returns 12. Empty or non-numeric text makes Convert.ToInt32 throw a
        /// FormatException, which is caught, so 0 means either a stored zero or a failure.
        /// </summary>
        public int getMaxConnections()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_MAX_CONNECTION);
                if (nodeList.Count == 1)
                {
                    int intMaxConnections = Convert.ToInt32(nodeList.Item(0).InnerText);
                    return intMaxConnections;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// True only when the stored version has four dot-separated numeric parts that each equal
        /// the matching part of the running assembly's version.
        /// </summary>
        public bool checkVersion()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_VERSION);
                if (nodeList.Count != 1)
                {
                    return false;
                }

                XmlNodeList versionList;
                string strVersion;
                string[] arrayVersion;
                // Searches only inside the single collection element, and the first
                // ELEMENT_VERSION found there is used.
                versionList = ((XmlElement)nodeList.Item(0)).GetElementsByTagName(CMConstant.ELEMENT_VERSION);
                // If no version element exists, Item(0) returns null and reading InnerText throws;
                // the catch turns that into false.
                strVersion = versionList.Item(0).InnerText;
                arrayVersion = strVersion.Split('.');
                if (arrayVersion.Length != 4)
                {
                    return false;
                }

                // Major, Minor, Build and Revision are compared in that order, and the first
                // difference returns false.
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                if (Convert.ToInt32(arrayVersion[0]) != version.Major)
                {
                    return false;
                }
                if (Convert.ToInt32(arrayVersion[1]) != version.Minor)
                {
                    return false;
                }
                if (Convert.ToInt32(arrayVersion[2]) != version.Build)
                {
                    return false;
                }
                if (Convert.ToInt32(arrayVersion[3]) != version.Revision)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// GetElementsByTagName searches the whole document, so every COLLECTION_USER element
        /// counts wherever it is nested. A missing or unreadable file gives 0, the same as a file
        /// with no entries.
        /// </summary>
        public int getItemCount()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                return nodeList.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Valid indices are 0 to getItemCount()-1. A larger index returns "" at once. A negative
        /// index makes XmlNodeList.Item return null, which throws and is caught, so it also returns
        /// "".
        /// </summary>
        public string getUsername(int iIndex)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                if (nodeList.Count <= iIndex)
                {
                    return "";
                }
                XmlNodeList usernameList;
                string strUsername;
                // Searches only the chosen entry and takes its first UserName; an entry without
                // one throws on Item(0) and returns "".
                usernameList = ((XmlElement) nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_USERNAME);
                strUsername = usernameList.Item(0).InnerText;
                return strUsername;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same index rules and first-match lookup as getUsername, for the Password element.
        /// </summary>
        public string getPassword(int iIndex)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                if (nodeList.Count <= iIndex)
                {
                    return "";
                }
                XmlNodeList passwordList;
                string strPassword;
                passwordList = ((XmlElement) nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_PASSWORD);
                strPassword = passwordList.Item(0).InnerText;
                return strPassword;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same index rules and first-match lookup as getUsername, for the IPAddress element.
        /// </summary>
        public string getIPAddress(int iIndex)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                if (nodeList.Count <= iIndex)
                {
                    return "";
                }
                XmlNodeList ipaddressList;
                string strIPAddress;
                ipaddressList = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_IPADDRESS);
                strIPAddress = ipaddressList.Item(0).InnerText;
                return strIPAddress;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same index rules and first-match lookup as getUsername, for the SubnetMask element.
        /// </summary>
        public string getSubnetMask(int iIndex)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                if (nodeList.Count <= iIndex)
                {
                    return "";
                }
                XmlNodeList subnetmaskList;
                string strSubnetMask;
                subnetmaskList = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_SUBNETMASK);
                strSubnetMask = subnetmaskList.Item(0).InnerText;
                return strSubnetMask;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same index rules and first-match lookup as getUsername, for the Gateway element.
        /// </summary>
        public string getGateway(int iIndex)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                if (nodeList.Count <= iIndex)
                {
                    return "";
                }
                XmlNodeList gatewayList;
                string strGateway;
                gatewayList = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_GATEWAY);
                strGateway = gatewayList.Item(0).InnerText;
                return strGateway;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Writes the first matching element even when there are several, while getIPAddress1
        /// returns "" unless exactly one exists. If the element is missing, the null cast makes the
        /// InnerText assignment throw, and the exception is logged.
        /// </summary>
        public bool setIPAddress1(string strIPAddress1)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlElement nodeList;
                nodeList = (XmlElement)xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_IPADDRESS1).Item(0);
                nodeList.InnerText = strIPAddress1;
                // Save rewrites the whole file from the loaded document, so edits made by someone
                // else between Load and Save are overwritten.
                xmlDoc.Save(strFileName);
                return true;
            }
            catch (Exception e)
            {
                // An exception whose message is exactly "Logging Stop" is logged with
                // LOGGING_STOP_CODE; any other failure is logged as unable to save or read the
                // configuration.
                if (e.Message == "Logging Stop")
                {
                    MyLog.write("Configuration," + "setIPAddress1," + StatusCode.LOGGING_STOP_CODE + "," + e.StackTrace, LogId.STR_ERROR);
                }
                else
                {
                    MyLog.write("Configuration," + "setIPAddress1," + StatusCode.CONFIGURATION_DATA_CANNOT_SAVE_OR_READ + ",Could not save or load the Configuration data," + e.StackTrace, LogId.STR_ERROR);
                }
            }
            // Reached only after a failure has been logged; a successful save returns true inside
            // the try.
            return false;
        }

        /// <summary>
        /// Same steps as setIPAddress1, for the second address element.
        /// </summary>
        public bool setIPAddress2(string strIPAddress2)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlElement nodeList;
                nodeList = (XmlElement)xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_IPADDRESS2).Item(0);
                nodeList.InnerText = strIPAddress2;
                xmlDoc.Save(strFileName);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message == "Logging Stop")
                {
                    MyLog.write("Configuration," + "setIPAddress2," + StatusCode.LOGGING_STOP_CODE + "," + e.StackTrace, LogId.STR_ERROR);
                }
                else
                {
                    MyLog.write("Configuration," + "setIPAddress2," + StatusCode.CONFIGURATION_DATA_CANNOT_SAVE_OR_READ + ",Could not save or load the Configuration data," + e.StackTrace, LogId.STR_ERROR);
                }
            }
            return false;
        }

        /// <summary>
        /// Same first-match write and logging as setIPAddress1, for the master password element.
        /// </summary>
        public bool setMasterPassword(string strMasterPassword)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlElement nodeList;
                nodeList = (XmlElement)xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_MASTERPASSWORD).Item(0);
                nodeList.InnerText = strMasterPassword;
                xmlDoc.Save(strFileName);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message == "Logging Stop")
                {
                    MyLog.write("Configuration," + "setMasterPassword," + StatusCode.LOGGING_STOP_CODE + "," + e.StackTrace, LogId.STR_ERROR);
                }
                else
                {
                    MyLog.write("Configuration," + "setMasterPassword," + StatusCode.CONFIGURATION_DATA_CANNOT_SAVE_OR_READ + ",Could not save or load the Configuration data," + e.StackTrace, LogId.STR_ERROR);
                }
            }
            return false;
        }

        /// <summary>
        /// The value is written with no range check, so 0 or a negative number is stored as given;
        /// getMaxConnections then reads it back unchanged.
        /// </summary>
        public bool setMaxConnection(int iMaxConnection)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlElement nodeList;
                nodeList = (XmlElement)xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_MAX_CONNECTION).Item(0);
                nodeList.InnerText = iMaxConnection + "";
                xmlDoc.Save(strFileName);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message == "Logging Stop")
                {
                    MyLog.write("Configuration," + "setMaxConnection," + StatusCode.LOGGING_STOP_CODE + "," + e.StackTrace, LogId.STR_ERROR);
                }
                else
                {
                    MyLog.write("Configuration," + "setMaxConnection," + StatusCode.CONFIGURATION_DATA_CANNOT_SAVE_OR_READ + ",Could not save or load the Configuration data," + e.StackTrace, LogId.STR_ERROR);
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the running assembly's version as four dot-separated parts, so checkVersion
        /// returns true right after a successful call. Unlike the other setters, a missing or
        /// duplicated collection returns false without logging.
        /// </summary>
        public bool setVersion()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_VERSION);
                if (nodeList.Count != 1)
                {
                    return false;
                }

                XmlNodeList versionList;
                versionList = ((XmlElement) nodeList.Item(0)).GetElementsByTagName(CMConstant.ELEMENT_VERSION);
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                string strVersion = version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision;
                ((XmlElement)versionList.Item(0)).InnerText = strVersion;
                xmlDoc.Save(strFileName);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message == "Logging Stop")
                {
                    MyLog.write("Configuration," + "setVersion," + StatusCode.LOGGING_STOP_CODE + "," + e.StackTrace, LogId.STR_ERROR);
                }
                else
                {
                    MyLog.write("Configuration," + "setVersion," + StatusCode.CONFIGURATION_DATA_CANNOT_SAVE_OR_READ + ",Could not save or load the Configuration data," + e.StackTrace, LogId.STR_ERROR);
                }
            }
            return false;
        }

        /// <summary>
        /// Overwrites all five fields of one existing entry; entries are never added. The file is
        /// saved once, after all five writes, so if any field is missing the exception comes before
        /// Save and the file stays unchanged.
        /// </summary>
        public bool setItem(int iIndex, string strUsername, string strPassword, string strIPAddress, string strSubnetMask, string strGateway)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(strFileName);
                XmlNodeList nodeList;
                nodeList = xmlDoc.GetElementsByTagName(CMConstant.COLLECTION_USER);
                // An index past the last entry returns false without logging, so a caller cannot
                // tell it from a logged failure by the result alone.
                if (nodeList.Count <= iIndex)
                {
                    return false;
                }
                XmlNodeList list;
                list = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_USERNAME);
                ((XmlElement)list.Item(0)).InnerText = strUsername;
                list = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_PASSWORD);
                ((XmlElement)list.Item(0)).InnerText = strPassword;
                list = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_IPADDRESS);
                ((XmlElement)list.Item(0)).InnerText = strIPAddress;
                list = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_SUBNETMASK);
                ((XmlElement)list.Item(0)).InnerText = strSubnetMask;
                list = ((XmlElement)nodeList.Item(iIndex)).GetElementsByTagName(CMConstant.ELEMENT_GATEWAY);
                ((XmlElement)list.Item(0)).InnerText = strGateway;
                xmlDoc.Save(strFileName);
                return true;
            }
            catch (Exception e)
            {
                if (e.Message == "Logging Stop")
                {
                    MyLog.write("Configuration," + "setItem," + StatusCode.LOGGING_STOP_CODE + "," + e.StackTrace, LogId.STR_ERROR);
                }
                else
                {
                    MyLog.write("Configuration," + "setItem," + StatusCode.CONFIGURATION_DATA_CANNOT_SAVE_OR_READ + ",Could not save or load the Configuration data," + e.StackTrace, LogId.STR_ERROR);
                }
            }
            return false;
        }
    }
}
