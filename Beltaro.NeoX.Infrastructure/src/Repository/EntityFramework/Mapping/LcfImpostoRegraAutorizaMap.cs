/*
 * Configures EF Core's mapping of one entity: its key, its table and schema, a column name per
 * property, and a many-to-one link from IdImpostoRegra to the LcfImpostoRegraAutorizas collection
 * of the rule.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the acceptances of a tax exception rule (LcfImpostoRegraAutoriza) onto LX_LCF.LCF_IMPOSTO_REGRA_AUTORIZA; each row belongs to one LcfImpostoRegra.
/// </summary>
public class LcfImpostoRegraAutorizaMap : IEntityTypeConfiguration<LcfImpostoRegraAutoriza>
{
    public void Configure(EntityTypeBuilder<LcfImpostoRegraAutoriza> builder)
    {
        builder.HasKey(e => e.IdLcfImpostoRegraAutoriza);

        builder.ToTable("LCF_IMPOSTO_REGRA_AUTORIZA", "LX_LCF");

        builder.Property(e => e.IdLcfImpostoRegraAutoriza).HasColumnName("ID_LCF_IMPOSTO_REGRA_AUTORIZA");
        builder.Property(e => e.IdImpostoRegra).HasColumnName("ID_IMPOSTO_REGRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.LxTipoAceite).HasColumnName("LX_TIPO_ACEITE");
        builder.Property(e => e.DataAceite).HasColumnName("DATA_ACEITE");

        // With ClientSetNull, deleting a rule through EF sets IdImpostoRegra to null on the
        // acceptances EF is tracking instead of deleting them, and the foreign key in the model
        // carries no cascade action.
        builder.HasOne(d => d.IdImpostoRegraNavigation).WithMany(p => p.LcfImpostoRegraAutorizas)
            .HasForeignKey(d => d.IdImpostoRegra)
            .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
