/*
 * Maps the salesperson entity LjvVendedor onto table LX_LJV.LJV_VENDEDOR for EF Core, which runs
 * Configure when this configuration is applied to the model builder. Configure names the primary
 * key, the indexes and a unique composite key, binds each property to a SQL Server column with its
 * type, length and database default, and then declares four relationships by constraint name.
 * Renaming a column or constraint here changes the SQL that EF Core emits, so the change must go
 * together with the database schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvVendedorMap : IEntityTypeConfiguration<LjvVendedor>
{
    public void Configure(EntityTypeBuilder<LjvVendedor> builder)
    {
        // The explicit name makes migrations use XPK_LJV_VENDEDOR instead of EF Core's default PK_
        // name.
        builder.HasKey(e => e.IdVendedor).HasName("XPK_LJV_VENDEDOR");

        builder.ToTable("LJV_VENDEDOR", "LX_LJV");

        // These four indexes are non-unique. IdMelravia needs its own index because the composite
        // XAK1 index leads with IdBeltaro and so cannot serve a lookup on IdMelravia alone.
        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdSupervisor, "IX_ID_SUPERVISOR");

        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO");

        // A salesperson code must be unique only within one IdBeltaro and IdMelravia pair, so the
        // same code may repeat across business groups.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMelravia, e.CodVendedor }, "XAK1_LJV_VENDEDOR").IsUnique();

        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
        // When CodVendedor is left null on insert, EF Core leaves it out and the database stores
        // '0'. A second such salesperson in the same IdBeltaro and IdMelravia pair then collides
        // on XAK1.
        builder.Property(e => e.CodVendedor)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasDefaultValueSql("((0))")
            .HasColumnName("COD_VENDEDOR");
        builder.Property(e => e.Cpf)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CPF");
        // An unset DataAtivacao is left out of the INSERT and gets the server's current time from
        // getdate(). DataDesativacao below works the same way.
        builder.Property(e => e.DataAtivacao)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_ATIVACAO");
        builder.Property(e => e.DataDesativacao)
            .HasColumnType("datetime")
            .HasDefaultValueSql("(getdate())")
            .HasColumnName("DATA_DESATIVACAO");
        builder.Property(e => e.DataNascimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_NASCIMENTO");
        builder.Property(e => e.DataReativacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REATIVACAO");
        builder.Property(e => e.DescCargo)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DESC_CARGO");
        builder.Property(e => e.Email)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("EMAIL");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdSupervisor).HasColumnName("ID_SUPERVISOR");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaAcessoGerencial).HasColumnName("INDICA_ACESSO_GERENCIAL");
        builder.Property(e => e.IndicaGerente).HasColumnName("INDICA_GERENTE");
        builder.Property(e => e.IndicaOperadorCaixa).HasColumnName("INDICA_OPERADOR_CAIXA");
        builder.Property(e => e.IndicaSomenteCrm).HasColumnName("INDICA_SOMENTE_CRM");
        builder.Property(e => e.NomeVendedor)
            .HasMaxLength(120)
            .IsUnicode(false)
            .HasColumnName("NOME_VENDEDOR");
        // numeric(5, 2) holds at most 999.99 in absolute value, and an unset commission is stored
        // as 0.
        builder.Property(e => e.PorcentagemComissao)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PORCENTAGEM_COMISSAO");
        builder.Property(e => e.Senha)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("SENHA");
        builder.Property(e => e.VendedorApelido)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("VENDEDOR_APELIDO");

        // ClientSetNull only nulls IdMelravia on tracked salespeople when the group is deleted;
        // untracked rows rely on the database constraint.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvVendedors)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_VENDEDOR_D0510410");

        // As with the group link above, deleting a store clears IdLoja only on tracked
        // salespeople.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvVendedors)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_VENDEDOR_9A652C39");

        // No OnDelete is given here, so EF Core picks the delete behaviour from whether
        // IdSupervisor is nullable: ClientSetNull if it is, Cascade if it is not. The user link
        // below follows the same convention.
        builder.HasOne(d => d.IdSupervisorNavigation).WithMany(p => p.InverseIdSupervisorNavigation)
            .HasForeignKey(d => d.IdSupervisor)
            .HasConstraintName("FK_LJV_VENDEDOR_A01FC7B6");

        builder.HasOne(d => d.IdUsuarioNavigation).WithMany(p => p.LjvVendedors)
            .HasForeignKey(d => d.IdUsuario)
            .HasConstraintName("FK_LJV_VENDEDOR_21706942");
    }
}
