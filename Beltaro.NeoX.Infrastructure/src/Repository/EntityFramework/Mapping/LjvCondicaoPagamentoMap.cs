/*
 * Maps the payment condition entity onto table LJV_CONDICAO_PAGAMENTO in schema LX_LJV. EF Core
 * calls Configure while it builds the model. The method sets the key, an index on each of the four
 * foreign key columns, column names and SQL types, database defaults, and four many-to-one links.
 * Each link names a collection on the related entity, and those collection names must match the
 * properties declared on those entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCondicaoPagamentoMap : IEntityTypeConfiguration<Entity.LjvCondicaoPagamento>
{
    public void Configure(EntityTypeBuilder<Entity.LjvCondicaoPagamento> builder)
    {
        // Naming the primary key constraint makes migrations use this exact name rather than one
        // made up by EF Core.
        builder.HasKey(e => e.IdCondicaoPagamento).HasName("XPK_LJV_CONDICAO_PAGAMENTO");

        builder.ToTable("LJV_CONDICAO_PAGAMENTO", "LX_LJV");

        // All four indexes cover the foreign key columns that the relationships at the end of this
        // method use.
        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.HasIndex(e => e.IdMelraviaFiltro, "IX_ID_MELRAVIA_FILTRO");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        builder.Property(e => e.IdCondicaoPagamento)
            .HasColumnName("ID_CONDICAO_PAGAMENTO");
        // A fixed length of 10 with Unicode off gives char(10) on SQL Server, so shorter codes
        // come back padded with spaces: "AV" is read as "AV" plus eight spaces.
        builder.Property(e => e.CodigoCondPagto)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CODIGO_COND_PAGTO");
        // EF Core leaves a property out of the INSERT when it holds its CLR default, so getdate()
        // fills in the server's current time; the two date columns below use the same default.
        builder.Property(e => e.DataAtivar)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATIVAR");
        builder.Property(e => e.DataCriacao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.DataDesativar)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVAR");
        // IsRequired makes this column NOT NULL, so saving a null description fails.
        builder.Property(e => e.DescCondicaoPgto)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_CONDICAO_PGTO");
        // Each ((0)) default works like the date defaults, so a value left at its CLR default is
        // stored as 0 by the database.
        builder.Property(e => e.DiaVencimentoFixo)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIA_VENCIMENTO_FIXO");
        builder.Property(e => e.DiasEntreParcelas)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_ENTRE_PARCELAS");
        builder.Property(e => e.DiasVencimento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("DIAS_VENCIMENTO");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        builder.Property(e => e.ParcelasMaximo)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_MAXIMO");
        builder.Property(e => e.ParcelasMinimo)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_MINIMO");
        builder.Property(e => e.ParcelasSugestao)
            .HasDefaultValueSql("((0))")
            .HasColumnName("PARCELAS_SUGESTAO");
        // numeric(13, 10) keeps 10 decimal places and 3 integer digits, so the largest value is
        // 999.9999999999.
        builder.Property(e => e.PorcDescontoTotal)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("PORC_DESCONTO_TOTAL");
        builder.Property(e => e.ToleranciaPorcentagem)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(13, 10)")
            .HasColumnName("TOLERANCIA_PORCENTAGEM");
        builder.Property(e => e.ToleranciaVencimento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("TOLERANCIA_VENCIMENTO");
        // numeric(14, 2) keeps two decimal places and up to 12 integer digits; the minimum below
        // uses the same type.
        builder.Property(e => e.ValorMaximo)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MAXIMO");
        builder.Property(e => e.ValorMinimo)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MINIMO");

        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvCondicaoPagamentos)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_6C7D9760");

        // With ClientSetNull, deleting a BandeiraRede through EF sets IdBandeiraRede to null only
        // on conditions the context is tracking; the database itself does not cascade.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.LjvCondicaoPagamentos)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_56870C19");

        builder.HasOne(d => d.IdMelraviaFiltroNavigation).WithMany(p => p.LjvCondicaoPagamentos)
            .HasForeignKey(d => d.IdMelraviaFiltro)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_EE1F385B");

        // The related type-of-payment entity must expose LjvCondicaoPagamentos for this link to
        // build.
        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvCondicaoPagamentos)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .HasConstraintName("FK_LJV_CONDICAO_PAGAM_5590F207");
    }
}
