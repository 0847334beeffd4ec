/*
 * Groups four settable string properties describing a customer, its domain name, port and start
 * program.
 */
namespace RDP_TEST3.ProjectClass
{
    internal class RDPCust
    {
        public string CustomerID { get; set; }
        public string DomainName { get; set; }
        public string DomainPort { get; set; }
        public string StartProgram { get; set; }
    }
}
