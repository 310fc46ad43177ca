/// <summary>
/// These constants feed the assembly attributes. AssemblyVersion and AssemblyFileVersion hold the
/// same value.
/// </summary>
internal class VersionNumbers {
    internal const System.String AssemblyVersion = "3.6.0.4";
    internal const System.String AssemblyFileVersion = "3.6.0.4";
    internal const System.String CopyRight = "Copyright (c) AlnoVio, Inc. 2004-2019. All rights reserved.";
    internal const System.String Company = "AlnoVio, Inc.";
    internal const System.String Product = "ReportPro for .Net";
    internal const System.String Culture = "en-US";
}
