/*
 * Maps TbcIntermediadorTransacao onto LX_TBC.TBC_INTERMEDIADOR_TRANSACAO for EF Core. It gives
 * each property its column and sets lengths and required flags on the three string columns, and it
 * declares no relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;


namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TbcIntermediadorTransacaoMap : IEntityTypeConfiguration<TbcIntermediadorTransacao>
    {
        public void Configure(EntityTypeBuilder<TbcIntermediadorTransacao> builder)
        {
            builder.HasKey(e => e.IdIntermediadorTransacao)
                .HasName("PK__TBC_INTE__B93702FE3C9D4010");

            builder.ToTable("TBC_INTERMEDIADOR_TRANSACAO", "LX_TBC");

            builder.Property(e => e.IdIntermediadorTransacao).HasColumnName("ID_INTERMEDIADOR_TRANSACAO");

            // IsRequired makes the column NOT NULL, and HasMaxLength with IsUnicode(false) gives
            // it a 14-character non-Unicode type. EF Core checks neither null nor length itself,
            // so such values are rejected by the database.
            builder.Property(e => e.CnpjIntermediador)
                .IsRequired()
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ_INTERMEDIADOR");

            builder.Property(e => e.ExIdIntermediadorTransacao).HasColumnName("EX_ID_INTERMEDIADOR_TRANSACAO");

            builder.Property(e => e.IdCadIntermediador)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("ID_CAD_INTERMEDIADOR");

            builder.Property(e => e.IdFornecedor).HasColumnName("ID_FORNECEDOR");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // Unlike CnpjIntermediador and IdCadIntermediador, this column is not required, so it
            // accepts null up to 60 characters.
            builder.Property(e => e.NomeIntermediador)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NOME_INTERMEDIADOR");
        }
    }
}
