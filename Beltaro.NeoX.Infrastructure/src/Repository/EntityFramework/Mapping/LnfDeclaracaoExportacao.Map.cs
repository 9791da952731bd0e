/*
 * Maps LnfDeclaracaoExportacao to LX_LNF.LNF_DECLARACAO_EXPORTACAO, with one key and no indexes or
 * relationships, so only the column names and types below shape its SQL.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfDeclaracaoExportacaoMap : IEntityTypeConfiguration<LnfDeclaracaoExportacao>
    {
        public void Configure(EntityTypeBuilder<LnfDeclaracaoExportacao> builder)
        {
            builder.HasKey(e => e.IdDeclaracaoExportacao).HasName("PK_LX_LNF.LNF_DECLARACAO_EXPORTACAO");

            builder.ToTable("LNF_DECLARACAO_EXPORTACAO", "LX_LNF");

            builder.Property(e => e.IdDeclaracaoExportacao)
                .HasColumnName("ID_DECLARACAO_EXPORTACAO");
            // SQL Server datetime starts at 1753 and rounds times to about 3 ms, so saved DateTime
            // values can read back slightly changed.
            builder.Property(e => e.DataDeclaracao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DECLARACAO");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.LxTipoDeclaracaoExportacao)
                .HasColumnName("LX_TIPO_DECLARACAO_EXPORTACAO");
            // This makes a required varchar(12), so a number longer than 12 characters does not
            // fit the column.
            builder.Property(e => e.NumeroDeclaracao)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(12)
                .HasColumnName("NUMERO_DECLARACAO");
        }
    }
}
