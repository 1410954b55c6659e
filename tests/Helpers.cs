using System;
using System.IO;
using System.Reflection;
using Xunit;

// The windows share one display connection, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShineTables.Tests
{
    static class Helpers
    {
        // Writes a table file in a folder of its own, so FILE.bak never meets another test's
        public static string TableFile(string Name, string Text)
        {
            string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, Name), Text);
            return Path.Combine(Folder, Name);
        }

        // The windows keep their controls and handlers private, as the designer writes them
        public static T Get<T>(object Target, string Name)
        {
            return (T)Target.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Target);
        }

        public static void Call(object Target, string Name, params object[] Args)
        {
            Target.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Target, Args);
        }
    }
}
