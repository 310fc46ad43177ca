namespace Classmate_Sql
{
    public static class SQLUtils
    {
        /// <summary>
        /// A new empty file in the temp folder for a long column's data; "" when none can be made.
        /// </summary>
        public static string _GetTempFileName()
        {
            try
            {
                return System.IO.Path.GetTempFileName();
            }
            catch (System.IO.IOException)
            {
                return "";
            }
        }
    }
}
