/*
 * Maps StkDeposito onto table LX_STK.STK_DEPOSITO for Entity Framework Core, with a unique
 * alternate key on IdBeltaro, IdFilialPfj and CodDeposito and with fixed or bounded non-Unicode
 * text columns. Deposits link through IdFilialPfj and IdLoja to parents that list them in
 * StkDepositos.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using global::Beltaro.NeoX.Entity;

public class StkDepositoMap : IEntityTypeConfiguration<StkDeposito>
{
    public void Configure(EntityTypeBuilder<StkDeposito> builder)
    {
        builder.HasKey(e => e.IdStkDeposito).HasName("XPK_STK_DEPOSITO");

        builder.ToTable("STK_DEPOSITO", "LX_STK");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        // The uniqueness covers all three columns together. The same CodDeposito may repeat under
        // another IdFilialPfj or IdBeltaro, but a second row with an equal triple makes
        // SaveChanges fail.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdFilialPfj, e.CodDeposito }, "XAK1_STK_DEPOSITO")
            .IsUnique();

        builder.Property(e => e.IdStkDeposito)
            .HasColumnName("ID_STK_DEPOSITO");
        // A fixed length of 6 without Unicode gives char(6), so SQL Server pads "A1" with four
        // spaces, returns it padded, and treats the padded and unpadded forms as equal in the
        // unique key.
        builder.Property(e => e.CodDeposito)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("COD_DEPOSITO");
        builder.Property(e => e.CtrlStkLocalizacao)
            .HasColumnName("CTRL_STK_LOCALIZACAO");
        builder.Property(e => e.CtrlStkLote)
            .HasColumnName("CTRL_STK_LOTE");
        builder.Property(e => e.DescCoordenadaA)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_COORDENADA_A");
        builder.Property(e => e.DescCoordenadaB)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_COORDENADA_B");
        builder.Property(e => e.DescCoordenadaC)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_COORDENADA_C");
        builder.Property(e => e.DescCoordenadaD)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_COORDENADA_D");
        // IsRequired maps DESC_DEPOSITO as NOT NULL, capped at 60 non-Unicode characters
        // (varchar(60)).
        builder.Property(e => e.DescDeposito)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_DEPOSITO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.Inativo)
            .HasColumnName("INATIVO");
        builder.Property(e => e.PermiteSaldoNegativo)
            .HasColumnName("PERMITE_SALDO_NEGATIVO");

        // ClientSetNull means that deleting a tracked IdFilialPfj parent sets IdFilialPfj to null
        // only on tracked deposits.
        builder.HasOne(d => d.TbcFilialPfj).WithMany(p => p.StkDepositos)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_DEPOSITO_F73ADCAC");

        // Without OnDelete, EF chooses Cascade or ClientSetNull depending on whether IdLoja is
        // nullable.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.StkDepositos)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_STK_DEPOSITO_6C72AF31");
    }
}
