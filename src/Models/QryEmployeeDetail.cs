/*
 * Holds one employee's details, keyed by the decimal EmployeeCode. Apart from a nullable Date,
 * every field is free text. The export tests read these fields back from downloaded files under
 * labels such as "Company Name:".
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AlroTec
{
    public class QryEmployeeDetail
    {
        [Key]
        public decimal EmployeeCode { get; set; }
        public DateTime? Date { get; set; }
        public string CompanyName { get; set; }
        public string EmployeeName { get; set; }
        public string Designation { get; set; }
        public string Contact1 { get; set; }
        public string Contact2 { get; set; }
        public string PTCL { get; set; }
        public string Anydesk { get; set; }
        public string Program { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string LocationLinks { get; set; }
        public string Description { get; set; }
    }
}
