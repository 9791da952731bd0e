/*
 * Maps CrmStageClienteConsolidado onto table CRM_STAGE_CLIENTE_CONSOLIDADO in schema LX_CRM for
 * Entity Framework Core. Each row holds purchase dates, counts, a paid total and three category
 * references for an IdCrmPfj and MesAno.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmStageClienteConsolidadoMap : IEntityTypeConfiguration<CrmStageClienteConsolidado>
    {
        public void Configure(EntityTypeBuilder<CrmStageClienteConsolidado> builder)
        {
            // These rows are keyless, so EF Core never tracks them: they can be queried, but
            // SaveChanges cannot insert, update or delete them.
            builder.HasNoKey();

            builder.ToTable("CRM_STAGE_CLIENTE_CONSOLIDADO", "LX_CRM");

            builder.Property(e => e.DataUltimaCompra)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ULTIMA_COMPRA");

            builder.Property(e => e.DiasSemCompra).HasColumnName("DIAS_SEM_COMPRA");

            builder.Property(e => e.IdCategoriaFaixaFrequencia).HasColumnName("ID_CATEGORIA_FAIXA_FREQUENCIA");

            builder.Property(e => e.IdCategoriaFaixaRecencia).HasColumnName("ID_CATEGORIA_FAIXA_RECENCIA");

            builder.Property(e => e.IdCategoriaFaixaValor).HasColumnName("ID_CATEGORIA_FAIXA_VALOR");

            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");

            // Marks the column as filled by the database on insert. Because the entity has no key,
            // EF Core does not use this column to identify rows.
            builder.Property(e => e.IdCrmStageClienteConsolidado)
                .ValueGeneratedOnAdd()
                .HasColumnName("ID_CRM_STAGE_CLIENTE_CONSOLIDADO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.MesAno)
                .HasColumnType("datetime")
                .HasColumnName("MES_ANO");

            builder.Property(e => e.QtdeComprasTotal).HasColumnName("QTDE_COMPRAS_TOTAL");

            builder.Property(e => e.QtdeComprasUltimos12Meses).HasColumnName("QTDE_COMPRAS_ULTIMOS_12_MESES");

            // numeric(14, 2) holds 12 digits before the point and 2 after. The largest value is
            // 999999999999.99, and extra decimals are lost, so 10.456 is kept to two places.
            builder.Property(e => e.ValorTotalPagoCliente)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_TOTAL_PAGO_CLIENTE");
        }
    }
}
