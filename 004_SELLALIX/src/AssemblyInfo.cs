using System.Reflection;

// The program's version, shown by the About box.
[assembly: AssemblyVersion("1.0.0.0")]
