/*
 * Maps the fields of a file item to LX_TCS.TCS_ARQUIVO_ITEM_CAMPO for Entity Framework Core,
 * setting column names, text lengths and the foreign key to the owning item. Each field has a tag,
 * a data type code, a size, decimals, an order, and flags named for key and not-null.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsArquivoItemCampoMap
    : IEntityTypeConfiguration<TcsArquivoItemCampo>
{
        public void Configure(EntityTypeBuilder<TcsArquivoItemCampo> builder)
        {
            builder.HasKey(e => e.IdArquivoItemCampo).HasName("XPK_TCS_ARQUIVO_ITEM_CAMPO");

            builder.ToTable("TCS_ARQUIVO_ITEM_CAMPO", "LX_TCS");

            builder.HasIndex(e => e.IdArquivoItem, "IX_ID_ARQUIVO_ITEM");

            builder.Property(e => e.IdArquivoItemCampo).HasColumnName("ID_ARQUIVO_ITEM_CAMPO");
            builder.Property(e => e.ChaveIdentificacao)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("CHAVE_IDENTIFICACAO");
            builder.Property(e => e.Decimais).HasColumnName("DECIMAIS");
            builder.Property(e => e.IdArquivoItem).HasColumnName("ID_ARQUIVO_ITEM");
            builder.Property(e => e.IndicaNotnull).HasColumnName("INDICA_NOTNULL");
            builder.Property(e => e.IndicaPk).HasColumnName("INDICA_PK");
            // This code is not marked required here, unlike LxTipoDado below. Both are
            // fixed-length codes, so a value shorter than its column is padded with spaces: a
            // two-letter type code, for example, is stored as three characters.
            builder.Property(e => e.LxFormatoData)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_FORMATO_DATA");
            builder.Property(e => e.LxTipoDado)
                .IsRequired()
                .HasMaxLength(3)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_TIPO_DADO");
            builder.Property(e => e.Ordem).HasColumnName("ORDEM");
            // TagCampo is required and limited to 40 non-Unicode characters, while
            // ChaveIdentificacao above is not marked required and allows 25.
            builder.Property(e => e.TagCampo)
                .IsRequired()
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("TAG_CAMPO");
            builder.Property(e => e.Tamanho).HasColumnName("TAMANHO");

            builder.HasOne(d => d.IdArquivoItemNavigation).WithMany(p => p.TcsArquivoItemCampos)
                .HasForeignKey(d => d.IdArquivoItem)
                .HasConstraintName("FK_TCS_ARQUIVO_ITEM_C_1452310F");
        }
}
