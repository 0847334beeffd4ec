using Microsoft.Data.Sqlite;
using System.IO;

namespace RDP_TEST3.ProjectClass
{
    internal class Global
    {
        public Global()
        {

        }
        public static string defaultFileLocation = @"C:\KGYLDATA\JALVANIX\ELDENEX";
        public static string databaseName = "jalvanixDB.db";
        /// <summary>
        /// Static fields initialize in textual order, so defaultFileLocation is already set here.
        /// This gives "C:\KGYLDATA\JALVANIX\ELDENEX\jalvanixDB.db". Reassigning defaultFileLocation
        /// later does not update this string.
        /// </summary>
        public static string JALVANIXConnection = $@"Data Source={Path.Combine(defaultFileLocation, databaseName)}";
        public static string defaultLogLocation = @"C:\KGYLDATA\JALVANIX\WFBackNotify\logs";
        public static string AutoRun = @"NO";
        public static string JALVANIXAddress = @"http://203.0.113.10/CUST/RDPCUSTOMER";
    }
}
