/*
 * A program row: the decimal key ProgramCode and its name.
 */
using System.ComponentModel.DataAnnotations;

namespace AlroTec
{
    public class TblProgram
    {
        [Key]
        public decimal ProgramCode { get; set; }
        public string Program { get; set; }
    }
}
