using System.Reflection;

[assembly: AssemblyTitle("PRiMAtool")]
[assembly: AssemblyProduct("PRiMAtool")]
[assembly: AssemblyVersion("2.0.0.0")]
