/*
 * Configures how Entity Framework Core maps CrmFidCpfBloqueioMotivo to table
 * LX_CRM.CRM_FID_CPF_BLOQUEIO_MOTIVO. Each row links a CrmFidCpfBloqueio to a
 * CrmFidCpfDesbloqueioMotivo through two foreign keys. EF calls Configure while it builds the
 * model. The explicit key, index and constraint names set here replace the names EF would
 * otherwise generate.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmFidCpfBloqueioMotivoMap: IEntityTypeConfiguration<CrmFidCpfBloqueioMotivo>
{
    public void Configure(EntityTypeBuilder<CrmFidCpfBloqueioMotivo> builder)
    {
        // Names the primary key constraint; without HasName EF would use its default PK_ naming.
        builder.HasKey(e => e.IdFidCpfBloqueioMotivo).HasName("XPK_CRM_FID_CPF_BLOQUEIO_MOTIVO");

        builder.ToTable("CRM_FID_CPF_BLOQUEIO_MOTIVO", "LX_CRM");

        // Plain, non-unique index on a foreign key column, named to replace EF's default IX_ name,
        // as is the next one.
        builder.HasIndex(e => e.IdFidCpfBloqueio, "IX_ID_FID_CPF_BLOQUEIO");

        builder.HasIndex(e => e.IdFidCpfDesbloqueioMotivo, "IX_ID_FID_CPF_DESBLOQUEIO_MOTIVO");

        // Unique per IdBeltaro, block and LxTipoBloqueio, so one block holds at most one reason
        // row of each block type; inserting a duplicate type fails in the database.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFidCpfBloqueio, e.LxTipoBloqueio }, "XAK1_CRM_FID_CPF_BLOQUEIO_MOTIVO").IsUnique();

        builder.Property(e => e.IdFidCpfBloqueioMotivo).HasColumnName("ID_FID_CPF_BLOQUEIO_MOTIVO");
        // Forced to the datetime column type instead of the provider default for DateTime, so
        // stored values follow that type's range and precision.
        builder.Property(e => e.DataAlteracao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO");
        builder.Property(e => e.DataCadastro)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.IdFidCpfBloqueio).HasColumnName("ID_FID_CPF_BLOQUEIO");
        builder.Property(e => e.IdFidCpfDesbloqueioMotivo).HasColumnName("ID_FID_CPF_DESBLOQUEIO_MOTIVO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaPermiteBloqueioAutomatico).HasColumnName("INDICA_PERMITE_BLOQUEIO_AUTOMATICO");
        builder.Property(e => e.LxTipoBloqueio).HasColumnName("LX_TIPO_BLOQUEIO");

        // ClientSetNull leaves the database constraint with no delete action. EF nulls
        // IdFidCpfBloqueio only on tracked motivo rows, so deleting a block while untracked motivo
        // rows still reference it fails on the constraint.
        builder.HasOne(d => d.IdFidCpfBloqueioNavigation).WithMany(p => p.CrmFidCpfBloqueioMotivos)
            .HasForeignKey(d => d.IdFidCpfBloqueio)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_FID_CPF_BLOQUE_24A09D07");

        // No OnDelete here, so EF's default applies: Cascade if IdFidCpfDesbloqueioMotivo is
        // non-nullable, ClientSetNull if it is nullable.
        builder.HasOne(d => d.IdFidCpfDesbloqueioMotivoNavigation).WithMany(p => p.CrmFidCpfBloqueioMotivos)
            .HasForeignKey(d => d.IdFidCpfDesbloqueioMotivo)
            .HasConstraintName("FK_CRM_FID_CPF_BLOQUE_4DF147CC");
    }
}
