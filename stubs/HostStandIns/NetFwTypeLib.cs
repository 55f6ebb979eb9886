// Stand-in for the Windows Firewall policy COM object (HNetCfg.FwPolicy2 of NetFwTypeLib) on
// Windows: which rule groups are enabled in which profiles, kept in memory for the process. Mono
// has no COM activation, so the class is created directly.
namespace NetFwTypeLib
{
    using System.Collections.Generic;

    public interface INetFwPolicy2
    {
        void EnableRuleGroup(int profileTypesBitmask, string group, bool enable);

        bool IsRuleGroupEnabled(int profileTypesBitmask, string group);
    }

    public class FwPolicy2 : INetFwPolicy2
    {
        /// <summary>
        /// Bitmask of the profiles each group is enabled in; a group not listed is disabled.
        /// </summary>
        private static readonly Dictionary<string, int> _dicGroupProfiles = new Dictionary<string, int>();

        public void EnableRuleGroup(int profileTypesBitmask, string group, bool enable)
        {
            _dicGroupProfiles.TryGetValue(group, out int intProfiles);
            _dicGroupProfiles[group] = enable ? intProfiles | profileTypesBitmask : intProfiles & ~profileTypesBitmask;
        }

        /// <summary>
        /// True when the group is enabled in every profile of the bitmask.
        /// </summary>
        public bool IsRuleGroupEnabled(int profileTypesBitmask, string group)
        {
            _dicGroupProfiles.TryGetValue(group, out int intProfiles);
            return (intProfiles & profileTypesBitmask) == profileTypesBitmask;
        }
    }
}
