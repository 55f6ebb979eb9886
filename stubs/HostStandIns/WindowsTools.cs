// Stand-ins for two Windows command-line tools: gacutil.exe (/i, the Global Assembly Cache) and
// dism.exe (/online /enable-feature, the optional Windows features). What they installed is kept
// in memory for the process.
namespace WindowsTools
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public static class GacUtil
    {
        private static readonly HashSet<string> _setAssemblies = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Installs the assembly file into the cache and returns the exit code, 0 for success. The
        /// assembly is known by its file name without extension; the file itself is not read.
        /// </summary>
        public static int Install(string assemblyPath)
        {
            _setAssemblies.Add(Path.GetFileNameWithoutExtension(assemblyPath));
            return 0;
        }

        public static bool IsInstalled(string assemblyName)
        {
            return _setAssemblies.Contains(assemblyName);
        }
    }

    public static class Dism
    {
        private static readonly HashSet<string> _setFeatures = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Turns the feature on and returns the exit code, 0 for success.
        /// </summary>
        public static int EnableFeature(string featureName)
        {
            _setFeatures.Add(featureName);
            return 0;
        }

        public static bool IsFeatureEnabled(string featureName)
        {
            return _setFeatures.Contains(featureName);
        }
    }
}
