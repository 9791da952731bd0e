/*
 * Maps the FinCcVendum entity onto the FIN_CC_VENDA table in the LX_FIN schema for Entity
 * Framework Core. Configure runs once while the context builds its model, not per query. It sets
 * the named primary key, the nonclustered indexes with their fill factors, column names and SQL
 * types, database defaults, and ten foreign-key relationships. Many columns come in pairs that
 * differ only by a Rede or Tef suffix, and each column in a pair gets the same type settings.
 * These settings shape the SQL that EF generates, and any migration DDL, so the names here must
 * match the existing database objects.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Each setting is expressed in the fluent API, so the FinCcVendum entity class itself needs no
    /// mapping attributes.
    /// </summary>
    public class FinCcVendumMap : IEntityTypeConfiguration<FinCcVendum>
    {
        public void Configure(EntityTypeBuilder<FinCcVendum> builder)
        {
            // The key constraint is named explicitly so that generated SQL and migrations refer to
            // the existing PK_LX_FIN.FIN_CC_VENDA constraint instead of a name EF makes up by
            // convention.
            builder.HasKey(e => e.IdCcVenda)
                .HasName("PK_LX_FIN.FIN_CC_VENDA");

            // Without the schema argument EF would look for the table in the connection's default
            // schema and fail to find it.
            builder.ToTable("FIN_CC_VENDA", "LX_FIN");

            // Unlike the indexes below, this one sets no fill factor, so it uses the server's
            // default.
            builder.HasIndex(e => e.ChaveLoteVenda, "IX_CHAVE_LOTE_VENDA");

            // A fill factor of 80 leaves about 20 percent of each leaf page empty when the index
            // is built or rebuilt, which absorbs later inserts with fewer page splits at the cost
            // of more pages to read. Every single-column index below repeats this setting, mostly
            // on the foreign-key columns.
            builder.HasIndex(e => e.IdCcStatusTransacaoRede, "IX_ID_CC_STATUS_TRANSACAO_REDE")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcStatusTransacaoTef, "IX_ID_CC_STATUS_TRANSACAO_TEF")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcTipoCapturaRede, "IX_ID_CC_TIPO_CAPTURA_REDE")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcTipoCapturaTef, "IX_ID_CC_TIPO_CAPTURA_TEF")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcTipoParcelamentoRede, "IX_ID_CC_TIPO_PARCELAMENTO_REDE")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcTipoParcelamentoTef, "IX_ID_CC_TIPO_PARCELAMENTO_TEF")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcTipoTerminal, "IX_ID_CC_TIPO_TERMINAL")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCcUsuarioMov, "IX_ID_CC_USUARIO_MOV")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCodTefBandeiraRede, "IX_ID_COD_TEF_BANDEIRA_REDE")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdCodTefBandeiraTef, "IX_ID_COD_TEF_BANDEIRA_TEF")
                .HasFillFactor(80);

            // IdFilialPfj is indexed here but has no relationship configured in this method.
            builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ")
                .HasFillFactor(80);

            // IdReceberCartao is both indexed and used as the foreign key at the end of Configure.
            builder.HasIndex(e => e.IdReceberCartao, "IX_ID_RECEBER_CARTAO")
                .HasFillFactor(80);

            // LxCodTefRede is a char(5) column, as configured further down, and it has no
            // relationship here.
            builder.HasIndex(e => e.LxCodTefRede, "IX_LX_COD_TEF_REDE")
                .HasFillFactor(80);

            // Column order matters: SQL Server can seek this index only when a query filters on
            // the leading columns, starting with IdBeltaro. Lookups by CodGrupo or NsuLoja alone
            // will not use it. Keep the order if queries depend on it.
            builder.HasIndex(e => new { e.IdBeltaro, e.CodGrupo, e.CodTerminal, e.CodRede, e.Cnpj, e.DataVenda, e.NsuLoja, e.NsuRede, e.CodigoAutorizacao }, "XIE1_FIN_CC_VENDA")
                .HasFillFactor(80);

            // Supports finding a sale by IdTransacao within one IdBeltaro. IdBeltaro leads here
            // too, so a filter on IdTransacao alone cannot seek.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdTransacao }, "XIE2_FIN_CC_VENDA")
                .HasFillFactor(80);

            // Only the column name is set, so EF's conventions for the key's CLR type decide
            // whether the database generates the value on insert.
            builder.Property(e => e.IdCcVenda).HasColumnName("ID_CC_VENDA");

            // With a SQL default, EF leaves this column out of the INSERT when the property still
            // holds its CLR default, and the database supplies 0.
            builder.Property(e => e.ChaveLoteVenda)
                .HasDefaultValueSql("((0))")
                .HasColumnName("CHAVE_LOTE_VENDA");

            // HasMaxLength with IsUnicode(false) maps the property to varchar(14). On SQL Server,
            // a longer value makes SaveChanges fail with a truncation error instead of being cut
            // short silently.
            builder.Property(e => e.Cnpj)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CNPJ");

            builder.Property(e => e.CodBandeiraRede)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_BANDEIRA_REDE");

            builder.Property(e => e.CodBandeiraTef)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_BANDEIRA_TEF");

            builder.Property(e => e.CodGrupo).HasColumnName("COD_GRUPO");

            builder.Property(e => e.CodRede)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_REDE");

            builder.Property(e => e.CodTerminal).HasColumnName("COD_TERMINAL");

            builder.Property(e => e.CodTransacaoRede)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_TRANSACAO_REDE");

            builder.Property(e => e.CodTransacaoTef)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("COD_TRANSACAO_TEF");

            builder.Property(e => e.CodigoAutorizacao)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CODIGO_AUTORIZACAO");

            // SQL Server datetime keeps only about 3 ms of precision and starts in 1753, so a
            // DateTime with finer ticks does not round-trip exactly, and DateTime.MinValue cannot
            // be stored.
            builder.Property(e => e.DataCcMov)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CC_MOV");

            builder.Property(e => e.DataVenda)
                .HasColumnType("datetime")
                .HasColumnName("DATA_VENDA");

            builder.Property(e => e.IdCcStatusTransacaoRede).HasColumnName("ID_CC_STATUS_TRANSACAO_REDE");

            builder.Property(e => e.IdCcStatusTransacaoTef).HasColumnName("ID_CC_STATUS_TRANSACAO_TEF");

            builder.Property(e => e.IdCcTipoCapturaRede).HasColumnName("ID_CC_TIPO_CAPTURA_REDE");

            builder.Property(e => e.IdCcTipoCapturaTef).HasColumnName("ID_CC_TIPO_CAPTURA_TEF");

            builder.Property(e => e.IdCcTipoParcelamentoRede).HasColumnName("ID_CC_TIPO_PARCELAMENTO_REDE");

            builder.Property(e => e.IdCcTipoParcelamentoTef).HasColumnName("ID_CC_TIPO_PARCELAMENTO_TEF");

            builder.Property(e => e.IdCcTipoTerminal).HasColumnName("ID_CC_TIPO_TERMINAL");

            builder.Property(e => e.IdCcUsuarioMov).HasColumnName("ID_CC_USUARIO_MOV");

            // IsFixedLength turns this into char(5), so a shorter code like "AB" is padded with
            // spaces to five characters. Values read back may carry that padding, while SQL
            // equality comparisons ignore trailing spaces.
            builder.Property(e => e.IdCodTefBandeiraRede)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_COD_TEF_BANDEIRA_REDE");

            builder.Property(e => e.IdCodTefBandeiraTef)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_COD_TEF_BANDEIRA_TEF");

            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");

            // IdBeltaro leads both composite indexes XIE1 and XIE2, so queries that filter on it
            // can seek either of them.
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdReceberCartao).HasColumnName("ID_RECEBER_CARTAO");

            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");

            // This column is only mapped, with no index or relationship configured here.
            builder.Property(e => e.IdTransacaoSubstituta).HasColumnName("ID_TRANSACAO_SUBSTITUTA");

            builder.Property(e => e.IndicaCanceladoOrigem).HasColumnName("INDICA_CANCELADO_ORIGEM");

            builder.Property(e => e.LoteVenda)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("LOTE_VENDA");

            // The database default is 1. If the property type is non-nullable, an explicit 0 looks
            // unset to EF, so the INSERT omits it and the row gets 1.
            builder.Property(e => e.LxCcStatusVenda)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_CC_STATUS_VENDA");

            builder.Property(e => e.LxCodTefRede)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_COD_TEF_REDE");

            // NsuLoja has no length or type set, unlike NsuRede below, which is varchar(15). Both
            // are columns of index XIE1.
            builder.Property(e => e.NsuLoja).HasColumnName("NSU_LOJA");

            builder.Property(e => e.NsuRede)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("NSU_REDE");

            // Card numbers are stored as varchar(20) here, and the Tef variant follows the same
            // rule.
            builder.Property(e => e.NumeroCartaoRede)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_CARTAO_REDE");

            builder.Property(e => e.NumeroCartaoTef)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_CARTAO_TEF");

            builder.Property(e => e.NumeroParcelasRede).HasColumnName("NUMERO_PARCELAS_REDE");

            builder.Property(e => e.NumeroParcelasTef).HasColumnName("NUMERO_PARCELAS_TEF");

            builder.Property(e => e.StatusTransacaoRede)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("STATUS_TRANSACAO_REDE");

            builder.Property(e => e.StatusTransacaoTef)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("STATUS_TRANSACAO_TEF");

            // numeric(5, 2) holds at most three integer digits, so the largest storable rate is
            // 999.99, and a value such as 1000.00 overflows on insert.
            builder.Property(e => e.TaxaAdministracaoRede)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("TAXA_ADMINISTRACAO_REDE");

            builder.Property(e => e.TaxaAdministracaoTef)
                .HasColumnType("numeric(5, 2)")
                .HasColumnName("TAXA_ADMINISTRACAO_TEF");

            builder.Property(e => e.TipoCapturaRede)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("TIPO_CAPTURA_REDE");

            builder.Property(e => e.TipoCapturaTef)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("TIPO_CAPTURA_TEF");

            builder.Property(e => e.TipoParcelamentoRede)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("TIPO_PARCELAMENTO_REDE");

            builder.Property(e => e.TipoParcelamentoTef)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("TIPO_PARCELAMENTO_TEF");

            builder.Property(e => e.TipoTerminal)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("TIPO_TERMINAL");

            // numeric(15, 2) keeps two decimal places and up to 13 integer digits. The gross, net
            // and fee amounts for both Rede and Tef share this type.
            builder.Property(e => e.ValorBrutoRede)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_BRUTO_REDE");

            builder.Property(e => e.ValorBrutoTef)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_BRUTO_TEF");

            builder.Property(e => e.ValorLiquidoRede)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_LIQUIDO_REDE");

            builder.Property(e => e.ValorLiquidoTef)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_LIQUIDO_TEF");

            builder.Property(e => e.ValorTaxaAdministracaoRede)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TAXA_ADMINISTRACAO_REDE");

            builder.Property(e => e.ValorTaxaAdministracaoTef)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TAXA_ADMINISTRACAO_TEF");

            // No IsRequired or OnDelete call is made, so whether the relationship is required
            // follows the nullability of the foreign-key property, and EF's conventional delete
            // behavior applies. The constraint name must match the one in the database.
            builder.HasOne(d => d.IdCcStatusTransacaoRedeNavigation)
                .WithMany(p => p.FinCcVendumIdCcStatusTransacaoRedeNavigations)
                .HasForeignKey(d => d.IdCcStatusTransacaoRede)
                .HasConstraintName("FK_FIN_CC_VENDA_2DBA15A4");

            // Each Rede/Tef pair uses a distinct inverse collection on the principal, which keeps
            // EF from folding the two foreign keys into one relationship.
            builder.HasOne(d => d.IdCcStatusTransacaoTefNavigation)
                .WithMany(p => p.FinCcVendumIdCcStatusTransacaoTefNavigations)
                .HasForeignKey(d => d.IdCcStatusTransacaoTef)
                .HasConstraintName("FK_FIN_CC_VENDA_A9279F23");

            builder.HasOne(d => d.IdCcTipoCapturaRedeNavigation)
                .WithMany(p => p.FinCcVendumIdCcTipoCapturaRedeNavigations)
                .HasForeignKey(d => d.IdCcTipoCapturaRede)
                .HasConstraintName("FK_FIN_CC_VENDA_9D8C0F00");

            builder.HasOne(d => d.IdCcTipoCapturaTefNavigation)
                .WithMany(p => p.FinCcVendumIdCcTipoCapturaTefNavigations)
                .HasForeignKey(d => d.IdCcTipoCapturaTef)
                .HasConstraintName("FK_FIN_CC_VENDA_C4CDF3E9");

            builder.HasOne(d => d.IdCcTipoParcelamentoRedeNavigation)
                .WithMany(p => p.FinCcVendumIdCcTipoParcelamentoRedeNavigations)
                .HasForeignKey(d => d.IdCcTipoParcelamentoRede)
                .HasConstraintName("FK_FIN_CC_VENDA_DB17B6FB");

            builder.HasOne(d => d.IdCcTipoParcelamentoTefNavigation)
                .WithMany(p => p.FinCcVendumIdCcTipoParcelamentoTefNavigations)
                .HasForeignKey(d => d.IdCcTipoParcelamentoTef)
                .HasConstraintName("FK_FIN_CC_VENDA_F079A577");

            // Here the inverse collection is simply FinCcVenda, because only this one foreign key
            // from this table is configured against the terminal-type principal.
            builder.HasOne(d => d.IdCcTipoTerminalNavigation)
                .WithMany(p => p.FinCcVenda)
                .HasForeignKey(d => d.IdCcTipoTerminal)
                .HasConstraintName("FK_FIN_CC_VENDA_FFA11436");

            // The foreign key is the char(5) column configured above, so the principal key it
            // references must be of a compatible fixed-length string type.
            builder.HasOne(d => d.IdCodTefBandeiraRedeNavigation)
                .WithMany(p => p.FinCcVendumIdCodTefBandeiraRedeNavigations)
                .HasForeignKey(d => d.IdCodTefBandeiraRede)
                .HasConstraintName("FK_FIN_CC_VENDA_51C641FB");

            builder.HasOne(d => d.IdCodTefBandeiraTefNavigation)
                .WithMany(p => p.FinCcVendumIdCodTefBandeiraTefNavigations)
                .HasForeignKey(d => d.IdCodTefBandeiraTef)
                .HasConstraintName("FK_FIN_CC_VENDA_8CE69C45");

            // Loading IdReceberCartaoNavigation requires Include or lazy loading. The foreign-key
            // value alone is what EF stores in IdReceberCartao.
            builder.HasOne(d => d.IdReceberCartaoNavigation)
                .WithMany(p => p.FinCcVenda)
                .HasForeignKey(d => d.IdReceberCartao)
                .HasConstraintName("FK_FIN_CC_VENDA_4C344530");
        }
    }
}
