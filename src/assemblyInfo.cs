using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#if CSHARP
[assembly: AssemblyTitle("OutlookSMS")]

#endif

#if CSHARP
[assembly: AssemblyDescription("")]

#endif

#if CSHARP
[assembly: AssemblyCompany("RentaNor Software")]

#endif

#if CSHARP
[assembly: AssemblyProduct("OutlookSMS")]

#endif

#if CSHARP
[assembly: AssemblyCopyright("RentaNor Software")]

#endif

#if CSHARP
[assembly: AssemblyTrademark("")]

#endif

#if CSHARP
[assembly: AssemblyCulture("")]

#endif

#if CSHARP
[assembly: ComVisible(false)]

#endif

#if CSHARP
[assembly: AssemblyVersion("1.0.0.5")]

#endif
