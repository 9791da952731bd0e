/*
 * Maps LnfRegistroExportacao to LX_LNF.LNF_REGISTRO_EXPORTACAO for EF Core. It names the key,
 * indexes the declaration and destination-country ids, sets column names and types, and links each
 * row to its export declaration. Three number columns are required varchar fields with fixed caps,
 * so a save fails at the database if any of them is null or too long.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public  class LnfRegistroExportacaoMap :IEntityTypeConfiguration<LnfRegistroExportacao>
    {
        public  void Configure(EntityTypeBuilder<LnfRegistroExportacao> builder)
        {
            // The key name contains the schema and a dot, but it is only a constraint name string.
            // EF does not read it as schema-qualified.
            builder.HasKey(e => e.IdRegistroExportacao)
                .HasName("PK_LX_LNF.LNF_REGISTRO_EXPORTACAO");

            builder.ToTable("LNF_REGISTRO_EXPORTACAO", "LX_LNF");

            builder.HasIndex(e => e.IdDeclaracaoExportacao, "IX_ID_DECLARACAO_EXPORTACAO");

            // IdPaisDestino is indexed and mapped as a plain column; no relationship for it is
            // configured in this map.
            builder.HasIndex(e => e.IdPaisDestino, "IX_ID_PAIS_DESTINO");

            builder.Property(e => e.IdRegistroExportacao)
                .HasColumnName("ID_REGISTRO_EXPORTACAO");

            builder.Property(e => e.AtoDrawback)
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("ATO_DRAWBACK");

            builder.Property(e => e.DataAverbacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_AVERBACAO");

            builder.Property(e => e.DataConhecimentoEmbarque)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CONHECIMENTO_EMBARQUE");

            builder.Property(e => e.DataRegistro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REGISTRO");

            builder.Property(e => e.IdDeclaracaoExportacao).HasColumnName("ID_DECLARACAO_EXPORTACAO");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPaisDestino).HasColumnName("ID_PAIS_DESTINO");

            builder.Property(e => e.LxNaturezaExportacao).HasColumnName("LX_NATUREZA_EXPORTACAO");

            builder.Property(e => e.LxTipoConhecimentoEmbarque).HasColumnName("LX_TIPO_CONHECIMENTO_EMBARQUE");

            // IsRequired makes the column NOT NULL. EF Core does not validate this before saving,
            // so a null string goes to SQL Server and is rejected there.
            builder.Property(e => e.NumeroConhecimentoEmbarque)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_CONHECIMENTO_EMBARQUE");

            builder.Property(e => e.NumeroMemorando)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_MEMORANDO");

            builder.Property(e => e.NumeroRegistro)
                .IsRequired()
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("NUMERO_REGISTRO");

            // No OnDelete is given, so EF's convention applies. Deletes cascade if
            // IdDeclaracaoExportacao is non-nullable and use ClientSetNull if it is nullable.
            builder.HasOne(d => d.IdDeclaracaoExportacaoNavigation)
                .WithMany(p => p.LnfRegistroExportacaos)
                .HasForeignKey(d => d.IdDeclaracaoExportacao)
                .HasConstraintName("FK_LNF_REGISTRO_EXPOR_29716A1E");

        }
    }
}
