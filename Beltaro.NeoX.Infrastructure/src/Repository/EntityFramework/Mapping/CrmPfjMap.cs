/*
 * Maps the CrmPfj entity onto the CRM_PFJ table in the LX_CRM schema through the EF Core fluent
 * API. EF Core runs Configure while it builds the model, once this configuration is applied to the
 * model builder. The mapping holds no state and does no runtime work. It only records metadata:
 * the key, the indexes, column names, sizes, types and database defaults, and the foreign-key
 * relationships to the lookup entities. Any change here alters the SQL EF generates and what
 * migrations compare against the database, so names and sizes must keep matching the existing
 * schema.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Each CrmPfj option is set on the builder passed in. Implementing IEntityTypeConfiguration
    /// lets this class be applied to a ModelBuilder instead of configuring the entity inline in the
    /// context.
    /// </summary>
    public class CrmPfjMap : IEntityTypeConfiguration<CrmPfj>
    {
        /// <summary>
        /// Each call adds to the builder's metadata for CrmPfj. Order across calls does not matter,
        /// but the chained calls on one property all describe that single column.
        /// </summary>
        public void Configure(EntityTypeBuilder<CrmPfj> builder)
        {
            // Naming the constraint keeps it as XPK_CRM_PFJ. Without it, EF's convention would
            // expect PK_CRM_PFJ, and migrations would try to rename the key.
            builder.HasKey(e => e.IdCrmPfj)
                .HasName("XPK_CRM_PFJ");

            // Queries and commands target [LX_CRM].[CRM_PFJ], so the table must exist in that
            // schema rather than in the default one.
            builder.ToTable("CRM_PFJ", "LX_CRM");

            // These single-column indexes sit on the foreign-key columns configured further down.
            // Giving them explicit names stops EF from expecting its own IX_CRM_PFJ_... names,
            // which would make migrations drop and recreate them.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            builder.HasIndex(e => e.IdCep, "IX_ID_CEP");

            builder.HasIndex(e => e.IdCrmClassificacaoCliente, "IX_ID_CRM_CLASSIFICACAO_CLIENTE");

            builder.HasIndex(e => e.IdCrmEscolaridade, "IX_ID_CRM_ESCOLARIDADE");

            builder.HasIndex(e => e.IdCrmFaixaRenda, "IX_ID_CRM_FAIXA_RENDA");

            builder.HasIndex(e => e.IdCrmProfissao, "IX_ID_CRM_PROFISSAO");

            builder.HasIndex(e => e.IdCrmSegmentoCliente, "IX_ID_CRM_SEGMENTO_CLIENTE");

            builder.HasIndex(e => e.IdCrmSubtipoCliente, "IX_ID_CRM_SUBTIPO_CLIENTE");

            builder.HasIndex(e => e.IdCrmTipoCliente, "IX_ID_CRM_TIPO_CLIENTE");

            builder.HasIndex(e => e.IdIndicadorFiscalPfj, "IX_ID_INDICADOR_FISCAL_PFJ");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            builder.HasIndex(e => e.IdRegimeTributario, "IX_ID_REGIME_TRIBUTARIO");

            // Alternate key: within one ID_BELTARO and one network, CODIGO_PFJ must be unique. Two
            // records can share a code only if they differ in ID_BELTARO or ID_BANDEIRA_REDE. A
            // fill factor of 95 leaves 5% free space on each index page to absorb inserts.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.CodigoPfj }, "XAK1_CRM_PFJ")
                .IsUnique()
                .HasFillFactor(95);

            // Second alternate key: the same CNPJ_CPF may appear once per ID_BELTARO and network
            // pair. Because CnpjCpf is required, every row takes part in this check, so a
            // duplicate document number in the same network fails on insert.
            builder.HasIndex(e => new { e.CnpjCpf, e.IdBeltaro, e.IdBandeiraRede }, "XAK2_CRM_PFJ")
                .IsUnique()
                .HasFillFactor(95);

            // Non-unique index for queries that filter by ID_BELTARO and then by store. The
            // leading column must stay ID_BELTARO for those lookups to seek on it.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdLoja }, "XIE_1_CRM_PFJ");

            // No value-generation option is set here, so EF's conventions decide whether the key
            // is generated on insert, based on the property's type.
            builder.Property(e => e.IdCrmPfj)
                .HasColumnName("ID_CRM_PFJ");

            // IsUnicode(false) maps the column to varchar rather than nvarchar on SQL Server, so
            // this becomes varchar(60). Text is stored in the column's code page, and characters
            // outside it are not kept as typed.
            builder.Property(e => e.Bairro)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("BAIRRO");

            builder.Property(e => e.Cargo)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("CARGO");

            builder.Property(e => e.CartaoFidelidade)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("CARTAO_FIDELIDADE");

            // When Celular holds its CLR default (null) on insert, EF leaves the column out of the
            // INSERT. The database then stores a single space, so a new row reads back " " rather
            // than null.
            builder.Property(e => e.Celular)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("CELULAR");

            builder.Property(e => e.Cep)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("CEP");

            builder.Property(e => e.Cidade)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("CIDADE");

            // Flag columns like this one are left to EF's type conventions; only their names are
            // set.
            builder.Property(e => e.ClienteBloqueado).HasColumnName("CLIENTE_BLOQUEADO");

            // CnpjCpf is NOT NULL and limited to 19 characters. It also leads the XAK2_CRM_PFJ
            // unique index.
            builder.Property(e => e.CnpjCpf)
                .IsRequired()
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("CNPJ_CPF");

            // CodigoPfj is the last column of XAK1_CRM_PFJ, so it must be unique within its
            // ID_BELTARO and ID_BANDEIRA_REDE pair.
            builder.Property(e => e.CodigoPfj)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CODIGO_PFJ");

            builder.Property(e => e.Complemento)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("COMPLEMENTO");

            // The SQL Server datetime type accepts dates from 1753 onward with roughly 3 ms
            // precision. For example, DateTime.MinValue (year 1) is out of range and fails on
            // save, and 10:00:00.001 is stored rounded to 10:00:00.000.
            builder.Property(e => e.DataAlteracao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ALTERACAO");

            // If DataCadastro holds its CLR default when the row is inserted, EF omits it and the
            // server fills in getdate(). That value is the database server's local time, not the
            // client's.
            builder.Property(e => e.DataCadastro)
                .HasColumnType("datetime")
                .HasDefaultValueSql("(getdate())")
                .HasColumnName("DATA_CADASTRO");

            builder.Property(e => e.DataFidIntencaoAderir)
                .HasColumnType("datetime")
                .HasColumnName("DATA_FID_INTENCAO_ADERIR");

            builder.Property(e => e.DataNascimento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_NASCIMENTO");

            // Ddd, DddCelular, Ddi, DdiCelular and Telefone share the single-space default
            // described for Celular.
            builder.Property(e => e.Ddd)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDD");

            builder.Property(e => e.DddCelular)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDD_CELULAR");

            builder.Property(e => e.Ddi)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDI");

            builder.Property(e => e.DdiCelular)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("DDI_CELULAR");

            // Nothing in this mapping ties DescPais to IdPais, or Cep to IdCep; the text and the
            // key are stored independently.
            builder.Property(e => e.DescPais)
                .HasMaxLength(40)
                .IsUnicode(false)
                .HasColumnName("DESC_PAIS");

            // IsFixedLength makes this char(2), so shorter values are padded with spaces. For
            // example, "S" is stored and read back as "S ".
            builder.Property(e => e.DescUf)
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("DESC_UF");

            builder.Property(e => e.EnderecoEletronico)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("ENDERECO_ELETRONICO");

            builder.Property(e => e.FidIntencaoAderir)
                .HasColumnName("FID_INTENCAO_ADERIR");

            builder.Property(e => e.FormadorOpiniao)
                .HasColumnName("FORMADOR_OPINIAO");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

            builder.Property(e => e.IdCep).HasColumnName("ID_CEP");

            builder.Property(e => e.IdCrmClassificacaoCliente).HasColumnName("ID_CRM_CLASSIFICACAO_CLIENTE");

            builder.Property(e => e.IdCrmEscolaridade).HasColumnName("ID_CRM_ESCOLARIDADE");

            builder.Property(e => e.IdCrmFaixaRenda).HasColumnName("ID_CRM_FAIXA_RENDA");

            builder.Property(e => e.IdCrmProfissao).HasColumnName("ID_CRM_PROFISSAO");

            builder.Property(e => e.IdCrmSegmentoCliente).HasColumnName("ID_CRM_SEGMENTO_CLIENTE");

            builder.Property(e => e.IdCrmSubtipoCliente).HasColumnName("ID_CRM_SUBTIPO_CLIENTE");

            builder.Property(e => e.IdCrmTipoCliente).HasColumnName("ID_CRM_TIPO_CLIENTE");

            builder.Property(e => e.IdIndicadorFiscalPfj).HasColumnName("ID_INDICADOR_FISCAL_PFJ");

            // ID_BELTARO leads both XAK1_CRM_PFJ and XIE_1_CRM_PFJ, which is why index lookups by
            // this column can seek.
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");

            builder.Property(e => e.IdRegimeTributario).HasColumnName("ID_REGIME_TRIBUTARIO");

            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");

            builder.Property(e => e.InativoParaCrm).HasColumnName("INATIVO_PARA_CRM");

            builder.Property(e => e.IndicaClienteLoja).HasColumnName("INDICA_CLIENTE_LOJA");

            builder.Property(e => e.IndicaDivergencia).HasColumnName("INDICA_DIVERGENCIA");

            builder.Property(e => e.IndicaFuncionario).HasColumnName("INDICA_FUNCIONARIO");

            builder.Property(e => e.IndicaLoyalty).HasColumnName("INDICA_LOYALTY");

            // IndicaProspect is NOT NULL with a database default of 1. When the property holds its
            // CLR default on insert, EF leaves the column out and the database stores 1.
            builder.Property(e => e.IndicaProspect)
                .IsRequired()
                .HasDefaultValueSql("((1))")
                .HasColumnName("INDICA_PROSPECT");

            builder.Property(e => e.IndicaVendedorLoja).HasColumnName("INDICA_VENDEDOR_LOJA");

            // numeric(8, 5) keeps 3 integer digits and 5 decimals, a range of -999.99999 to
            // 999.99999, which covers any latitude or longitude. Extra decimals are rounded:
            // -46.633308 is stored as -46.63331.
            builder.Property(e => e.Latitude)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LATITUDE");

            builder.Property(e => e.Logradouro)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("LOGRADOURO");

            builder.Property(e => e.Longitude)
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("LONGITUDE");

            // The Lx* columns get only a name, so their SQL types come from the CLR property types
            // by convention.
            builder.Property(e => e.LxEstadoCivil).HasColumnName("LX_ESTADO_CIVIL");

            builder.Property(e => e.LxSexo).HasColumnName("LX_SEXO");

            builder.Property(e => e.LxStatusCadastro).HasColumnName("LX_STATUS_CADASTRO");

            builder.Property(e => e.LxTipoEndereco).HasColumnName("LX_TIPO_ENDERECO");

            builder.Property(e => e.LxTipoLogradouro).HasColumnName("LX_TIPO_LOGRADOURO");

            builder.Property(e => e.LxTipoTelefone).HasColumnName("LX_TIPO_TELEFONE");

            builder.Property(e => e.NaoPodePontuar).HasColumnName("NAO_PODE_PONTUAR");

            builder.Property(e => e.NaoPodeTrocar).HasColumnName("NAO_PODE_TROCAR");

            builder.Property(e => e.NaoPodeUsarPontos).HasColumnName("NAO_PODE_USAR_PONTOS");

            builder.Property(e => e.NomeCliente)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NOME_CLIENTE");

            builder.Property(e => e.Numero)
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("NUMERO");

            // With no maximum length set, Obs maps to varchar(max).
            builder.Property(e => e.Obs)
                .IsUnicode(false)
                .HasColumnName("OBS");

            builder.Property(e => e.ObsEndereco)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("OBS_ENDERECO");

            builder.Property(e => e.OptoutEmail).HasColumnName("OPTOUT_EMAIL");

            builder.Property(e => e.OptoutEndereco).HasColumnName("OPTOUT_ENDERECO");

            builder.Property(e => e.OptoutTelefone).HasColumnName("OPTOUT_TELEFONE");

            builder.Property(e => e.PfNome)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("PF_NOME");

            // PfPj follows the same rule as IndicaProspect: it is NOT NULL, and the database
            // supplies 1 when EF omits the column on insert.
            builder.Property(e => e.PfPj)
                .IsRequired()
                .HasDefaultValueSql("((1))")
                .HasColumnName("PF_PJ");

            builder.Property(e => e.PfSobrenome)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("PF_SOBRENOME");

            // Unlike the phone columns, this default is an empty string rather than a single
            // space.
            builder.Property(e => e.PrefixoOrigem)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasDefaultValueSql("('')")
                .HasColumnName("PREFIXO_ORIGEM");

            builder.Property(e => e.QtdeDependentes).HasColumnName("QTDE_DEPENDENTES");

            builder.Property(e => e.Ramal)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("RAMAL");

            builder.Property(e => e.RazaoSocialNomeCompleto)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("RAZAO_SOCIAL_NOME_COMPLETO");

            builder.Property(e => e.RgIe)
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("RG_IE");

            builder.Property(e => e.Telefone)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .HasColumnName("TELEFONE");

            // Each relationship links a foreign-key column to a principal entity whose CrmPfjs
            // collection lists the rows that point at it. Whether the link is optional, and what
            // happens on delete, follows EF's conventions for the nullability of each key
            // property. The explicit constraint names match the existing database names.
            builder.HasOne(d => d.TbcBandeiraRede)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdBandeiraRede)
                .HasConstraintName("FK_CRM_PFJ_3C840218");

            builder.HasOne(d => d.CrmClassificacaoCliente)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmClassificacaoCliente)
                .HasConstraintName("FK_CRM_PFJ_244FC83F");

            builder.HasOne(d => d.CrmEscolaridade)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmEscolaridade)
                .HasConstraintName("FK_CRM_PFJ_2476C756");

            builder.HasOne(d => d.CrmFaixaRenda)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmFaixaRenda)
                .HasConstraintName("FK_CRM_PFJ_A93387A6");

            builder.HasOne(d => d.CrmProfissao)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmProfissao)
                .HasConstraintName("FK_CRM_PFJ_D1490B66");

            builder.HasOne(d => d.CrmSegmentoCliente)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmSegmentoCliente)
                .HasConstraintName("FK_CRM_PFJ_283DCEC0");

            builder.HasOne(d => d.CrmSubtipoCliente)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmSubtipoCliente)
                .HasConstraintName("FK_CRM_PFJ_33CCB16E");

            builder.HasOne(d => d.CrmTipoCliente)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdCrmTipoCliente)
                .HasConstraintName("FK_CRM_PFJ_41E1E80B");

            builder.HasOne(d => d.LcfIndicadorFiscalPfj)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdIndicadorFiscalPfj)
                .HasConstraintName("FK_CRM_PFJ_E52D6D90");

            builder.HasOne(d => d.LjvLoja)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_CRM_PFJ_36549D16");

            // No constraint name is given here, so EF uses its own convention-generated name for
            // this foreign key. Migrations will compare that name against the database.
            builder.HasOne(d => d.GeoPais).WithMany(p => p.CrmPfjs).HasForeignKey(d => d.IdPais);

            builder.HasOne(d => d.LcfRegimeTributario)
                .WithMany(p => p.CrmPfjs)
                .HasForeignKey(d => d.IdRegimeTributario)
                .HasConstraintName("FK_CRM_PFJ_BD658D68");

            // As with GeoPais, this foreign key relies on EF's convention for its constraint name.
            // Note that IX_ID_CEP is still the index name given explicitly above.
            builder.HasOne(d => d.GeoCep).WithMany(p => p.CrmPfjs).HasForeignKey(d => d.IdCep);
        }
    }
}
