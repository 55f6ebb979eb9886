using System;

namespace PCtool.Common
{
    /// <summary>
    /// Tells whether the code runs under xunit, so that views can skip showing dialogs.
    /// </summary>
    public static class UnitTestDetector
    {
        /// <summary>
        /// True when an xunit assembly is loaded in the AppDomain. Checked once, at first use.
        /// </summary>
        public static readonly bool IsRunningInUnitTest = IsXunitLoaded();

        private static bool IsXunitLoaded()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.FullName.StartsWith("xunit", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
