using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("OutlookSMS")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("RentaNor Software")]
[assembly: AssemblyProduct("OutlookSMS")]
[assembly: AssemblyCopyright("RentaNor Software")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.5")]
