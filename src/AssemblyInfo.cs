using System.Reflection;
using Ralsanex.Protocol.Design.Sui;

// Version of this application and of the installation package it ships in; the Module
// Information page shows both (PageModuleInformations reads them from the entry assembly).
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InstallationPackageVersion("1.0.0.0")]
