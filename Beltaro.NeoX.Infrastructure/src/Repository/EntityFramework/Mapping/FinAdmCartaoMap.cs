/*
 * Maps the FinAdmCartao entity onto the LX_FIN.FIN_ADM_CARTAO table for EF Core. Configure names
 * the primary key, the indexes and every column, sets string lengths, decimal precisions and
 * database defaults, and wires three foreign keys to parent entities. Once applied to a model,
 * these settings shape each query and save of this entity and any schema generated from the model.
 * FinAdmCartaoTarifaMap points its IdAdmCartao foreign key back at this table through the
 * FinAdmCartaoTarifas collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinAdmCartaoMap : IEntityTypeConfiguration<FinAdmCartao>
{
    public void Configure(EntityTypeBuilder<FinAdmCartao> builder)
    {
        // The constraint name only matters when EF Core creates or migrates the schema; lookups
        // and saves use the IdAdmCartao value alone.
        builder.HasKey(e => e.IdAdmCartao).HasName("XPK_FIN_ADM_CARTAO");

        builder.ToTable("FIN_ADM_CARTAO", "LX_FIN");

        // These three indexes cover the foreign-key columns wired up at the end of Configure and
        // are not unique, so many rows may share each of these ids.
        builder.HasIndex(e => e.IdContaDespesaTaxaAdministracao, "IX_ID_CONTA_DESPESA_TAXA_ADMINISTRACAO");

        builder.HasIndex(e => e.IdCredenciadoraCartao, "IX_ID_CREDENCIADORA_CARTAO");

        builder.HasIndex(e => e.IdTefRedeBandeira, "IX_ID_TEF_REDE_BANDEIRA");

        // A given IdBeltaro, ExIdBeltaro and ExIdAdmCartao combination may appear on only one row;
        // saving a duplicate fails with a unique-key violation.
        builder.HasIndex(e => new { e.IdBeltaro, e.ExIdBeltaro, e.ExIdAdmCartao }, "UQ__FIN_ADM___C568353C889E8157").IsUnique();

        builder.Property(e => e.IdAdmCartao)
            .HasColumnName("ID_ADM_CARTAO");
        // Required and stored as varchar(10): characters outside the column's code page are not
        // kept, and a code longer than 10 characters is rejected by the database on save.
        builder.Property(e => e.CodAdmCartao)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_ADM_CARTAO");
        builder.Property(e => e.DescAdmCartao)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ADM_CARTAO");
        // When an inserted entity still holds its type's default, EF Core leaves this column out
        // of the INSERT and the database's 0 is stored; every column below with HasDefaultValueSql
        // behaves the same way.
        builder.Property(e => e.DiaAcerto)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_ACERTO");
        builder.Property(e => e.DiasEntreParcelas)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_ENTRE_PARCELAS");
        builder.Property(e => e.DiasPrimeiraParcela).HasColumnName("DIAS_PRIMEIRA_PARCELA");
        builder.Property(e => e.ExIdAdmCartao).HasColumnName("EX_ID_ADM_CARTAO");
        builder.Property(e => e.ExIdBeltaro).HasColumnName("EX_ID_BELTARO");
        builder.Property(e => e.IdContaDespesaTaxaAdministracao).HasColumnName("ID_CONTA_DESPESA_TAXA_ADMINISTRACAO");
        builder.Property(e => e.IdCredenciadoraCartao).HasColumnName("ID_CREDENCIADORA_CARTAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTefRedeBandeira).HasColumnName("ID_TEF_REDE_BANDEIRA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // Unlike the other defaults this one is 1, so an entity inserted with this property left
        // at its type's default is stored with 1, not with the value it held.
        builder.Property(e => e.IndicaConciliacaoCartao)
            .IsRequired()
            .HasDefaultValueSql("((1))")
            .HasColumnName("INDICA_CONCILIACAO_CARTAO");
        builder.Property(e => e.IndicaTaxaMinMax).HasColumnName("INDICA_TAXA_MIN_MAX");
        builder.Property(e => e.LxTipoCartao).HasColumnName("LX_TIPO_CARTAO");
        builder.Property(e => e.ParcelasMesFechado).HasColumnName("PARCELAS_MES_FECHADO");
        // numeric(8, 3) keeps at most 5 integer and 3 decimal digits, so the largest storable rate
        // is 99999.999.
        builder.Property(e => e.TaxaAdministracao)
            .HasColumnType("numeric(8, 3)")
            .HasColumnName("TAXA_ADMINISTRACAO");
        builder.Property(e => e.TaxaAdministracaoPos)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(8, 3)")
            .HasColumnName("TAXA_ADMINISTRACAO_POS");
        // numeric(10, 2) allows up to 99999999.99 here and in the minimum and tolerance columns
        // that follow.
        builder.Property(e => e.TaxaMaxima)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TAXA_MAXIMA");
        builder.Property(e => e.TaxaMinima)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TAXA_MINIMA");
        builder.Property(e => e.ToleranciaPercentualValor)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TOLERANCIA_PERCENTUAL_VALOR");
        builder.Property(e => e.ToleranciaTaxa)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TOLERANCIA_TAXA");
        builder.Property(e => e.ToleranciaValor)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TOLERANCIA_VALOR");
        builder.Property(e => e.ToleranciaValorTaxa)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TOLERANCIA_VALOR_TAXA");
        builder.Property(e => e.ToleranciaVencimento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("TOLERANCIA_VENCIMENTO");

        // Each HasOne/WithMany pair ties this row to one parent whose collection lists it, using
        // the matching Id column that is indexed above as the foreign key.
        builder.HasOne(d => d.IdContaDespesaTaxaAdministracaoNavigation).WithMany(p => p.FinAdmCartaos)
            .HasForeignKey(d => d.IdContaDespesaTaxaAdministracao)
            .HasConstraintName("FK_FIN_ADM_CARTAO_529622AF");

        builder.HasOne(d => d.IdCredenciadoraCartaoNavigation).WithMany(p => p.FinAdmCartoes)
            .HasForeignKey(d => d.IdCredenciadoraCartao)
            .HasConstraintName("FK_FIN_ADM_CARTAO_3767A8B2");

        // ClientSetNull: when a tracked parent is deleted, EF Core sets IdTefRedeBandeira to null
        // on tracked dependents, while the database constraint takes no action, so rows still
        // referencing the parent make the delete fail.
        builder.HasOne(d => d.IdTefRedeBandeiraNavigation).WithMany(p => p.FinAdmCartaos)
            .HasForeignKey(d => d.IdTefRedeBandeira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_ADM_CARTAO_86343393");
    }
}
