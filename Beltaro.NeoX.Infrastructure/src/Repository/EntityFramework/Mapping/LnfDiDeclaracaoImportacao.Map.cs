/*
 * Configures EF Core's mapping of one import declaration row. It sets a named key, a named index
 * on NumeroDi, SQL types for the dates and the AFRMM value, and plain columns for the UF and PFJ
 * ids and four Lx codes. No relationship is declared, so IdUfDesembaraco, IdPfjExportador,
 * IdPfjAdquirente and IdUfAdquirente are stored as values that EF neither joins nor checks.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfDiDeclaracaoImportacaoMap : IEntityTypeConfiguration<LnfDiDeclaracaoImportacao>
    {
        public void Configure(EntityTypeBuilder<LnfDiDeclaracaoImportacao> builder)
        {
            builder.HasKey(e => e.IdDeclaracaoImportacao).HasName("XPK_LNF_DI_DECLARACAO_IMPORTACAO");

            builder.ToTable("LNF_DI_DECLARACAO_IMPORTACAO", "LX_LNF");

            // The index speeds lookups by NumeroDi; it is not declared unique, so two rows may
            // share a number.
            builder.HasIndex(e => e.NumeroDi, "IX_NUMERO_DI");

            builder.Property(e => e.IdDeclaracaoImportacao)
                .HasColumnName("ID_DECLARACAO_IMPORTACAO");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            // NumeroDi is the only property marked IsRequired here; the other columns take their
            // nullability from their property types.
            builder.Property(e => e.NumeroDi)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("NUMERO_DI");
            // All four dates are forced to datetime instead of the provider's default type for
            // DateTime.
            builder.Property(e => e.DataRegistroDi)
                .HasColumnType("datetime")
                .HasColumnName("DATA_REGISTRO_DI");
            builder.Property(e => e.DataDesembaraco)
                .HasColumnType("datetime")
                .HasColumnName("DATA_DESEMBARACO");
            builder.Property(e => e.DataChegada)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CHEGADA");
            builder.Property(e => e.DataEmbarque)
                .HasColumnType("datetime")
                .HasColumnName("DATA_EMBARQUE");
            builder.Property(e => e.LocalDesembaraco)
                .IsUnicode(false)
                .HasColumnName("LOCAL_DESEMBARACO");
            builder.Property(e => e.IdUfDesembaraco)
                .HasColumnName("ID_UF_DESEMBARACO");
            builder.Property(e => e.IdPfjExportador)
                .HasColumnName("ID_PFJ_EXPORTADOR");
            builder.Property(e => e.IdPfjAdquirente)
                .HasColumnName("ID_PFJ_ADQUIRENTE");
            builder.Property(e => e.IdUfAdquirente)
                .HasColumnName("ID_UF_ADQUIRENTE");
            builder.Property(e => e.LxDiTipoTransporte)
                .HasColumnName("LX_DI_TIPO_TRANSPORTE");
            builder.Property(e => e.LxDiTipoIntermedio)
                .HasColumnName("LX_DI_TIPO_INTERMEDIO");
            builder.Property(e => e.LxDiTipoDeclaracao)
                .HasColumnName("LX_DI_TIPO_DECLARACAO");
            builder.Property(e => e.LxDiLocalExecucao)
                .HasColumnName("LX_DI_LOCAL_EXECUCAO");
            // numeric(15, 2) allows thirteen integer digits and two decimals, up to
            // 9999999999999.99.
            builder.Property(e => e.ValorAfrmm)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_AFRMM");
        }
    }
}
