using System.Reflection;

[assembly: AssemblyTitle("PMCalc")]
[assembly: AssemblyVersion("2012.0.0.0")]
