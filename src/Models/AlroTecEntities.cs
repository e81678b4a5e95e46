/*
 * An Entity Framework context on the AlroTecEntities connection string, exposing employee details,
 * programs and users.
 */
using System.Data.Entity;

namespace AlroTec
{
    public class AlroTecEntities : DbContext
    {
        public AlroTecEntities() : base("name=AlroTecEntities") {
        }

        public DbSet<QryEmployeeDetail> QryEmployeeDetails { get; set; }
        public DbSet<TblProgram> TblPrograms { get; set; }
        public DbSet<TblUser> TblUsers { get; set; }
    }
}
