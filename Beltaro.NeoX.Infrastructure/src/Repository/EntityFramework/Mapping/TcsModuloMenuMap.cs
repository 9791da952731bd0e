/*
 * Maps menu entries to LX_TCS.TCS_MODULO_MENU. Each entry belongs to a module and can point to a
 * parent entry in the same table, which forms a tree, and InverseIdModuloMenuSuperiorNavigation
 * holds an entry's children. The two indexes match the two foreign keys, which are used to load a
 * module's entries and a parent's children.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class TcsModuloMenuMap : IEntityTypeConfiguration<TcsModuloMenu>
    {
        public void Configure(EntityTypeBuilder<TcsModuloMenu> builder)
        {
            builder.HasKey(e => e.IdModuloMenu)
                .HasName("XPK_TCS_MODULO_MENU");

            builder.ToTable("TCS_MODULO_MENU", "LX_TCS");

            builder.HasIndex(e => e.IdModulo, "IX_ID_MODULO");

            builder.HasIndex(e => e.IdModuloMenuSuperior, "IX_ID_MODULO_MENU_SUPERIOR");

            builder.Property(e => e.IdModuloMenu).HasColumnName("ID_MODULO_MENU");
            builder.Property(e => e.DescModuloMenu)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("DESC_MODULO_MENU");
            builder.Property(e => e.Icone)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("ICONE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdModulo).HasColumnName("ID_MODULO");
            builder.Property(e => e.IdModuloMenuSuperior).HasColumnName("ID_MODULO_MENU_SUPERIOR");
            builder.Property(e => e.LxCorFundo).HasColumnName("LX_COR_FUNDO");
            builder.Property(e => e.LxTamanhoApresentacao).HasColumnName("LX_TAMANHO_APRESENTACAO");
            builder.Property(e => e.NomeCurto)
                .IsRequired()
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("NOME_CURTO");
            builder.Property(e => e.OrdemNavegacao)
                .HasDefaultValueSql("((1))")
                .HasColumnName("ORDEM_NAVEGACAO");

            // ClientSetNull creates this constraint with no database cascade, so deleting a module
            // whose menu entries EF is not tracking is left to the database constraint.
            builder.HasOne(d => d.IdModuloNavigation)
                .WithMany(p => p.TcsModuloMenus)
                .HasForeignKey(d => d.IdModulo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TCS_MODULO_MENU_BDBFEACA");

            // This is a self-reference, where IdModuloMenuSuperior names the parent entry in the
            // same table. No OnDelete is set, so the EF Core default applies, chosen by whether
            // the column is nullable.
            builder.HasOne(d => d.IdModuloMenuSuperiorNavigation)
                .WithMany(p => p.InverseIdModuloMenuSuperiorNavigation)
                .HasForeignKey(d => d.IdModuloMenuSuperior)
                .HasConstraintName("FK_TCS_MODULO_MENU_D3C91372");
        }
    }
}
