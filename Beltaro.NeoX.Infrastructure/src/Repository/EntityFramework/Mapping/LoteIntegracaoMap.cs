/*
 * Maps LoteIntegracao to the dbo.LOTE_INTEGRACAO table for Entity Framework Core, naming the
 * primary key constraint and every column explicitly so the property names do not have to match
 * the database names.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LoteIntegracaoMap : IEntityTypeConfiguration<LoteIntegracao>
    {
        public void Configure(EntityTypeBuilder<LoteIntegracao> builder)
        {
            // The key is declared nonclustered, a SQL Server-specific setting that shapes the
            // schema EF Core generates and does not change queries against an existing table.
            builder.HasKey(k => k.IDLote).HasName("ID_LOTE").IsClustered(false);
            builder.ToTable("LOTE_INTEGRACAO", "dbo");

            builder.Property(e => e.IDLote).HasColumnName("ID_LOTE");
            builder.Property(e => e.DataCadastro).HasColumnName("DATA_CADASTRO");
            builder.Property(e => e.Status).HasColumnName("STATUS");
            builder.Property(e => e.TipoIntegracao).HasColumnName("TIPO_INTEGRACAO");
            builder.Property(e => e.IDIntegracao).HasColumnName("ID_INTEGRACAO");
            builder.Property(e => e.TotalItens).HasColumnName("TOTAL_ITENS");
            builder.Property(e => e.ItensComErro).HasColumnName("ITENS_COM_ERRO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.Versao).HasColumnName("VERSAO");
            builder.Property(e => e.IdGpcon).HasColumnName("ID_GPCON");
        }
    }
}
