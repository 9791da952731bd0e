/*
 * Entity Framework Core context that exposes the user table, keyed on Usuario, and adds one custom
 * convention to the model's conventions before the model is built.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Conventions;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework;

/// <summary>
/// Context over the ERP users, read at sign-in.
/// </summary>
public class TeltaRenUserContext : DbContextBase
{
    public TeltaRenUserContext(IDatabaseProviderResolver databaseResolver) : base(databaseResolver)
    {
    }

    public virtual DbSet<User> Users { get; set; }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        => configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base configuration runs first, so the User key set below is applied on top of it.
        base.OnModelCreating(modelBuilder);

        modelBuilder.Entity<User>(entity =>
        {
            // Usuario is the primary key, so one context cannot track two users with the same
            // Usuario.
            entity.HasKey(e => e.Usuario);
        });
    }
}
