/*
 * Keeps one static connection string that the whole process shares.
 */
namespace DataLayer
{
    /// <summary>
    /// With no access modifier this class is internal to its assembly.
    /// </summary>
    class DataLayer_Connection_String_Class
    {
        public static string DataLayer_ConnectionString = "";
    }
}
