/*
 * Maps LjvCaixaCtrlGuid to LX_LJV.LJV_CAIXA_CTRL_GUID as pairs of ValorNovo and ValorAntigo, in
 * which a value on either side can appear at most once.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Repository.EntityFramework.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.SqlServer;

#pragma warning disable 1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LjvCaixaCtrlGuidMap : IEntityTypeConfiguration<LjvCaixaCtrlGuid>
    {

        public void Configure(EntityTypeBuilder<LjvCaixaCtrlGuid> builder)
        {                
            builder.HasKey(e => e.ValorNovo)
                .HasName("PK__LJV_CAIX__F75ACE38BEF1F51B");
            
            builder.ToTable("LJV_CAIXA_CTRL_GUID", "LX_LJV");

            // Because the index is unique, saving a second row with a ValorAntigo that is already
            // stored fails with a database error; fill factor 80 leaves about a fifth of each
            // index page free.
            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_CAIXA_CTRL_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // Because of ValueGeneratedNever, the code adding a row must set ValorNovo, since the
            // database will not produce it.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");
                
            builder.Property(e => e.ValorAntigo)
                .HasColumnName("VALOR_ANTIGO");
                
            OnConfigurePartial(builder);
        }

        partial void OnConfigurePartial(EntityTypeBuilder<LjvCaixaCtrlGuid> builder);
    }

}

#pragma warning restore 1591
