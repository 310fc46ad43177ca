#pragma warning disable 1591

namespace Classmate
{
    /// <summary>
    /// The error object of the SQL layer: SQLSTATE in SubCodeText, the native code in Gencode.
    /// </summary>
    public class CmError : XSharp.Error
    {
    }
}
