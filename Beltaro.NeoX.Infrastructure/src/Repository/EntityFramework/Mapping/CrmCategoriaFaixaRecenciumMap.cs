/*
 * Maps CrmCategoriaFaixaRecencium onto LX_CRM.CRM_CATEGORIA_FAIXA_RECENCIA. It mirrors the
 * frequency-band map: chain-scoped rows with a one-character code, a description, and lower and
 * upper bounds held as numeric(14, 2). Only the lower bound's uniqueness is enforced, through the
 * index below.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmCategoriaFaixaRecenciumMap : IEntityTypeConfiguration<CrmCategoriaFaixaRecencium>
    {
        public void Configure(EntityTypeBuilder<CrmCategoriaFaixaRecencium> builder)
        {
            // The key constraint gets the fixed name XPK_CRM_CATEGORIA_FAIXA_RECENCIA instead of
            // EF's default.
            builder.HasKey(e => e.IdCategoriaFaixaRecencia).HasName("XPK_CRM_CATEGORIA_FAIXA_RECENCIA");

            builder.ToTable("CRM_CATEGORIA_FAIXA_RECENCIA", "LX_CRM");

            // The chain has its own index since the composite unique index begins with IdBeltaro.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // Uniqueness is on the lower bound alone per IdBeltaro and chain, so two bands cannot
            // start at the same value, but ranges may still overlap.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.RecenciaMaiorIgualQue }, "XAK1_CRM_CATEGORIA_FAIXA_RECENCIA")
                .IsUnique();

            builder.Property(e => e.IdCategoriaFaixaRecencia)
                .HasColumnName("ID_CATEGORIA_FAIXA_RECENCIA");
            // One non-Unicode fixed-length character, so the band code is always a single
            // character.
            builder.Property(e => e.CodFaixaRecencia)
                .IsRequired()
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_FAIXA_RECENCIA");
            // The description is required and limited to 50 non-Unicode characters. EF does not
            // validate the limit, so an overlong text fails in the database.
            builder.Property(e => e.DescFaixaRecencia)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_FAIXA_RECENCIA");
            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // Both bounds use numeric(14, 2), which gives two decimal places and at most 12
            // integer digits. For example, 30.5 is stored as 30.50, and 1234567890123 does not
            // fit.
            builder.Property(e => e.RecenciaMaiorIgualQue)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("RECENCIA_MAIOR_IGUAL_QUE");
            builder.Property(e => e.RecenciaMenorQue)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("RECENCIA_MENOR_QUE");

            // ClientSetNull means the database does not cascade. EF nulls IdBandeiraRede only on
            // loaded bands when their chain is deleted, and unloaded bands cause the delete to be
            // refused.
            builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCategoriaFaixaRecencia)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_CATEGORIA_FAIX_E9D1B5A1");
        }
    }
}
