/*
 * Describes a CRM customer with its documents, contact channels, consent flags and address type,
 * plus lists of addresses, phones, contacts and branches. Most property names are lowercase or
 * snake_case, while a few such as IdCrmPfj, Enderecos and CrmPfjTelefones use PascalCase. Three
 * small classes in the same namespace, filiais, contato and CrmPfjTelefones, shape the list
 * entries.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput
{
    public class CrmClienteRequest
    {
        public string cod_cliente { get; set; }
        public long IdCrmPfj { get; set; }
        public string codLoja { get; set; }
        public string nome { get; set; }
        public string ddd_celular { get; set; }
        public string cel { get; set; }
        public string rg { get; set; }
        /// <summary>
        /// Nullable, while data_cadastro is not; data_atualizacao is held as a plain string.
        /// </summary>
        public DateTime? data_aniversario { get; set; }
        public string e_mail { get; set; }
        public string tipo_sexo { get; set; }
        public string tratamento { get; set; }
        /// <summary>
        /// Nullable bool, while the other consent fields below are strings.
        /// </summary>
        public bool? maladireta { get; set; }
        public string cnpj { get; set; }
        public string pf_pj { get; set; }
        public string ie { get; set; }
        public string fantasia { get; set; }
        public int? parentesco { get; set; }
        public string cpf { get; set; }
        public int? vitrine { get; set; }
        public string ufie { get; set; }
        public int trans_id { get; set; }
        public string id_externo { get; set; }
        public string origem_cliente { get; set; }
        public DateTime data_cadastro { get; set; }
        public string data_atualizacao { get; set; }
        /// <summary>
        /// Consent is held as text here, not as a bool.
        /// </summary>
        public string permite_enviar_sms { get; set; }
        public string permite_enviar_newsletter { get; set; }
        public TipoLogradouro lxTipoLogradouro { get; set; }
        public string obs { get; set; }
        public List<Endereco> Enderecos { get; set; }
        public List<CrmPfjTelefones> CrmPfjTelefones { get; set; }
        public List<contato> contato { get; set; }
        public List<filiais> filiais { get; set; }

    }

    public class filiais
    {
        public string cod_filial { get; set; }
        public string desc_filial { get; set; }
    }
    public class contato
    {
        public string nome { get; set; }
        public string ddd_celular { get; set; }
        public string celular { get; set; }
        public string cod_bip { get; set; }
        public string bip { get; set; }
        public DateTime? data_aniversario { get; set; }
        public string e_mail { get; set; }
        public string departamento { get; set; }
        public string cargo { get; set; }
        public string cpf { get; set; }
        /// <summary>
        /// Plain int, so it reads as 0 when not given.
        /// </summary>
        public int gerador_contato { get; set; }

    }

    public class CrmPfjTelefones
    {
        public LxTipoTelefone LxTipoTelefone { get; set; }
        public string ddd { get; set; }
        public string telefone { get; set; }
        public string ramal { get; set; }
        public string obstelefone { get; set; }
        /// <summary>
        /// Starts as false, so a new phone is active unless set; null is still allowed.
        /// </summary>
        public bool? inativo { get; set; } = false;
    }
}
