/*
 * Declares the shared static flag t_info in Global.Functions.
 */
namespace Global
{
	public static partial class Functions
	{
		public static bool t_info;
	}
}
