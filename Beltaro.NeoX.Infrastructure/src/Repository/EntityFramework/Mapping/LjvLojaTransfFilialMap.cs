/*
 * Maps the LjvLojaTransfFilial entity onto table LX_LJV.LJV_LOJA_TRANSF_FILIAL, setting its key,
 * column names and types, two indexes and its links to a filial row and a loja row. EF Core calls
 * Configure while it builds the model, so these settings apply to every query and save through a
 * context that registers this class.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLojaTransfFilialMap : IEntityTypeConfiguration<LjvLojaTransfFilial>
{
    public void Configure(EntityTypeBuilder<LjvLojaTransfFilial> builder)
    {
        builder.HasKey(e => e.IdLjvLojaTransfFilial).HasName("XPK_LJV_LOJA_TRANSF_FILIAL");

        builder.ToTable("LJV_LOJA_TRANSF_FILIAL", schema: "LX_LJV");

        // Each foreign-key column gets its own named index, so joins and lookups from either
        // parent can seek instead of scan.
        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.Property(e => e.IdLjvLojaTransfFilial).HasColumnName("ID_LJV_LOJA_TRANSF_FILIAL");
        // SQL Server datetime keeps about 3 ms precision, so finer DateTime ticks come back
        // rounded.
        builder.Property(e => e.DataAtivacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATIVACAO");
        builder.Property(e => e.DataCadastro)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.DataProcessamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IndicaTransfEstoque).HasColumnName("INDICA_TRANSF_ESTOQUE");
        builder.Property(e => e.IndicaTransfVendedor).HasColumnName("INDICA_TRANSF_VENDEDOR");

        // ClientSetNull puts no cascade on the database constraint. When a parent is deleted, EF
        // nulls IdFilialPfj only on dependents it is tracking.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LjvLojaTransfFilials)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LOJA_TRANSF_FI_C5DAB32E");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvLojaTransfFilials)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LOJA_TRANSF_FI_CD0B264A");
    }
}
