using System;
using System.IO;
using Xunit;

// The login server's tests share its fixed ports, and the form's tests one proxy setting.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Paths
    {
        // tests/bin/<configuration>/net48/
        static readonly DirectoryInfo Output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        static readonly string Root = Output.Parent.Parent.Parent.Parent.FullName;

        public static string Stub(params string[] path) => Path.Combine(Root, "stubs", Path.Combine(path));

        public static string ChkMatch => Stub("ChkMatch", "bin", Output.Parent.Name, "net48");
    }
}
