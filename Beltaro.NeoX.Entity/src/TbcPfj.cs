/*
 * Holds one TbcPfj row: identity, address and phone columns, flags, and many optional ids, each
 * stored as a plain settable property. It sits at the centre of many relations, with nine single
 * references and twenty-five collections, several of which hold the same row type in different
 * roles. The class only stores values, so keeping duplicated data in step is left to the code that
 * fills it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_PFJ.
    /// </summary>
    public partial class TbcPfj
    {
        /// <summary>
        /// Every collection starts as an empty HashSet so children can be added at once. The single
        /// references are not created here and stay null until assigned.
        /// </summary>
        public TbcPfj()
        {
            LcfImpostoRegraLocals = new HashSet<LcfImpostoRegraLocal>();
            // Two sets of LjvClienteLgpdFinalidade, separated by the ExIdPfjAdm and ExIdPfjOpe
            // suffixes; they are independent sets.
            LjvClienteLgpdFinalidadeExIdPfjAdms = new HashSet<LjvClienteLgpdFinalidade>();
            LjvClienteLgpdFinalidadeExIdPfjOpes = new HashSet<LjvClienteLgpdFinalidade>();
            LnfDiAdicaos = new HashSet<LnfDiAdicao>();
            LnfItemFiscalItemPfjs = new HashSet<LnfItemFiscalItemPfj>();
            LnfNotaFiscalEntradaFaturas = new HashSet<LnfNotaFiscalEntradaFatura>();
            // Four sets hold the same LnfNotaFiscalEntrada type, one per suffix (AOrdem,
            // Destinatario, Emissor, Sacado), and the four LnfNotaFiscalSaidum sets repeat the
            // pattern for LnfNotaFiscalSaida. Nothing here prevents one document from sitting in
            // several of them.
            LnfNotaFiscalEntradaIdPfjAOrdems = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalEntradaIdPfjDestinatarios = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalEntradaIdPfjEmissors = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalEntradaIdPfjSacados = new HashSet<LnfNotaFiscalEntrada>();
            LnfNotaFiscalRelacionada = new HashSet<LnfNotaFiscalRelacionado>();
            LnfNotaFiscalSaidaFaturas = new HashSet<LnfNotaFiscalSaidaFatura>();
            LnfNotaFiscalSaidumIdPfjAOrdems = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalSaidumIdPfjDestinatarios = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalSaidumIdPfjEmissors = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalSaidumIdPfjSacados = new HashSet<LnfNotaFiscalSaida>();
            StkRomaneioNfs = new HashSet<StkRomaneioNf>();
            StkRomaneioNfRelacionada = new HashSet<StkRomaneioNfRelacionadum>();
            TbcClienteAtacadoTbcPfj1IdPfjs = new HashSet<TbcClienteAtacado>();
            TbcGrupoEconomicos = new HashSet<TbcGrupoEconomico>();
            TbcPfjAtributoEspecialista = new HashSet<TbcPfjAtributoEspecialistum>();
            TbcPfjEndEletronicos = new HashSet<TbcPfjEndEletronico>();
            TbcPfjEnderecos = new HashSet<TbcPfjEndereco>();
            TbcPfjTelefones = new HashSet<TbcPfjTelefone>();
            TbcRegiaoComercials = new HashSet<TbcRegiaoComercial>();
        }

        /// <summary>
        /// IdPfj is non-nullable, so a new instance carries 0 until it is set.
        /// </summary>
        public int IdPfj { get; set; }
        /// <summary>
        /// These address columns duplicate those in TbcPfjEndereco, and Cep, Municipio and Uf also
        /// sit beside IdCep, IdMunicipio and IdUf. Nothing in this class keeps the text and id
        /// forms in step, or this row in step with its TbcPfjEnderecos.
        /// </summary>
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string CnpjCpf { get; set; }
        public string CodigoPfj { get; set; }
        public string Complemento { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset value is DateTime.MinValue rather than null;
        /// the class does not fill them itself.
        /// </summary>
        public DateTime DataAlteracao { get; set; }
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// Phone parts are strings, which keeps leading zeros; TbcPfjTelefones holds further
        /// numbers split the same way into Ddi, Ddd, Telefone and Ramal.
        /// </summary>
        public string DddCelular { get; set; }
        public string DddFixo { get; set; }
        public string DdiCelular { get; set; }
        public string DdiFixo { get; set; }
        public string Email { get; set; }
        public string FoneCelular { get; set; }
        public string FoneFixo { get; set; }
        public int? IdAgrupadorRegraPfj { get; set; }
        public int? IdCep { get; set; }
        public int? IdMelraviaFiltro { get; set; }
        public int? IdIndicadorFiscalPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdMunicipio { get; set; }
        public short? IdPais { get; set; }
        public short? IdRegimeTributario { get; set; }
        public short? IdUf { get; set; }
        /// <summary>
        /// IdUsuario is a non-nullable long, unlike the int and short ids around it.
        /// </summary>
        public long IdUsuario { get; set; }
        /// <summary>
        /// Each Indica flag is a separate bool, so one row can carry several at once. The single
        /// TbcFilial, TbcFornecedor and TbcTransportadora references sit alongside these flags, but
        /// nothing here ties a flag to its reference.
        /// </summary>
        public bool IndicaClienteLoja { get; set; }
        public bool IndicaEstrangeiro { get; set; }
        public bool IndicaFilial { get; set; }
        public bool IndicaFornecedor { get; set; }
        public bool IndicaTransportadora { get; set; }
        public string InscrEstadual { get; set; }
        public string InscrMunicipal { get; set; }
        public string InscricaoSuframa { get; set; }
        public string Logradouro { get; set; }
        /// <summary>
        /// Nullable byte codes: null means unset, and a set value lies in 0 to 255. Their meanings
        /// are not defined in this class.
        /// </summary>
        public byte? LxPfjFisicaJuridica { get; set; }
        public byte? LxTipoLogradouro { get; set; }
        public string Municipio { get; set; }
        public string NomeFantasiaApelido { get; set; }
        public string Numero { get; set; }
        public string ObsEndereco { get; set; }
        public string Pais { get; set; }
        public string Ramal { get; set; }
        public string RazaoSocialNomeCompleto { get; set; }
        public string Uf { get; set; }

        public virtual LcfAgrupadorRegra LcfAgrupadorRegraPfj { get; set; }
        public virtual LcfIndicadorFiscalPfj LcfIndicadorFiscalPfj { get; set; }
        public virtual LcfRegimeTributario LcfRegimeTributario { get; set; }
        public virtual GeoMunicipio GeoMunicipio { get; set; }
        /// <summary>
        /// GeoCeps is a single GeoCep reference despite its plural name.
        /// </summary>
        public virtual GeoCep GeoCeps { get; set; }

        public virtual ICollection<LcfImpostoRegraLocal> LcfImpostoRegraLocals { get; set; }
        public virtual ICollection<LjvClienteLgpdFinalidade> LjvClienteLgpdFinalidadeExIdPfjAdms { get; set; }
        public virtual ICollection<LjvClienteLgpdFinalidade> LjvClienteLgpdFinalidadeExIdPfjOpes { get; set; }
        public virtual ICollection<LnfDiAdicao> LnfDiAdicaos { get; set; }
        public virtual ICollection<LnfItemFiscalItemPfj> LnfItemFiscalItemPfjs { get; set; }
        public virtual ICollection<LnfNotaFiscalEntradaFatura> LnfNotaFiscalEntradaFaturas { get; set; }
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntradaIdPfjAOrdems { get; set; }
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntradaIdPfjDestinatarios { get; set; }
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntradaIdPfjEmissors { get; set; }
        public virtual ICollection<LnfNotaFiscalEntrada> LnfNotaFiscalEntradaIdPfjSacados { get; set; }
        public virtual ICollection<LnfNotaFiscalRelacionado> LnfNotaFiscalRelacionada { get; set; }
        public virtual ICollection<LnfNotaFiscalSaidaFatura> LnfNotaFiscalSaidaFaturas { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjAOrdems { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjDestinatarios { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjEmissors { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjSacados { get; set; }
        public virtual ICollection<StkRomaneioNf> StkRomaneioNfs { get; set; }
        public virtual ICollection<StkRomaneioNfRelacionadum> StkRomaneioNfRelacionada { get; set; }
        /// <summary>
        /// TbcClienteAtacado appears twice, once as this single reference and once as the
        /// TbcClienteAtacadoTbcPfj1IdPfjs collection, and the two are kept separately.
        /// </summary>
        public virtual TbcClienteAtacado TbcClienteAtacadoIdClienteAtacado { get; set; }
        public virtual ICollection<TbcClienteAtacado> TbcClienteAtacadoTbcPfj1IdPfjs { get; set; }
        public virtual TbcFilial TbcFilial { get; set; }
        public virtual TbcFornecedor TbcFornecedor { get; set; }
        public virtual ICollection<TbcGrupoEconomico> TbcGrupoEconomicos { get; set; }
        public virtual ICollection<TbcPfjAtributoEspecialistum> TbcPfjAtributoEspecialista { get; set; }
        public virtual ICollection<TbcPfjEndEletronico> TbcPfjEndEletronicos { get; set; }
        public virtual ICollection<TbcPfjEndereco> TbcPfjEnderecos { get; set; }
        public virtual ICollection<TbcPfjTelefone> TbcPfjTelefones { get; set; }
        public virtual ICollection<TbcRegiaoComercial> TbcRegiaoComercials { get; set; }
        public virtual TbcTransportadora TbcTransportadora { get; set; }
    }
}
