/*
 * A user row keyed by the decimal UserCode, holding the name and password that the login compares.
 */
using System.ComponentModel.DataAnnotations;

namespace AlroTec
{
    public class TblUser
    {
        [Key]
        public decimal UserCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
