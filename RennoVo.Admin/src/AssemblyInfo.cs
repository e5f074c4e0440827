using System.Reflection;

// The product version the administration shows and compares with its server's (the wizard's
// logon accepts a server of the same major, minor and build).
[assembly: AssemblyVersion("5.2.0.0")]
[assembly: AssemblyProduct("RennoVo")]
