/*
 * Configures how EF Core maps CrmCarteira onto the LX_CRM.CRM_CARTEIRA table. It sets the named
 * key, the column names and the four datetime columns, the lookup indexes, and the links from each
 * portfolio row to one store through IdLoja and one salesperson through IdVendedor. EF Core runs
 * Configure while it builds the model, once this configuration is applied to a context, and the
 * names given here are the ones migrations use when creating or comparing the schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmCarteiraMap : IEntityTypeConfiguration<CrmCarteira>
    {
        public void Configure(EntityTypeBuilder<CrmCarteira> builder)
        {
            // Naming the key constraint makes the generated schema use XPK_CRM_CARTEIRA instead of
            // EF's default PK_ name.
            builder.HasKey(e => e.IdCarteira).HasName("XPK_CRM_CARTEIRA");

            builder.ToTable("CRM_CARTEIRA", "LX_CRM");

            // IdLoja and IdVendedor get their own indexes because the composite unique index below
            // starts with IdBeltaro, so lookups by store or salesperson alone cannot seek on it.
            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

            // A given IdBeltaro, store and salesperson may share only one portfolio row; inserting
            // a second with the same trio fails in the database on this unique index.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdLoja, e.IdVendedor }, "XAK1_ONF_CARTEIRA")
                .IsUnique();

            builder.Property(e => e.IdCarteira)
                .HasColumnName("ID_CARTEIRA");
            // The date columns are pinned to the datetime column type, so migrations create them
            // as that type rather than the provider's default for DateTime.
            builder.Property(e => e.DataAbertura)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ABERTURA");
            builder.Property(e => e.DataEncerramento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENCERRAMENTO");
            builder.Property(e => e.DataInativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INATIVACAO");
            builder.Property(e => e.DataReativacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REATIVACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
            builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
            builder.Property(e => e.InativoParaAlocacao).HasColumnName("INATIVO_PARA_ALOCACAO");
            builder.Property(e => e.IndicaCarteiraTransicao).HasColumnName("INDICA_CARTEIRA_TRANSICAO");

            // ClientSetNull puts no cascade on the database constraint. When a tracked store is
            // deleted, EF nulls IdLoja on the portfolios it has loaded, and any portfolio that is
            // not loaded makes the database reject the delete.
            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.CrmCarteiras)
                .HasForeignKey(d => d.IdLoja)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_CARTEIRA_8F8CDB82");

            // No OnDelete is given, so EF takes its default from IdVendedor's nullability: cascade
            // if the key is required, ClientSetNull if it is optional.
            builder.HasOne(d => d.IdVendedorNavigation).WithMany(p => p.CrmCarteiras)
                .HasForeignKey(d => d.IdVendedor)
                .HasConstraintName("FK_CRM_CARTEIRA_7FE1F596");
        }
    }
}
