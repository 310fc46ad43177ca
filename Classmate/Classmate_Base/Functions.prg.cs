/*
 * Provides Init and Setup hooks, both of which do nothing when called.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using XSharp;
using XSharp.Core;
using XSharp.RT;
using XSharp.VO;

namespace Classmate_Base
{
    public static class Functions
    {
        public static void Init()
        {
        }
        public static void Setup()
        {
        }
    }
}
