/*
 * Maps credit contract dependents to FIN_CONTRATO_CREDITO_DEPENDENTE in schema LX_FIN. Each
 * dependent has its own surrogate key and refers to a contract and a person. It also carries two
 * credit limit amounts, a status and an installment count, and the contract lists its dependents
 * through FinContratoCreditoDependentes.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

public class FinContratoCreditoDependenteMap : IEntityTypeConfiguration<FinContratoCreditoDependente>
{
    public void Configure(EntityTypeBuilder<FinContratoCreditoDependente> builder)
    {
        builder.HasKey(e => e.IdContratoCreditoDependente).HasName("XPK_FIN_CONTRATO_CREDITO_DEPENDENTE");

        builder.ToTable("FIN_CONTRATO_CREDITO_DEPENDENTE", "LX_FIN");

        // Single-column indexes serve lookups by contract or by person. The unique index below
        // leads with IdBeltaro, so it does not help queries that filter on these columns alone.
        builder.HasIndex(e => e.IdContratoCredito, "IX_ID_CONTRATO_CREDITO");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        // A person can appear only once as a dependent of a given contract within one IdBeltaro.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdContratoCredito, e.IdPfj }, "XAK1_FIN_CONTRATO_CREDITO_DEPENDENTE").IsUnique();

        builder.Property(e => e.IdContratoCreditoDependente).HasColumnName("ID_CONTRATO_CREDITO_DEPENDENTE");
        builder.Property(e => e.IdContratoCredito).HasColumnName("ID_CONTRATO_CREDITO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
        builder.Property(e => e.IndicaClienteLoja).HasColumnName("INDICA_CLIENTE_LOJA");
        // numeric(15, 2) allows 13 digits before the decimal point and 2 after, so the largest
        // storable limit is 9,999,999,999,999.99.
        builder.Property(e => e.LimiteCreditoIndividual)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_INDIVIDUAL");
        builder.Property(e => e.LimiteCreditoSaldo)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_SALDO");
        builder.Property(e => e.LxStatusContratoCreditoDependente).HasColumnName("LX_STATUS_CONTRATO_CREDITO_DEPENDENTE");
        builder.Property(e => e.ObsEndereco)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_ENDERECO");
        builder.Property(e => e.QtdeMaxParcelas).HasColumnName("QTDE_MAX_PARCELAS");

        // No OnDelete is set, so EF's default applies. It cascades if IdContratoCredito is
        // non-nullable and clears the key on tracked rows otherwise.
        builder.HasOne(d => d.IdContratoCreditoNavigation).WithMany(p => p.FinContratoCreditoDependentes)
            .HasForeignKey(d => d.IdContratoCredito)
            .HasConstraintName("FK_FIN_CONTRATO_CREDI_56980FE2");
    }
}
