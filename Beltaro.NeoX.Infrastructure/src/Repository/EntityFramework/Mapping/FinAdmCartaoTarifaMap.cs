/*
 * Maps FinAdmCartaoTarifa onto LX_FIN.FIN_ADM_CARTAO_TARIFA for EF Core, giving column names,
 * lengths, decimal precisions, database defaults and a validity date range for each rate row. Each
 * row belongs to one FinAdmCartao through IdAdmCartao, which the parent exposes as its
 * FinAdmCartaoTarifas collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinAdmCartaoTarifaMap : IEntityTypeConfiguration<FinAdmCartaoTarifa>
{
    public void Configure(EntityTypeBuilder<FinAdmCartaoTarifa> builder)
    {
        builder.HasKey(e => e.IdTarifa).HasName("XPK_FIN_ADM_CARTAO_TARIFA");

        builder.ToTable("FIN_ADM_CARTAO_TARIFA", "LX_FIN");

        // Only IdAdmCartao gets a relationship below; IdFilialPfj and IdMelraviaFiltro are indexed
        // but mapped as plain columns with no navigation.
        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

        builder.Property(e => e.IdTarifa)
            .HasColumnName("ID_TARIFA");
        builder.Property(e => e.DescTarifa)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_TARIFA");
        // As in FinAdmCartaoMap, each column with HasDefaultValueSql takes the database's 0 when
        // an inserted entity still holds its type's default.
        builder.Property(e => e.DiaAcerto)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_ACERTO");
        builder.Property(e => e.DiasEntreParcelas)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_ENTRE_PARCELAS");
        builder.Property(e => e.DiasPrimeiraParcela).HasColumnName("DIAS_PRIMEIRA_PARCELA");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.MaximoDias)
            .HasDefaultValueSql("((0))")
            .HasColumnName("MAXIMO_DIAS");
        builder.Property(e => e.MaximoParcelas)
            .HasDefaultValueSql("((0))")
            .HasColumnName("MAXIMO_PARCELAS");
        builder.Property(e => e.ParcelasMesFechado).HasColumnName("PARCELAS_MES_FECHADO");
        builder.Property(e => e.TaxaAdministracao)
            .HasColumnType("numeric(8, 3)")
            .HasColumnName("TAXA_ADMINISTRACAO");
        // numeric(9, 3) allows up to 999999.999, one integer digit more than the same column in
        // FIN_ADM_CARTAO, which is numeric(8, 3).
        builder.Property(e => e.TaxaAdministracaoPos)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(9, 3)")
            .HasColumnName("TAXA_ADMINISTRACAO_POS");
        builder.Property(e => e.TaxaMaxima)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TAXA_MAXIMA");
        builder.Property(e => e.TaxaMinima)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("TAXA_MINIMA");
        // Stored as SQL date, so any time of day in the value is dropped; nothing here checks that
        // VigenciaInicial falls before VigenciaFinal.
        builder.Property(e => e.VigenciaFinal)
            .HasColumnType("date")
            .HasColumnName("VIGENCIA_FINAL");
        builder.Property(e => e.VigenciaInicial)
            .HasColumnType("date")
            .HasColumnName("VIGENCIA_INICIAL");

        // No OnDelete is set, so EF Core's default delete behaviour applies, and it depends on
        // whether IdAdmCartao is nullable.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.FinAdmCartaoTarifas)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_FIN_ADM_CARTAO_TAR_80315242");
    }
}
