using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

/// <summary>
/// Maps TBC_BANDEIRA_REDE, the list of card network brands.
/// </summary>
public class TbcBandeiraRedeMap : IEntityTypeConfiguration<TbcBandeiraRede>
{
    public void Configure(EntityTypeBuilder<TbcBandeiraRede> builder)
    {
        builder.HasKey(e => e.IdBandeiraRede).HasName("XPK_TBC_BANDEIRA_REDE");

        builder.ToTable("TBC_BANDEIRA_REDE", "LX_TBC");

        // A brand code may appear only once per ID_BELTARO, so inserting the same code twice for
        // the same owner fails with a unique key violation.
        builder.HasIndex(e => new { e.IdBeltaro, e.CodBandeiraRede }, "XAK1_BANDEIRA_REDE").IsUnique();

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        // The code is required varchar(25); longer values are rejected by the database rather than
        // truncated.
        builder.Property(e => e.CodBandeiraRede).IsRequired().IsUnicode(false).HasMaxLength(25).HasColumnName("COD_BANDEIRA_REDE");
        // Both dates use the legacy datetime type, which is accurate only to about 3 ms.
        builder.Property(e => e.DataAtualizacao).HasColumnType("datetime").HasColumnName("DATA_ATUALIZACAO");
        builder.Property(e => e.DataCadastro).HasColumnType("datetime").HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.DescBandeiraRede).IsRequired().IsUnicode(false).HasMaxLength(60).HasColumnName("DESC_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
    }
}
