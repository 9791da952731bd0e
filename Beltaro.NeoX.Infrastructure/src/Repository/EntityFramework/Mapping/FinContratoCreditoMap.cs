/*
 * Maps FinContratoCredito onto table FIN_CONTRATO_CREDITO in schema LX_FIN for EF Core, which
 * calls Configure while building the model once this configuration is applied to a context. The
 * method sets the named primary key and indexes, then binds each property to its column with
 * explicit SQL types, lengths and non-Unicode storage, so queries and any generated schema use
 * exactly these names.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinContratoCreditoMap : IEntityTypeConfiguration<FinContratoCredito>
{
    public void Configure(EntityTypeBuilder<FinContratoCredito> builder)
    {
        // The key constraint is named explicitly; there is no ValueGeneratedNever here, unlike
        // FinCredenciadoraCartaoMap, so EF Core's conventions decide whether the database
        // generates IdContratoCredito.
        builder.HasKey(e => e.IdContratoCredito).HasName("XPK_FIN_CONTRATO_CREDITO");

        builder.ToTable("FIN_CONTRATO_CREDITO", "LX_FIN");

        // These three indexes are non-unique, so many contracts may share any of these ids.
        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdPfjResponsavel, "IX_ID_PFJ_RESPONSAVEL");

        // The pair (IdBeltaro, NumeroContrato) is unique, so the same contract number may repeat
        // across different IdBeltaro values but never within one; inserting a duplicate fails at
        // SaveChanges with a database error.
        builder.HasIndex(e => new { e.IdBeltaro, e.NumeroContrato }, "XAK1_FIN_CONTRATO_CREDITO").IsUnique();

        builder.Property(e => e.IdContratoCredito).HasColumnName("ID_CONTRATO_CREDITO");
        builder.Property(e => e.CarenciaVencimento).HasColumnName("CARENCIA_VENCIMENTO");
        // A date column keeps no time of day, so DataCadastro loses its time part on save, while
        // DataReferencia below keeps it as datetime.
        builder.Property(e => e.DataCadastro).HasColumnType("date").HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        // Non-Unicode with a maximum length gives varchar(60); longer text makes SaveChanges fail
        // with a database error.
        builder.Property(e => e.DescContratoCredito)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CONTRATO_CREDITO");
        builder.Property(e => e.DescricaoOperacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_OPERACAO");
        builder.Property(e => e.DiaVencimentoFixo).HasColumnName("DIA_VENCIMENTO_FIXO");
        builder.Property(e => e.DiasEntreParcelas).HasColumnName("DIAS_ENTRE_PARCELAS");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPfjResponsavel).HasColumnName("ID_PFJ_RESPONSAVEL");
        // numeric(15, 2) allows 13 digits before the point and 2 after, so 9999999999999.99 is the
        // largest balance or total that fits.
        builder.Property(e => e.LimiteCreditoSaldo)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_SALDO");
        builder.Property(e => e.LimiteCreditoTotal)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_TOTAL");
        builder.Property(e => e.LxClassificaoContratoCredito).HasColumnName("LX_CLASSIFICAO_CONTRATO_CREDITO");
        builder.Property(e => e.LxStatusContratoCredito).HasColumnName("LX_STATUS_CONTRATO_CREDITO");
        builder.Property(e => e.LxTipoContratoCredito).HasColumnName("LX_TIPO_CONTRATO_CREDITO");
        builder.Property(e => e.LxTipoVencimento).HasColumnName("LX_TIPO_VENCIMENTO");
        // This is the only required property here: NOT NULL varchar(40), and part of the unique
        // index above.
        builder.Property(e => e.NumeroContrato)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("NUMERO_CONTRATO");
        builder.Property(e => e.ObsEndereco)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_ENDERECO");
        builder.Property(e => e.Observacao)
            .HasMaxLength(600)
            .IsUnicode(false)
            .HasColumnName("OBSERVACAO");
        builder.Property(e => e.QtdeMaxParcelas).HasColumnName("QTDE_MAX_PARCELAS");
        // numeric(10, 6) keeps six decimals but only four integer digits, so a rate of 1234.567891
        // fits while 12345 overflows the column.
        builder.Property(e => e.TaxaJuros)
            .HasColumnType("numeric(10, 6)")
            .HasColumnName("TAXA_JUROS");
        builder.Property(e => e.TaxaMulta)
            .HasColumnType("numeric(10, 6)")
            .HasColumnName("TAXA_MULTA");
        builder.Property(e => e.VigenciaFinal).HasColumnType("date").HasColumnName("VIGENCIA_FINAL");
        builder.Property(e => e.VigenciaInicial).HasColumnType("date").HasColumnName("VIGENCIA_INICIAL");
    }
}
