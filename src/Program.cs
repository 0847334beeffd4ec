using RDP_TEST3.ProjectClass;
using System;

namespace RDP_TEST3
{
    static class Program
    {
        /// <summary>
        /// Sets up the data folder, the tables and the CF row, in that order.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CreateTable.CreateTableAll();
            CreateTable.Create_Cust();
            CreateTable.Create_TName();
            CreateTable.Insert_CF();
        }
    }
}
