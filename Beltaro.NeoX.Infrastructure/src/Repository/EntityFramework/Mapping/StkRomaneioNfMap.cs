/*
 * Maps the StkRomaneioNf entity onto the STK_ROMANEIO_NF table in the LX_STK schema for Entity
 * Framework Core, which calls Configure once while building its model. The method names every
 * column, sets the storage type and length of text and money columns, declares indexes and their
 * filters, and links the entity to its related entities by foreign key. The primary key also
 * serves as the foreign key to StkRomaneio, which makes that link one-to-one. All index and
 * constraint names are given explicitly so the model matches the database objects by name.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkRomaneioNfMap : IEntityTypeConfiguration<StkRomaneioNf>
    {
        public void Configure(EntityTypeBuilder<StkRomaneioNf> builder)
        {
            // The key gets an explicit constraint name so EF Core matches the database's primary
            // key name instead of generating its own.
            builder.HasKey(e => e.IdStkRomaneio).HasName("XPK_STK_ROMANEIO_NF");

            builder.ToTable("STK_ROMANEIO_NF", "LX_STK");

            // The filter makes the index unique only among rows with a value, so any number of
            // rows may have no entry note, but no two rows may reference the same one.
            builder.HasIndex(e => e.ExIdNotaFiscalEntrada, "IX_EX_ID_NOTA_FISCAL_ENTRADA")
                .IsUnique()
                .HasFilter("([EX_ID_NOTA_FISCAL_ENTRADA] IS NOT NULL)");

            builder.HasIndex(e => e.ExIdNotaFiscalSaida, "IX_EX_ID_NOTA_FISCAL_SAIDA")
                .IsUnique()
                .HasFilter("([EX_ID_NOTA_FISCAL_SAIDA] IS NOT NULL)");

            // A fill factor of 95 leaves about 5% of each index leaf page free, which absorbs
            // later inserts before pages split.
            builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ")
                .HasFillFactor(95);

            // This is a separate non-unique index on the same column as the primary key.
            builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdTransportadora, "IX_ID_TRANSPORTADORA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdUfEmbarque, "IX_ID_UF_EMBARQUE")
                .HasFillFactor(95);

            // The key is never generated by EF Core or the database, so the caller must assign it
            // before insert; it must equal the key of the related StkRomaneio row.
            builder.Property(e => e.IdStkRomaneio)
                .ValueGeneratedNever()
                .HasColumnName("ID_STK_ROMANEIO");

            builder.Property(e => e.DataEmissao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_EMISSAO");

            // A max length with IsUnicode(false) maps the property to varchar(60) rather than
            // nvarchar.
            builder.Property(e => e.EspecieVolumes)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("ESPECIE_VOLUMES");

            builder.Property(e => e.ExIdMvdDocumentoSerieFilial).HasColumnName("EX_ID_MVD_DOCUMENTO_SERIE_FILIAL");

            builder.Property(e => e.ExIdNotaFiscalEntrada).HasColumnName("EX_ID_NOTA_FISCAL_ENTRADA");

            builder.Property(e => e.ExIdNotaFiscalSaida).HasColumnName("EX_ID_NOTA_FISCAL_SAIDA");

            builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");

            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.IdIntermediadorTransacao).HasColumnName("ID_INTERMEDIADOR_TRANSACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");

            builder.Property(e => e.IdTransportadora).HasColumnName("ID_TRANSPORTADORA");

            builder.Property(e => e.IdUfEmbarque).HasColumnName("ID_UF_EMBARQUE");

            builder.Property(e => e.IndicaConsumoFinal).HasColumnName("INDICA_CONSUMO_FINAL");

            // With a SQL default, EF Core leaves this column out of the INSERT when the property
            // still holds its CLR default, and the database supplies 0.
            builder.Property(e => e.IndicaEmissaoAgrupada)
                .HasDefaultValueSql("((0))")
                .HasColumnName("INDICA_EMISSAO_AGRUPADA");

            builder.Property(e => e.LocalDespacho).HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("LOCAL_DESPACHO");

            builder.Property(e => e.LocalEmbarque).HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("LOCAL_EMBARQUE");

            builder.Property(e => e.LxIndicadorIntermediador).HasColumnName("LX_INDICADOR_INTERMEDIADOR");

            // The same rule applies here, so a value left at its CLR default is stored as 9, not
            // as that default.
            builder.Property(e => e.LxIndicadorPresenca)
                .HasDefaultValueSql("((9))")
                .HasColumnName("LX_INDICADOR_PRESENCA");

            builder.Property(e => e.LxModalidadeFrete).HasColumnName("LX_MODALIDADE_FRETE");

            builder.Property(e => e.LxStatusNfe).HasColumnName("LX_STATUS_NFE");

            builder.Property(e => e.LxTipoEmissao).HasColumnName("LX_TIPO_EMISSAO");

            builder.Property(e => e.MarcaVolumes)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("MARCA_VOLUMES");

            builder.Property(e => e.NaturezaOperacao)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NATUREZA_OPERACAO");

            builder.Property(e => e.NfDanfeChave)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NF_DANFE_CHAVE");

            builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");

            builder.Property(e => e.NfSerie)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("NF_SERIE");

            builder.Property(e => e.NrAvisoRecebto)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("NR_AVISO_RECEBTO");

            builder.Property(e => e.NumeroVolumes)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("NUMERO_VOLUMES");

            // IsUnicode(false) with no max length maps the property to varchar(max).
            builder.Property(e => e.ObsNotaFiscal)
                .IsUnicode(false)
                .HasColumnName("OBS_NOTA_FISCAL");

            builder.Property(e => e.PlacaVeiculo).HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("PLACA_VEICULO");

            builder.Property(e => e.QtdeVolumes).HasColumnName("QTDE_VOLUMES");

            builder.Property(e => e.UfPlacaVeiculo).HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("UF_PLACA_VEICULO");

            // numeric(15, 2) holds 13 integer digits and 2 decimals, so the largest value is
            // 9999999999999.99; the other money columns below use the same type.
            builder.Property(e => e.ValorAcrescimoNf)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ACRESCIMO_NF");

            builder.Property(e => e.ValorDescontoNf)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESCONTO_NF");

            builder.Property(e => e.ValorDespesa)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESPESA");

            builder.Property(e => e.ValorFrete)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_FRETE");

            builder.Property(e => e.ValorSeguro)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_SEGURO");

            // Each of these relationships carries a fixed constraint name so EF Core maps onto the
            // foreign keys that already exist in the database.
            builder.HasOne(d => d.LnfCondicaoPagamento)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.IdCondicaoPagamento)
                .HasConstraintName("FK_STK_ROMANEIO_NF_F05A3186");

            builder.HasOne(d => d.CrmPfj)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.IdCrmPfj)
                .HasConstraintName("FK_STK_ROMANEIO_NF_267E8C4E");

            builder.HasOne(d => d.TbcIntermediadorTransacao)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.IdIntermediadorTransacao)
                .HasConstraintName("FK__STK_ROMAN__ID_IN__4573A959");

            builder.HasOne(d => d.TbcPfj)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.IdPfj)
                .HasConstraintName("FK_STK_ROMANEIO_NF_C7D317A9");

            // Here the dependent's foreign key is its own primary key, so each StkRomaneio has at
            // most one row in this table. ClientSetNull means the database performs no cascade
            // delete, and EF Core does not delete this row when the parent is deleted.
            builder.HasOne(d => d.StkRomaneio)
                .WithOne(p => p.StkRomaneioNf)
                .HasForeignKey<StkRomaneioNf>(d => d.IdStkRomaneio)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_ROMANEIO_NF_2B12CC95");

            builder.HasOne(d => d.TbcTransportadora)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.IdTransportadora)
                .HasConstraintName("FK_STK_ROMANEIO_NF_F02154B2");

            // No constraint name is given, so EF Core names this foreign key by convention. The
            // model allows many rows per note, but the unique filtered index on this column limits
            // each note to at most one row.
            builder.HasOne(d => d.LnfNotaFiscalEntrada)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.ExIdNotaFiscalEntrada);

            // The unique filtered index on EX_ID_NOTA_FISCAL_SAIDA applies the same one-row limit
            // to exit notes.
            builder.HasOne(d => d.LnfNotaFiscalSaida)
                .WithMany(p => p.StkRomaneioNfs)
                .HasForeignKey(d => d.ExIdNotaFiscalSaida);
        }
    }
}
