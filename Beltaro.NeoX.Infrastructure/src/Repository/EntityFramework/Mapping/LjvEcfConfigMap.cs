/*
 * Maps the LjvEcfConfig entity onto the LJV_ECF_CONFIG table in the LX_LJV schema. Rows are keyed
 * by the pair of ID_ECF_CONFIG and ID_ECF, and each row belongs to one ECF through a foreign key.
 * Text columns are short varchar fields, and GT_USUARIO has a database default.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Repository.EntityFramework.Mapping;
using Beltaro.NeoX.Domain.Abstraction;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvEcfConfigMap : IEntityTypeConfiguration<LjvEcfConfig>
    {        
        public void Configure(EntityTypeBuilder<LjvEcfConfig> builder)
        {            
            // The key order matters: Find and key lookups take values as IdEcfConfig first, then
            // IdEcf. The same IdEcfConfig may repeat under different IdEcf values.
            builder.HasKey(e => new { e.IdEcfConfig, e.IdEcf }).HasName("XPK_LJV_ECF_CONFIG");

            builder.ToTable("LJV_ECF_CONFIG", "LX_LJV");

            // IdEcf is the second key column. This separate non-unique index lets queries filtered
            // by ECF alone seek instead of scan.
            builder.HasIndex(e => e.IdEcf, "IX_ID_ECF");

            builder.Property(e => e.IdEcfConfig).HasColumnName("ID_ECF_CONFIG");

            builder.Property(e => e.IdEcf).HasColumnName("ID_ECF");

            builder.Property(e => e.CroUsuario).HasColumnName("CRO_USUARIO");

            builder.Property(e => e.DataHoraSb).HasColumnName("DATA_HORA_SB").HasColumnType("datetime");

            builder.Property(e => e.DataHoraUsuario).HasColumnName("DATA_HORA_USUARIO").HasColumnType("datetime");

            builder.Property(e => e.EstadoOperacao).HasColumnName("ESTADO_OPERACAO");

            // numeric(17, 2) holds up to 15 integer digits and 2 decimals, so 1234.567 is stored
            // as 1234.57. When an insert omits the column, the database supplies 0.
            builder.Property(e => e.GtUsuario).HasColumnName("GT_USUARIO").HasColumnType("numeric(17, 2)").HasDefaultValueSql("((0))");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.NumeroUsuario).HasColumnName("NUMERO_USUARIO");

            // Stored as varchar(10) NOT NULL. A null or a string of 11 or more characters is
            // rejected on save.
            builder.Property(e => e.VersaoBiblioteca).HasColumnName("VERSAO_BIBLIOTECA").IsRequired().HasMaxLength(10).IsUnicode(false);

            builder.Property(e => e.VersaoSb).HasColumnName("VERSAO_SB").IsRequired().HasMaxLength(10).IsUnicode(false);

            builder.HasOne(d => d.IdEcfNavigation).WithMany(p => p.LjvEcfConfigs).HasForeignKey(d => d.IdEcf).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_ECF_CONFIG_3EA95FDE");
        }
    }
}
