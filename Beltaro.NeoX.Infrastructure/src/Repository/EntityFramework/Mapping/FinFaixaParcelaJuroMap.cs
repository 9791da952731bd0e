/*
 * Maps FinFaixaParcelaJuro onto LX_FIN.FIN_FAIXA_PARCELA_JUROS for EF Core, with a named key and
 * two fixed-precision columns. This configuration declares no indexes or relationships, including
 * for IdContratoCredito.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Classe EF Core Mapping para a Entidade FinFaixaParcelaJuro
    /// </summary>
    public class FinFaixaParcelaJuroMap : IEntityTypeConfiguration<FinFaixaParcelaJuro>
    {
        /// <summary>
        /// Configura o Mapping entre a tabela FIN_FAIXA_PARCELA_JUROS e a entidade FinFaixaParcelaJuro
        /// </summary>
        public void Configure(EntityTypeBuilder<FinFaixaParcelaJuro> builder)
        {
            // The key name contains a dot and the schema text, but it is one literal constraint
            // name, not a schema-qualified reference.
            builder.HasKey(e => e.IdFaixaParcelaJuros)
                    .HasName("PK_LX_FIN.FIN_FAIXA_PARCELA_JUROS");

            builder.ToTable("FIN_FAIXA_PARCELA_JUROS", "LX_FIN");

            builder.Property(e => e.IdFaixaParcelaJuros)
                    .HasColumnName("ID_FAIXA_PARCELA_JUROS");

            // numeric(10, 6) keeps six decimal places and four integer digits, so the largest
            // magnitude is 9999.999999, and 0.0125 is stored as 0.012500. JurosFaixa uses the same
            // type.
            builder.Property(e => e.DescontoFaixa)
                    .HasColumnType("numeric(10, 6)")
                    .HasColumnName("DESCONTO_FAIXA");

            builder.Property(e => e.FaixaParcelas)
            .HasColumnName("FAIXA_PARCELAS");

            builder.Property(e => e.IdContratoCredito)
            .HasColumnName("ID_CONTRATO_CREDITO");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

            builder.Property(e => e.JurosFaixa)
                    .HasColumnType("numeric(10, 6)")
                    .HasColumnName("JUROS_FAIXA");
        }
    }
}
