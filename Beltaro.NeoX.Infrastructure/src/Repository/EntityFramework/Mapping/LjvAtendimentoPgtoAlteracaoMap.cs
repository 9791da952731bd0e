/*
 * Configures how Entity Framework Core stores the LjvAtendimentoPgtoAlteracao entity in table
 * LJV_ATENDIMENTO_PGTO_ALTERACAO of schema LX_LJV. Configure first sets the primary key and table,
 * then indexes the four foreign key columns, then maps each property to its column with size and
 * type limits, and last wires four relationships to other entities through those same key columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvAtendimentoPgtoAlteracaoMap : IEntityTypeConfiguration<LjvAtendimentoPgtoAlteracao>
{
    public void Configure(EntityTypeBuilder<LjvAtendimentoPgtoAlteracao> builder)
    {
        builder.HasKey(e => e.IdAtendimentoPgtoAlteracao).HasName("PK_LX_LJV.LJV_ATENDIMENTO_PGTO_ALTERACAO");

        builder.ToTable("LJV_ATENDIMENTO_PGTO_ALTERACAO", "LX_LJV");

        // Each of the four indexes covers a column that a relationship below uses as its foreign
        // key.
        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdAtendimentoPgto, "IX_ID_ATENDIMENTO_PGTO");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        builder.HasIndex(e => e.LxIdTipoPgtoNovo, "IX_LX_ID_TIPO_PGTO_NOVO");

        builder.Property(e => e.IdAtendimentoPgtoAlteracao).HasColumnName("ID_ATENDIMENTO_PGTO_ALTERACAO");
        // IsUnicode(false) stores these strings as non-Unicode text, and HasMaxLength caps the
        // characters, so AGENCIA holds at most 4 and CPF_CNPJ at most 19.
        builder.Property(e => e.Agencia).HasMaxLength(4).IsUnicode(false).HasColumnName("AGENCIA");
        builder.Property(e => e.Banco).HasMaxLength(5).IsUnicode(false).HasColumnName("BANCO");
        builder.Property(e => e.ChequeDigito).HasMaxLength(1).IsUnicode(false).HasColumnName("CHEQUE_DIGITO");
        builder.Property(e => e.ContaCorrente).HasMaxLength(15).IsUnicode(false).HasColumnName("CONTA_CORRENTE");
        builder.Property(e => e.CpfCnpj).HasMaxLength(19).IsUnicode(false).HasColumnName("CPF_CNPJ");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdAtendimentoPgto).HasColumnName("ID_ATENDIMENTO_PGTO");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        builder.Property(e => e.LxIdTipoPgtoNovo).HasColumnName("LX_ID_TIPO_PGTO_NOVO");
        builder.Property(e => e.MotivoAlteracao).HasMaxLength(60).IsUnicode(false).HasColumnName("MOTIVO_ALTERACAO");
        builder.Property(e => e.NsuTef).HasMaxLength(15).IsUnicode(false).HasColumnName("NSU_TEF");
        builder.Property(e => e.NumeroTitulo).HasMaxLength(15).IsUnicode(false).HasColumnName("NUMERO_TITULO");
        builder.Property(e => e.ParcelasCartao).HasColumnName("PARCELAS_CARTAO");
        // numeric(14, 2) keeps 2 decimal places and 12 integer digits, so the largest storable
        // value is 999999999999.99.
        builder.Property(e => e.Valor).HasColumnType("numeric(14, 2)").HasColumnName("VALOR");
        builder.Property(e => e.Vencimento).HasColumnType("datetime").HasColumnName("VENCIMENTO");

        // Each HasOne/WithMany pair links a foreign key column to a navigation here and to a
        // collection on the other entity, so either side can reach the other.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvAtendimentoPgtoAlteracaos)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_ATENDIMENTO_PG_AB725B0E");

        builder.HasOne(d => d.IdAtendimentoPgtoNavigation).WithMany(p => p.LjvAtendimentoPgtoAlteracoes)
            .HasForeignKey(d => d.IdAtendimentoPgto)
            .HasConstraintName("FK_LJV_ATENDIMENTO_PG_CDDC27F2");

        // ClientSetNull makes EF set LxIdTipoPgto to null on tracked rows when the related entity
        // is deleted, without a database cascade; the other three relationships keep EF Core's
        // default, which depends on whether their foreign key is required.
        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvAtendimentoPgtoAlteracaoLxIdTipoPgtoNavigations)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_ATENDIMENTO_PG_389EE96D");

        builder.HasOne(d => d.LxIdTipoPgtoNovoNavigation).WithMany(p => p.LjvAtendimentoPgtoAlteracaoLxIdTipoPgtoNovoNavigations)
            .HasForeignKey(d => d.LxIdTipoPgtoNovo)
            .HasConstraintName("FK_LJV_ATENDIMENTO_PG_5F71783F");
    }
}
