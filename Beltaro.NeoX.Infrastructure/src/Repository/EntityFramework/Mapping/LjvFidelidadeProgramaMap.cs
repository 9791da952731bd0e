/*
 * Maps the LjvFidelidadePrograma entity onto table LJV_FIDELIDADE_PROGRAMA in schema LX_LJV. It
 * names the primary key constraint and gives each property shown an upper-case column name, plus a
 * storage type for text and dates. When this configuration is applied to the model builder, EF
 * Core builds the model from it, so any change here must match the database schema.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvFidelidadeProgramaMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.LjvFidelidadePrograma>
{
    public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.LjvFidelidadePrograma> builder)
    {
        // The key constraint name is set explicitly so that the model matches the existing XPK_
        // constraint rather than EF Core's default PK_ name.
        builder.HasKey(e => e.IdFidelidadePrograma).HasName("XPK_LJV_FIDELIDADE_PROGRAMA");

        builder.ToTable("LJV_FIDELIDADE_PROGRAMA", "LX_LJV");

        builder.Property(e => e.IdFidelidadePrograma)
            .HasColumnName("ID_FIDELIDADE_PROGRAMA");
        // IsRequired makes the column non-nullable, so a save with a null description fails; the
        // 60-character limit and non-Unicode storage become part of the column type.
        builder.Property(e => e.DescFidelidadePrograma)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_FIDELIDADE_PROGRAMA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxTipoResgate).HasColumnName("LX_TIPO_RESGATE");
        // All four date columns use the datetime type instead of the provider's default for
        // DateTime.
        builder.Property(e => e.PontuacaoDataFim)
            .HasColumnType("datetime")
            .HasColumnName("PONTUACAO_DATA_FIM");
        builder.Property(e => e.PontuacaoDataInicio)
            .HasColumnType("datetime")
            .HasColumnName("PONTUACAO_DATA_INICIO");
        // The formula and receipt columns have no HasMaxLength, so they are unbounded non-Unicode
        // text.
        builder.Property(e => e.PontuacaoFormula)
            .IsUnicode(false)
            .HasColumnName("PONTUACAO_FORMULA");
        builder.Property(e => e.PontuacaoRecibo)
            .IsUnicode(false)
            .HasColumnName("PONTUACAO_RECIBO");
        builder.Property(e => e.ResgateDataFim)
            .HasColumnType("datetime")
            .HasColumnName("RESGATE_DATA_FIM");
        builder.Property(e => e.ResgateDataInicio)
            .HasColumnType("datetime")
            .HasColumnName("RESGATE_DATA_INICIO");
        builder.Property(e => e.ResgateFormula)
            .IsUnicode(false)
            .HasColumnName("RESGATE_FORMULA");
        builder.Property(e => e.ResgateMultiplo).HasColumnName("RESGATE_MULTIPLO");
        builder.Property(e => e.ResgateRecibo)
            .IsUnicode(false)
            .HasColumnName("RESGATE_RECIBO");
        builder.Property(e => e.ResgateSaldoMinimo).HasColumnName("RESGATE_SALDO_MINIMO");
    }
}
