/*
 * Maps FinContratoCreditoMov onto table FIN_CONTRATO_CREDITO_MOV in schema LX_FIN with its key,
 * column names and types. It also links each movement through IdContratoCreditoDependente to a
 * principal whose FinContratoCreditoMovs collection holds it.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContratoCreditoMovMap : IEntityTypeConfiguration<FinContratoCreditoMov>
{
    public void Configure(EntityTypeBuilder<FinContratoCreditoMov> builder)
    {
        builder.HasKey(e => e.IdContratoCreditoMov).HasName("XPK_FIN_CONTRATO_CREDITO_MOV");

        builder.ToTable("FIN_CONTRATO_CREDITO_MOV", "LX_FIN");

        builder.HasIndex(e => e.IdContratoCreditoDependente, "IX_ID_CONTRATO_CREDITO_DEPENDENTE");

        builder.Property(e => e.IdContratoCreditoMov).HasColumnName("ID_CONTRATO_CREDITO_MOV");
        builder.Property(e => e.IdAtendimento).HasColumnName("ID_ATENDIMENTO");
        builder.Property(e => e.IdContratoCreditoDependente).HasColumnName("ID_CONTRATO_CREDITO_DEPENDENTE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxStatusContratoCreditoMov).HasColumnName("LX_STATUS_CONTRATO_CREDITO_MOV");
        // numeric(13, 2) allows 11 integer digits and 2 decimals.
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(13, 2)")
            .HasColumnName("VALOR_MOV");
        builder.Property(e => e.Vencimento).HasColumnType("datetime").HasColumnName("VENCIMENTO");

        // ClientSetNull makes EF Core null the foreign key only on movements it is tracking when
        // the principal is deleted. The database constraint takes no action, so deleting a
        // principal that still has untracked movements fails.
        builder.HasOne(d => d.IdContratoCreditoDependenteNavigation).WithMany(p => p.FinContratoCreditoMovs)
            .HasForeignKey(d => d.IdContratoCreditoDependente)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_CONTRATO_CREDI_6C1464E7");
    }
}
