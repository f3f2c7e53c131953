using System;
using System.IO;

// The tests share one application data folder (dc.ini, account.xml, Data), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DC.Tests
{
    /// <summary>
    /// Points the user's application data folder (XDG_CONFIG_HOME under Mono) at a new temporary
    /// folder before any test runs, so that no test touches the real one.
    /// </summary>
    internal static class TestFolders
    {
        internal static readonly string AppData = Path.Combine(Path.GetTempPath(), "dc-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs when the test assembly is first entered, before any test class (whatever the order
        /// of the classes) reads the programs' settings, which keep the folder of their first read.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PointAppDataAtATemporaryFolder()
        {
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
        }

        /// <summary>The storage folder of the programs and DCApi: AppData\RalroNoCloud.</summary>
        internal static string Storage => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RalroNoCloud");
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module initializer attribute, which .NET Framework 4.8 does not hold.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
