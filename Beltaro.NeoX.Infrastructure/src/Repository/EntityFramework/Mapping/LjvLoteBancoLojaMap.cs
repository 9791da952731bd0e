/*
 * Maps the LjvLoteBancoLoja entity onto table LJV_LOTE_BANCO_LOJA in schema LX_LJV for Entity
 * Framework Core. It gives the key, every column and five indexes explicit database names.
 * Configure only declares model metadata while EF Core builds the model, and it reads or writes no
 * rows. The fixed names let the model line up with database objects that already carry them.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvLoteBancoLojaMap : IEntityTypeConfiguration<LjvLoteBancoLoja>
    {
        public void Configure(EntityTypeBuilder<LjvLoteBancoLoja> builder)
        {
            // The primary key constraint takes an explicit name instead of EF Core's PK_
            // convention, so the generated schema matches XPK_LJV_LOTE_BANCO_LOJA.
            builder.HasKey(e => e.IdLoteBancoLoja)
                    .HasName("XPK_LJV_LOTE_BANCO_LOJA");

            builder.ToTable("LJV_LOTE_BANCO_LOJA", "LX_LJV");

            // Both composite indexes lead with IdBeltaro and Tabela, so they serve lookups that
            // filter on those before NumeroLote. Fill factor 95 leaves 5% free space per page for
            // inserts.
            builder.HasIndex(e => new { e.IdBeltaro, e.Tabela, e.NumeroLote }, "XIE1_LJV_LOTE_BANCO_LOJA")
                .HasFillFactor(95);

            // Placing FiltroChaveInt1 before NumeroLote lets a query that filters IdBeltaro,
            // Tabela and FiltroChaveInt1 seek directly and read the lots already ordered by
            // NumeroLote.
            builder.HasIndex(e => new { e.IdBeltaro, e.Tabela, e.FiltroChaveInt1, e.NumeroLote }, "XIE2_LJV_LOTE_BANCO_LOJA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.DataHoraRegistro, "XIE3_LJV_LOTE_BANCO_LOJA");

            builder.HasIndex(e => new { e.Tabela, e.NumeroLote }, "XIE4_LJV_LOTE_BANCO_LOJA");

            builder.HasIndex(e => e.DataHoraRegistro, "XIE5_LJV_LOTE_BANCO_LOJA");

            builder.Property(e => e.IdLoteBancoLoja)
                .HasColumnName("ID_LOTE_BANCO_LOJA");

            // With a SQL default set, EF Core leaves this column out of an INSERT while the
            // property still holds default(DateTime), so the server's getdate() stamps the row;
            // any other value is sent as is.
            builder.Property(e => e.DataHoraRegistro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_REGISTRO")
                .HasDefaultValueSql("(getdate())");

            // This maps to a non-Unicode char(50), so stored values are padded with spaces to 50
            // characters and may come back with trailing spaces.
            builder.Property(e => e.FiltroChaveChar1)
                .HasMaxLength(50)
                .IsUnicode(false)
                .IsFixedLength(true)
                .HasColumnName("FILTRO_CHAVE_CHAR1");

            builder.Property(e => e.FiltroChaveGuid1)
                .HasColumnName("FILTRO_CHAVE_GUID1");

            builder.Property(e => e.FiltroChaveGuid2)
                .HasColumnName("FILTRO_CHAVE_GUID2");

            builder.Property(e => e.FiltroChaveGuid3)
                .HasColumnName("FILTRO_CHAVE_GUID3");

            builder.Property(e => e.FiltroChaveInt1)
                .HasColumnName("FILTRO_CHAVE_INT1");

            builder.Property(e => e.FiltroChaveInt2)
                .HasColumnName("FILTRO_CHAVE_INT2");

            builder.Property(e => e.FiltroChaveInt3)
                .HasColumnName("FILTRO_CHAVE_INT3");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxTipoOperacao)
                .HasColumnName("LX_TIPO_OPERACAO");

            builder.Property(e => e.NumeroLote)
                .HasColumnName("NUMERO_LOTE");

            builder.Property(e => e.Tabela)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("TABELA");

        }
    }
}
