/*
 * Configures EF Core's mapping of one entity with no relationships, so IdParametro,
 * IdParametroValido and UidTabela are stored as plain values that EF does not join. ValorParametro
 * is required non-Unicode text, while ChaveSelecao is non-Unicode but may be null.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps the parameter values (TcsParametroValor) onto LX_TCS.TCS_PARAMETRO_VALOR.
/// </summary>
public class TcsParametroValorMap : IEntityTypeConfiguration<TcsParametroValor>
{
    public void Configure(EntityTypeBuilder<TcsParametroValor> builder)
    {
        builder.HasKey(e => e.IdParametroValor);

        builder.ToTable("TCS_PARAMETRO_VALOR", "LX_TCS");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdParametro).HasColumnName("ID_PARAMETRO");
        builder.Property(e => e.IdParametroValor).HasColumnName("ID_PARAMETRO_VALOR");
        // DataAtivacao and DataDesativacao use the provider's default column type for their
        // property type, unlike the maps that force datetime.
        builder.Property(e => e.DataDesativacao).HasColumnName("DATA_DESATIVACAO");
        builder.Property(e => e.DataAtivacao).HasColumnName("DATA_ATIVACAO");
        builder.Property(e => e.ValorParametro).IsRequired().IsUnicode(false).HasColumnName("VALOR_PARAMETRO");
        builder.Property(e => e.PossuiVariacao).HasColumnName("POSSUI_VARIACAO");
        builder.Property(e => e.ChaveSelecao).IsUnicode(false).HasColumnName("CHAVE_SELECAO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IdParametroValido).HasColumnName("ID_PARAMETRO_VALIDO");
        builder.Property(e => e.UidTabela).HasColumnName("UID_TABELA");
    }
}
