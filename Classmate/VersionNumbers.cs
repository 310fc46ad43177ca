internal class VersionNumbers
{
    /// <summary>
    /// Both version strings are kept equal here.
    /// </summary>
    internal const string AssemblyVersion = "3.6.0.4";
    internal const string AssemblyFileVersion = "3.6.0.4";
    internal const string CopyRight = "Copyright (c) AlnoVio, Inc. 2004-2019. All rights reserved.";
    internal const string Company = "AlnoVio, Inc.";
    internal const string Product = "ReportPro for .Net";
    internal const string Culture = "en-US";
}
