/*
 * Maps the Filial entity onto the FILIAIS table for Entity Framework Core: its primary key, unique
 * and non-unique indexes, column names and SQL types, and its relationships to other entities. EF
 * Core calls Configure once while it builds the model, passing a builder that collects every
 * setting. The model then drives queries, change tracking and any schema that migrations generate.
 * Fill factors, char/varchar choices and the datetime and numeric types are SQL Server specific,
 * so the mapping assumes that provider.
 */
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping
{
    /// <summary>
    /// Holds no state; all configuration happens inside Configure, so the same class can be applied
    /// to any model builder.
    /// </summary>
    public class FilialMap : IEntityTypeConfiguration<Filial>
    {
        public void Configure(EntityTypeBuilder<Filial> builder)
        {
            // The primary key is the branch description stored in FILIAL (varchar(25), configured
            // below), not the six-character branch code. Relationships that give no principal key,
            // such as LojaEntrada, therefore reference the branch by this name. XPKFILIAIS is the
            // constraint name migrations emit.
            builder.HasKey(e => e.DescricaoFilial)
                .HasName("XPKFILIAIS");

            builder.ToTable("FILIAIS");

            // The XAK indexes are unique, so two branches can never share a CLIFOR or a
            // COD_FILIAL. The COD_FILIAL uniqueness matters because Fechamentos uses that column
            // as its principal key. A fill factor of 90 leaves about 10% free space in leaf pages
            // when SQL Server builds the index.
            builder.HasIndex(e => e.Clifor, "XAK1FILIAIS")
                .IsUnique()
                .HasFillFactor(90);

            builder.HasIndex(e => e.CodFilial, "XAK2FILIAIS")
                .IsUnique()
                .HasFillFactor(90);

            // The XIE indexes are non-unique and only speed up lookups, so several branches may
            // share a CGC_CPF, MATRIZ, EMPRESA or MATRIZ_FISCAL value.
            builder.HasIndex(e => e.CgcCpf, "XIE1FILIAIS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.Matriz, "XIE2FILIAIS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.Empresa, "XIE3FILIAIS")
                .HasFillFactor(90);

            builder.HasIndex(e => e.MatrizFiscal, "XIE4FILIAIS")
                .HasFillFactor(90);

            //PK
            builder.Property(e => e.DescricaoFilial)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("FILIAL");

            //Normal
            builder.Property(e => e.AreaM2)
                .HasColumnName("AREA_M2");

            // With a SQL default, EF omits this column from the INSERT whenever the property still
            // holds its CLR default, and the database then stores 1. Any explicitly set
            // non-default value is sent as given.
            builder.Property(e => e.AtivaMonitorFfc)
                .HasDefaultValueSql("((1))")
                .HasColumnName("ATIVA_MONITOR_FFC");

            // IsUnicode(false) maps to varchar rather than nvarchar, so characters outside the
            // database code page are not preserved. HasMaxLength(14) makes this varchar(14).
            builder.Property(e => e.CadastroCno)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CADASTRO_CNO");

            // IsRequired makes the column NOT NULL, so saving a null CGC_CPF fails at the
            // database. Nineteen characters leave room for a formatted document number.
            builder.Property(e => e.CgcCpf)
                .IsRequired()
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("CGC_CPF");

            builder.Property(e => e.ClientesVarejoPadraoFranquia)
                .HasMaxLength(14)
                .IsUnicode(false)
                .HasColumnName("CLIENTE_VAREJO_PADRAO_FRANQUIA");

            // IsFixedLength gives char(6), so SQL Server pads shorter values with spaces. For
            // example, "123" is stored as "123" followed by three spaces, and it reads back that
            // way. This column backs the unique XAK1FILIAIS index.
            builder.Property(e => e.Clifor)
                .IsRequired()
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("CLIFOR");

            builder.Property(e => e.CoberturaLoja)
                .HasColumnName("COBERTURA_LOJA");

            // Also char(6) and unique through XAK2FILIAIS. It is the principal key that
            // Fechamentos rows point to through their own CodFilial.
            builder.Property(e => e.CodFilial)
                .IsRequired()
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_FILIAL");

            builder.Property(e => e.CodFormaPgtoFluxo)
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_FORMA_PGTO_FLUXO");

            // Two-character fixed code that is also the foreign key to CodTabImpostoNavigation,
            // configured at the end of the method.
            builder.Property(e => e.CodTabImposto)
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("COD_TAB_IMPOSTO");

            builder.Property(e => e.CodigoContato)
                .HasMaxLength(8)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("CODIGO_CONTATO");

            builder.Property(e => e.ContaContabil)
                .HasMaxLength(20)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("CONTA_CONTABIL");

            builder.Property(e => e.CtbContaContabil)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CTB_CONTA_CONTABIL");

            builder.Property(e => e.CtrlEstoqueMaterial)
                .HasColumnName("CTRL_ESTOQUE_MATERIAL");

            builder.Property(e => e.CtrlEstoqueProduto)
                .HasColumnName("CTRL_ESTOQUE_PRODUTO");

            builder.Property(e => e.CtrlLojaVarejo)
                .HasColumnName("CTRL_LOJA_VAREJO");

            builder.Property(e => e.CtrlProducaoMaterial)
                .HasColumnName("CTRL_PRODUCAO_MATERIAL");

            builder.Property(e => e.CtrlProducaoProduto)
                .HasColumnName("CTRL_PRODUCAO_PRODUTO");

            builder.Property(e => e.CtrlVendaMaterial)
                .HasColumnName("CTRL_VENDA_MATERIAL");

            builder.Property(e => e.CtrlVendaProduto)
                .HasColumnName("CTRL_VENDA_PRODUTO");

            // HasColumnType("datetime") uses SQL Server's legacy type, which accepts dates only
            // from 1753 onward with roughly 3 ms precision. DateTime.MinValue therefore cannot be
            // stored, and millisecond values are rounded. The same applies to the other DATA_
            // columns.
            builder.Property(e => e.DataAbertura)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ABERTURA");

            builder.Property(e => e.DataConsolidacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CONSOLIDACAO");

            builder.Property(e => e.DataFechamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FECHAMENTO");

            builder.Property(e => e.DataInicioExclusaoIcmsPisCofins)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO_EXCLUSAO_ICMS_PIS_COFINS");

            builder.Property(e => e.DataParaTransferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_PARA_TRANSFERENCIA");

            builder.Property(e => e.Empresa)
                .HasColumnName("EMPRESA");

            builder.Property(e => e.EstoqueCtrlPeca)
                .HasColumnName("ESTOQUE_CTRL_PECA");

            builder.Property(e => e.EstoqueCtrlPecaUnica)
                .HasColumnName("ESTOQUE_CTRL_PECA_UNICA");

            // Same default mechanism as ATIVA_MONITOR_FFC, but the database fills in 0 when EF
            // leaves the column out of the INSERT.
            builder.Property(e => e.ExcluiIcmsPisCofins)
                .HasDefaultValueSql("((0))")
                .HasColumnName("EXCLUI_ICMS_PIS_COFINS");

            builder.Property(e => e.ExportaPgtosFranquia)
                .HasColumnName("EXPORTA_PGTOS_FRANQUIA");

            // numeric(8, 3) holds 8 digits with 3 after the decimal point, so the largest value is
            // 99999.999. A value such as 1.23456 is stored as 1.235.
            builder.Property(e => e.FatorCustoLoja)
                .HasColumnType("numeric(8, 3)")
                .HasColumnName("FATOR_CUSTO_LOJA");

            // The factor columns without HasColumnType take the provider's default SQL type for
            // their CLR type.
            builder.Property(e => e.FatorF)
                .HasColumnName("FATOR_F");

            // numeric(9, 5) keeps 5 decimals and 4 integer digits, so values range up to
            // 9999.99999.
            builder.Property(e => e.FatorFilialEspelho)
                .HasColumnType("numeric(9, 5)")
                .HasColumnName("FATOR_FILIAL_ESPELHO");

            builder.Property(e => e.FatorP)
                .HasColumnName("FATOR_P");

            builder.Property(e => e.FatorQ)
                .HasColumnName("FATOR_Q");

            builder.Property(e => e.FatorS)
                .HasColumnName("FATOR_S");

            builder.Property(e => e.FatorW)
                .HasColumnName("FATOR_W");

            builder.Property(e => e.FechaCmAjusteInflacao)
                .HasColumnName("FECHA_CM_AJUSTE_INFLACAO");

            builder.Property(e => e.FechaCustoMedio)
                .HasColumnName("FECHA_CUSTO_MEDIO");

            // Same length and varchar type as the FILIAL key, but no relationship is configured
            // here, so EF enforces no link between the two columns.
            builder.Property(e => e.FilialEspelho)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("FILIAL_ESPELHO");

            builder.Property(e => e.FilialPropria)
                .HasColumnName("FILIAL_PROPRIA");

            builder.Property(e => e.FormaPgtoPadraoFranquia)
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("FORMA_PGTO_PADRAO_FRANQUIA");

            builder.Property(e => e.IdProcesso)
                .HasColumnName("ID_PROCESSO");

            builder.Property(e => e.IndicaArmazem)
                .HasColumnName("INDICA_ARMAZEM");

            builder.Property(e => e.IndicaBeneficiador)
                .HasColumnName("INDICA_BENEFICIADOR");

            builder.Property(e => e.IndicaCfopSomenteRevenda)
                .HasColumnName("INDICA_CFOP_SOMENTE_REVENDA");

            builder.Property(e => e.IndicaCprb)
                .HasColumnName("INDICA_CPRB");

            builder.Property(e => e.IndicaEcfSerie)
                .HasColumnName("INDICA_ECF_SERIE");

            builder.Property(e => e.IndicaFranquia)
                .HasColumnName("INDICA_FRANQUIA");

            builder.Property(e => e.IndicaSegundaQualidade)
                .HasColumnName("INDICA_SEGUNDA_QUALIDADE");

            builder.Property(e => e.LxTipoApuracao)
                .HasColumnName("LX_TIPO_APURACAO");

            // MATRIZ, MATRIZ_CONTROLADORA and MATRIZ_FISCAL share the FILIAL key's varchar(25)
            // shape. Of the three, only MatrizFiscal gets a relationship, further down.
            builder.Property(e => e.Matriz)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("MATRIZ");

            builder.Property(e => e.MatrizControladora)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("MATRIZ_CONTROLADORA");

            builder.Property(e => e.MatrizFiscal)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("MATRIZ_FISCAL");

            builder.Property(e => e.NaoGeraEntradaLojaAuto)
                .HasColumnName("NAO_GERA_ENTRADA_LOJA_AUTO");

            builder.Property(e => e.NumeroProcesso)
                .HasMaxLength(21)
                .IsUnicode(false)
                .HasColumnName("NUMERO_PROCESSO");

            builder.Property(e => e.PermiteEstNegativo)
                .HasColumnName("PERMITE_EST_NEGATIVO");

            // Single fixed-width character, stored as char(1).
            builder.Property(e => e.ReceberPadraoFranquia)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("RECEBER_PADRAO_FRANQUIA");

            builder.Property(e => e.RedeLojas)
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("REDE_LOJAS");

            builder.Property(e => e.Regiao)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("REGIAO");

            builder.Property(e => e.RegiaoSupervisao)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("REGIAO_SUPERVISAO");

            builder.Property(e => e.RegimeTributacao)
                .HasColumnName("REGIME_TRIBUTACAO");

            // Unlike SEQUENCIA_PECAS below, this column is variable length, so its values are not
            // padded.
            builder.Property(e => e.SequenciaMapaResumo)
                .HasMaxLength(7)
                .IsUnicode(false)
                .HasColumnName("SEQUENCIA_MAPA_RESUMO");

            builder.Property(e => e.SequenciaPecas)
                .HasMaxLength(7)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("SEQUENCIA_PECAS");

            builder.Property(e => e.SomenteArmazem)
                .HasColumnName("SOMENTE_ARMAZEM");

            builder.Property(e => e.TempoAtendimento)
                .HasColumnName("TEMPO_ATENDIMENTO");

            // The three TIPO_ESTOQUE_IDEAL columns share the char(6) shape, so their values are
            // space-padded to six characters in the same way.
            builder.Property(e => e.TipoEstoqueIdeal)
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("TIPO_ESTOQUE_IDEAL");

            builder.Property(e => e.TipoEstoqueIdealMax)
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("TIPO_ESTOQUE_IDEAL_MAX");

            builder.Property(e => e.TipoEstoqueIdealMin)
                .HasMaxLength(6)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("TIPO_ESTOQUE_IDEAL_MIN");

            builder.Property(e => e.TipoFilial)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("TIPO_FILIAL");

            builder.Property(e => e.TipoTributacao)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("TIPO_TRIBUTACAO");

            builder.Property(e => e.VendedorPadraoFranquia)
                .HasMaxLength(4)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("VENDEDOR_PADRAO_FRANQUIA");

            // The foreign key is CodTabImposto, referencing the principal's key. XFK2852_FILIAIS
            // names the constraint for migrations, and the principal exposes its branches through
            // its Filiais collection.
            builder.HasOne(e => e.CodTabImpostoNavigation)
                .WithMany(e => e.Filiais)
                .HasForeignKey(d => d.CodTabImposto)
                .HasConstraintName("XFK2852_FILIAIS");

            // In this one-to-one relationship Filial is the dependent: its primary key
            // DescricaoFilial doubles as the foreign key to CadastroCliFor's key. Changing the
            // branch name therefore also changes which CadastroCliFor row it belongs to.
            builder.HasOne(e => e.CadastroCliFor)
                .WithOne(e => e.Filial)
                .HasForeignKey<Filial>(f => f.DescricaoFilial);

            // WithMany() with no argument means the principal exposes no collection back to
            // Filial, so this link can only be navigated from the Filial side. MatrizFiscal holds
            // the foreign key value.
            builder.HasOne(e => e.MatrizFiscalNav)
                .WithMany()
                .HasForeignKey(e => e.MatrizFiscal);

            // The principal key is COD_FILIAL, so the closings' CodFilial is matched against this
            // entity's branch code, not against its primary key (the branch name).
            builder.HasMany(e => e.Fechamentos)
                .WithOne(e => e.Filial)
                .HasForeignKey(e => e.CodFilial)
                .HasPrincipalKey(e => e.CodFilial);

            // With no HasPrincipalKey, the dependent's Filial value is matched against the primary
            // key, which is the branch name, unlike Fechamentos.
            builder.HasMany(e => e.LojaEntrada)
                .WithOne(e => e.FilialNavigation)
                .HasForeignKey(e => e.Filial);

            // A second relationship with its own navigation pair and foreign key FilialOrigem.
            // Keeping the pairs distinct stops EF from merging it with LojaEntrada.
            builder.HasMany(e => e.LojaEntradaOrigem)
                .WithOne(e => e.FilialOrigemNavigation)
                .HasForeignKey(e => e.FilialOrigem);

            // Links to the company through EMPRESA, the column indexed by XIE3FILIAIS. The company
            // lists its branches in its own Filiais collection.
            builder.HasOne(e => e.EmpresaNav)
                .WithMany(e => e.Filiais)
                .HasForeignKey(e => e.Empresa);
        }
    }
}
