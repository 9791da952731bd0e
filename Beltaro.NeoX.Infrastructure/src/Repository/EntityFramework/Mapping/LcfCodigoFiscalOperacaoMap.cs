/*
 * Maps LcfCodigoFiscalOperacao onto LX_LCF.LCF_CODIGO_FISCAL_OPERACAO, including a self-reference
 * that lets a row point to a parent row through IdCfopSuperior. Besides the key, it declares
 * indexes for lookups by parent, by IdPais and by LxTipoCfop, plus a unique pair of IdPais and
 * CodCfop.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfCodigoFiscalOperacaoMap : IEntityTypeConfiguration<LcfCodigoFiscalOperacao>
    {
        public void Configure(EntityTypeBuilder<LcfCodigoFiscalOperacao> builder)
        {
            builder.HasKey(e => e.IdCfop).HasName("XPK_LCF_CODIGO_FISCAL_OPERACAO");

            builder.ToTable("LCF_CODIGO_FISCAL_OPERACAO", "LX_LCF");

            builder.HasIndex(e => e.IdCfopSuperior, "IX_ID_CFOP_SUPERIOR");

            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            // Uniqueness applies per IdPais: a CodCfop may appear once under each IdPais value,
            // and inserting an existing pair fails in the database.
            builder.HasIndex(e => new { e.IdPais, e.CodCfop }, "XAK1_LCF_CODIGO_FISCAL_OPERACAO")
                .IsUnique();

            builder.HasIndex(e => e.LxTipoCfop, "XIE_1_LCF_CODIGO_FISCAL_OPERACAO");

            builder.HasIndex(e => e.IdCfopSuperior, "XIE_2_LCF_CODIGO_FISCAL_OPERACAO");

            // The database does not generate IdCfop; the application supplies it.
            builder.Property(e => e.IdCfop)
                .ValueGeneratedNever()
                .HasColumnName("ID_CFOP");
            builder.Property(e => e.CodCfop)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_CFOP");
            builder.Property(e => e.DescCfop)
                .IsRequired()
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("DESC_CFOP");
            builder.Property(e => e.IdCfopSuperior).HasColumnName("ID_CFOP_SUPERIOR");
            builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
            builder.Property(e => e.LxRegiaoCfop).HasColumnName("LX_REGIAO_CFOP");
            builder.Property(e => e.LxTipoCfop).HasColumnName("LX_TIPO_CFOP");
            builder.Property(e => e.NivelCfop).HasColumnName("NIVEL_CFOP");
            // With no max length, this becomes unbounded non-Unicode text, which is varchar(max)
            // on SQL Server.
            builder.Property(e => e.ObsCfop)
                .IsUnicode(false)
                .HasColumnName("OBS_CFOP");

            // Both ends of this relationship are in the same table: IdCfopSuperiorNavigation is
            // the row's parent, and InverseIdCfopSuperiorNavigation holds the rows that name it as
            // their parent.
            builder.HasOne(d => d.IdCfopSuperiorNavigation).WithMany(p => p.InverseIdCfopSuperiorNavigation)
                .HasForeignKey(d => d.IdCfopSuperior)
                .HasConstraintName("FK_LCF_CODIGO_FISCAL__8FB1863F");
        }
    }
}
