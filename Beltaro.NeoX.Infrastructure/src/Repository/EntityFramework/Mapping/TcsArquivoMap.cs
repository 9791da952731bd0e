/*
 * Maps TcsArquivo to table LX_TCS.TCS_ARQUIVO, with a named primary key on IdArquivo, a unique
 * index on CodArquivo, and the name, length, nullability and non-Unicode storage of each text
 * column. No relationships are configured here; the TcsArquivoItems and TcsArquivoLogs collections
 * are bound from the dependent side in TcsArquivoItemMap and TcsArquivoLogMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsArquivoMap : IEntityTypeConfiguration<TcsArquivo>
{
    public void Configure(EntityTypeBuilder<TcsArquivo> builder)
    {
        builder.HasKey(e => e.IdArquivo).HasName("XPK_TCS_ARQUIVO");

        builder.ToTable("TCS_ARQUIVO", "LX_TCS");

        // IsUnique makes the database reject a second row with the same COD_ARQUIVO, so a
        // duplicate code surfaces as an exception from SaveChanges.
        builder.HasIndex(e => e.CodArquivo, "XAK1_TCS_ARQUIVO").IsUnique();

        builder.Property(e => e.IdArquivo).HasColumnName("ID_ARQUIVO");
        builder.Property(e => e.ArquivoDll)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("ARQUIVO_DLL");
        builder.Property(e => e.CaminhoArquivo)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("CAMINHO_ARQUIVO");
        builder.Property(e => e.Classe)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("CLASSE");
        builder.Property(e => e.CodArquivo)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_ARQUIVO");
        // IsFixedLength with HasMaxLength(1) gives a fixed one-character column, unlike
        // LX_FORMATO_DATA below, which has the same length but stays variable-length.
        builder.Property(e => e.Delimitador)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("DELIMITADOR");
        builder.Property(e => e.DescArquivo)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("DESC_ARQUIVO");
        builder.Property(e => e.DetalheArquivo)
            .HasMaxLength(1000)
            .IsUnicode(false)
            .HasColumnName("DETALHE_ARQUIVO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxFormatoData)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("LX_FORMATO_DATA");
        // Fixed at one character like Delimitador, but IsRequired also makes this column NOT NULL.
        builder.Property(e => e.LxTipoArquivo)
            .IsRequired()
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("LX_TIPO_ARQUIVO");
        builder.Property(e => e.Metodo)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("METODO");
        builder.Property(e => e.NomeArquivo)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NOME_ARQUIVO");
        builder.Property(e => e.TagMestre)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("TAG_MESTRE");
        builder.Property(e => e.Xmlns)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("XMLNS");
        // With no HasMaxLength, XSD gets the provider's unbounded non-Unicode type instead of a
        // sized column.
        builder.Property(e => e.Xsd)
            .IsUnicode(false)
            .HasColumnName("XSD");
    }
}
