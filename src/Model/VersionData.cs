/*
 * Holds version numbers for thirteen data sets and turns them into two comma-separated strings:
 * MakeVersion covers nine of them and MakeControlBoxVersion covers the other four. Every value
 * starts at -1, and any value of zero or less is left out of the output, so only sets with a
 * positive version appear. Each entry is a two-digit code followed by the version padded to three
 * digits, for example ConfigData = 3 and Phonebook = 12 give "01003,08012".
 */
namespace PCtool.Model
{
    public class VersionData
    {
        private int intVerConfigData = -1;
        private int intVerExtensionNo = -1;
        private int intVerDoorLobbyCamera = -1;
        private int intVerIPCCamera = -1;
        private int intVerAccessByCard = -1;
        private int intVerCallCenter = -1;
        private int intVerPhonebook = -1;
        private int intVerServerInformation = -1;
        private int intVerLiftInfo = -1;
        private int intVerIcdGroupMember = -1;
        private int intVerNumberingPlane = -1;
        private int intVerSipExtension = -1;
        private int intVerUserContainer = -1;

        public int IntVerConfigData
        {
            get { return intVerConfigData; }
            set { intVerConfigData = value; }
        }
        public int IntVerExtensionNo
        {
            get { return intVerExtensionNo; }
            set { intVerExtensionNo = value; }
        }
        public int IntVerDoorLobbyCamera
        {
            get { return intVerDoorLobbyCamera; }
            set { intVerDoorLobbyCamera = value; }
        }
        public int IntVerIPCCamera
        {
            get { return intVerIPCCamera; }
            set { intVerIPCCamera = value; }
        }
        public int IntVerAccessByCard
        {
            get { return intVerAccessByCard; }
            set { intVerAccessByCard = value; }
        }
        public int IntVerCallCenter
        {
            get { return intVerCallCenter; }
            set { intVerCallCenter = value; }
        }
        public int IntVerPhonebook
        {
            get { return intVerPhonebook; }
            set { intVerPhonebook = value; }
        }
        public int IntVerServerInformation
        {
            get { return intVerServerInformation; }
            set { intVerServerInformation = value; }
        }
        public int IntVerLiftInfo
        {
            get { return intVerLiftInfo; }
            set { intVerLiftInfo = value; }
        }

        public int IntVerIcdGroupMember
        {
            get { return intVerIcdGroupMember; }
            set { intVerIcdGroupMember = value; }
        }

        public int IntVerNumberingPlane
        {
            get { return intVerNumberingPlane; }
            set { intVerNumberingPlane = value; }
        }

        public int IntVerSipExtension
        {
            get { return intVerSipExtension; }
            set { intVerSipExtension = value; }
        }

        public int IntVerUserContainer
        {
            get { return intVerUserContainer; }
            set { intVerUserContainer = value; }
        }

        public string MakeVersion()
        {
            string data = string.Empty;
            if (intVerConfigData > 0)
            {
                // ToString("000") pads to at least three digits, so 7 becomes "007". Values above
                // 999 come out longer, so 1234 gives "1234".
                data += "01" + intVerConfigData.ToString("000");
            }
            if (intVerExtensionNo > 0)
            {
                data += ",02" + intVerExtensionNo.ToString("000");
            }
            if (intVerDoorLobbyCamera > 0)
            {
                data += ",03" + intVerDoorLobbyCamera.ToString("000");
            }
            if (intVerIPCCamera > 0)
            {
                data += ",04" + intVerIPCCamera.ToString("000");
            }
            // Code 05 is never produced; AccessByCard uses 06.
            if (intVerAccessByCard > 0)
            {
                data += ",06" + intVerAccessByCard.ToString("000");
            }
            if (intVerCallCenter > 0)
            {
                data += ",07" + intVerCallCenter.ToString("000");
            }
            if (intVerPhonebook > 0)
            {
                data += ",08" + intVerPhonebook.ToString("000");
            }
            // These two checks read the properties rather than the fields. The getters return the
            // fields directly, so the result is the same.
            if (IntVerServerInformation > 0)
            {
                data += ",09" + IntVerServerInformation.ToString("000");
            }
            if (IntVerLiftInfo > 0)
            {
                data += ",10" + IntVerLiftInfo.ToString("000");
            }
            // With no positive value the result is the empty string.
            return data;
        }

        public string MakeControlBoxVersion()
        {
            // Each entry after the first gets a comma only when something is already written, so
            // the string never starts with a comma. For example, only NumberingPlane = 2 and
            // UserContainer = 40 give "16002,18040".
            string data = string.Empty;
            // Codes 15 to 18 map, in order, to IcdGroupMember, NumberingPlane, SipExtension and
            // UserContainer.
            if (IntVerIcdGroupMember > 0)
            {
                data += "15" + IntVerIcdGroupMember.ToString("000");
            }
            if (IntVerNumberingPlane > 0)
            {
                data += (data.Length > 0 ? "," : "") + "16" + IntVerNumberingPlane.ToString("000");
            }
            if (IntVerSipExtension > 0)
            {
                data += (data.Length > 0 ? "," : "") + "17" + IntVerSipExtension.ToString("000");
            }
            if (IntVerUserContainer > 0)
            {
                data += (data.Length > 0 ? "," : "") + "18" + IntVerUserContainer.ToString("000");
            }
            // Returns the empty string when none of the four versions is positive.
            return data;
        }

    }
}
