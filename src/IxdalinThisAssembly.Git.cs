using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.216.537")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// Gets the build configuration.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// Gets the assembly file version.
    /// </summary>
    internal const string AssemblyFileVersion = "4.0.2.54536";

    /// <summary>
    /// Gets the assembly informational version.
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.0.2+08d5535f52";

    /// <summary>
    /// Gets the assembly name.
    /// </summary>
    internal const string AssemblyName = "Ixdalin.Alarms.Domain";

    /// <summary>
    /// Gets the assembly title.
    /// </summary>
    internal const string AssemblyTitle = "Ixdalin.Alarms.Domain";

    /// <summary>
    /// Gets the assembly version.
    /// </summary>
    internal const string AssemblyVersion = "4.0.2.54536";

    /// <summary>
    /// Gets the last git commit ID.
    /// </summary>
    internal const string GitCommitId = "08d5535f5213ab8424f6fb0d51f3d2c6ac02f119";

    /// <summary>
    /// Gets whether this is a prerelease.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// Gets whether this is a public release.
    /// </summary>
    internal const bool IsPublicRelease = false;

    /// <summary>
    /// Gets the root namespace.
    /// </summary>
    internal const string RootNamespace = "Ixdalin.Alarms.Domain";

    /// <summary>
    /// Gets the last git commit date.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(637704840480000000, DateTimeKind.Utc);
}
