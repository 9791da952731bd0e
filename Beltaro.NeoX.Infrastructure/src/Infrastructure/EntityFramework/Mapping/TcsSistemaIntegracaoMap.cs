/*
 * Maps the catalogue of integration systems to LX_TCS.TCS_SISTEMA_INTEGRACAO, with a short
 * required code, a required description and an inactive flag. Price-table integration rows refer
 * to these records through IdSistemaIntegracao, and that link is configured in
 * PrdTabelaPrecoIntegracaoMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DI = Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class TcsSistemaIntegracaoMap : IEntityTypeConfiguration<TcsSistemaIntegracao>
    {
        public void Configure(EntityTypeBuilder<TcsSistemaIntegracao> builder)
        {
            builder.ToTable("TCS_SISTEMA_INTEGRACAO", "LX_TCS");

            builder.HasKey(e => e.IdSistemaIntegracao)
                .HasName("PK__TCS_SIST__E934F790529AC96E");

            builder.Property(e => e.IdSistemaIntegracao).HasColumnName("ID_SISTEMA_INTEGRACAO");

            // Both text columns are NOT NULL. The code is Unicode (nvarchar(15)) and the
            // description is not (varchar(30)), so only the code keeps non-ANSI characters.
            builder.Property(e => e.CodSistemaIntegracao)
                .IsRequired()
                .HasMaxLength(15)
                .IsUnicode(true)
                .HasColumnName("COD_SISTEMA_INTEGRACAO");

            builder.Property(e => e.DescSistemaIntegracao)
                .IsRequired()
                .HasMaxLength(30)
                .IsUnicode(false)
                .HasColumnName("DESC_SISTEMA_INTEGRACAO");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        }
    }
}
