/*
 * Exposes two keyless sets, LojaVendaTicket and GetNextPaymentSequence, on a context whose command
 * timeout follows its connection timeout.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace Beltaro.TeltaRen.Infrastructure.EntityFramework;

public class TeltaRenSequenceContext : DbContextBase
{
    public TeltaRenSequenceContext(IDatabaseProviderResolver databaseResolver): base(databaseResolver)
    {
        try
        {
            // Commands get the connection string's connect timeout in seconds, so a 30-second
            // connect timeout gives 30-second commands. Failures are ignored.
            this.Database.SetCommandTimeout(this.Database.GetDbConnection().ConnectionTimeout);
        }
        catch
        {
        }
    }

    public virtual DbSet<LojaVendaTicket> LojaVendaTicket { get; set; }
    public virtual DbSet<GetNextPaymentSequence> GetNextPaymentSequence { get; set; }
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<LojaVendaTicket>(e =>
        {
            // Keyless entities are read only through queries and are never change-tracked or
            // written by SaveChanges.
            e.HasNoKey();
        });
        modelBuilder.Entity<GetNextPaymentSequence>(e =>
        {
            e.HasNoKey();
        });
    }
}
