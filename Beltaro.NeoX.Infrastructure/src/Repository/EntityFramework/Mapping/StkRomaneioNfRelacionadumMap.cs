/*
 * Configures the EF Core mapping of the invoices related to a romaneio onto
 * STK_ROMANEIO_NF_RELACIONADA in schema LX_STK. Besides the key and the column names, it declares
 * three named indexes and two relationships. One relationship points to a fiscal model and the
 * other to an issuing party, and each of those exposes a StkRomaneioNfRelacionada collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkRomaneioNfRelacionadumMap : IEntityTypeConfiguration<StkRomaneioNfRelacionadum>
    {
        public void Configure(EntityTypeBuilder<StkRomaneioNfRelacionadum> builder)
        {
            builder.HasKey(e => e.IdRomaneioNfRelacionada).HasName("XPK_STK_ROMANEIO_NF_RELACIONADA");

            builder.ToTable("STK_ROMANEIO_NF_RELACIONADA", "LX_STK");

            // The names passed to HasIndex become the database index names in migrations, and none
            // of these indexes is marked unique.
            builder.HasIndex(e => e.IdModeloFiscal, "IX_ID_MODELO_FISCAL");

            builder.HasIndex(e => e.IdPfjEmitente, "IX_ID_PFJ_EMITENTE");

            // The composite index keeps the column order IdBeltaro, CnpjEmitenteNf, SerieNf,
            // NumeroNf. Queries that filter on a leading prefix of these columns, for example
            // IdBeltaro and CnpjEmitenteNf, can seek on it.
            builder.HasIndex(e => new { e.IdBeltaro, e.CnpjEmitenteNf, e.SerieNf, e.NumeroNf }, "XAK1_STK_ROMANEIO_NF_RELACIONADA");

            builder.Property(e => e.IdRomaneioNfRelacionada).HasColumnName("ID_ROMANEIO_NF_RELACIONADA");
            builder.Property(e => e.ChaveAcessoNf)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("CHAVE_ACESSO_NF");
            builder.Property(e => e.CnpjEmitenteNf)
                .IsRequired()
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_EMITENTE_NF");
            // The datetime column type replaces EF's default datetime2, so stored dates get the
            // lower precision and narrower range of SQL Server datetime.
            builder.Property(e => e.DataEmissaoNf)
                .HasColumnType("datetime")
                .HasColumnName("DATA_EMISSAO_NF");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdModeloFiscal).HasColumnName("ID_MODELO_FISCAL");
            builder.Property(e => e.IdPfjEmitente).HasColumnName("ID_PFJ_EMITENTE");
            builder.Property(e => e.NumeroNf).HasColumnName("NUMERO_NF");
            builder.Property(e => e.SerieNf)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("SERIE_NF");

            // With ClientSetNull, deleting a tracked fiscal model makes EF null IdModeloFiscal on
            // related invoices that are already loaded instead of deleting them.
            builder.HasOne(d => d.IdModeloFiscalNavigation).WithMany(p => p.StkRomaneioNfRelacionada)
                .HasForeignKey(d => d.IdModeloFiscal)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_ROMANEIO_NF_RE_6F10C252");

            // No OnDelete is set here, so EF's convention applies: cascade if IdPfjEmitente is
            // non-nullable, or ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdPfjEmitenteNavigation).WithMany(p => p.StkRomaneioNfRelacionada)
                .HasForeignKey(d => d.IdPfjEmitente)
                .HasConstraintName("FK_STK_ROMANEIO_NF_RE_A3C5E87C");
        }
    }
}
