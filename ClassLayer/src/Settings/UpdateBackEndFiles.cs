using DataLayer;

namespace ClassLayer.Settings
{
    /// <summary>
    /// Runs the database update scripts that come with a program update, one file at a time.
    /// </summary>
    public class UpdateBackEndFiles : DataAccessLayer
    {
        /// <summary>
        /// Runs one script file (GO-separated batches) on the program's database; false, after a
        /// message, when any batch fails.
        /// </summary>
        public bool RunScript(string PathScript)
        {
            connect();
            bool result = docommand_RunScript(PathScript);
            disconnect();
            return result;
        }
    }
}
