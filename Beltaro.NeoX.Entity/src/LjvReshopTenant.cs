/*
 * Holds one Reshop tenant's credentials, sync interval and per-area integration settings. Tenants
 * form a tree: IdTenantSuperior points to a parent tenant, and InverseIdTenantSuperiorNavigation
 * lists the direct children, a collection the constructor starts empty. The tenant's type comes
 * from LjvReshopTenantType through the long LxTenantType.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_RESHOP_TENANT.
    /// </summary>
    public partial class LjvReshopTenant
    {
        public LjvReshopTenant()
        {
            InverseIdTenantSuperiorNavigation = new HashSet<LjvReshopTenant>();
        }

        public int IdTenant { get; set; }
        public string ClientId { get; set; }
        public string DescTenant { get; set; }
        public int? IdBandeiraRede { get; set; }
        public int? IdMelravia { get; set; }
        /// <summary>
        /// Null means the tenant has no parent, so a walk upward through IdTenantSuperiorNavigation
        /// stops at such a tenant.
        /// </summary>
        public int? IdTenantSuperior { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// The Integra fields are int? rather than bool, so each one can be null, 0 or another
        /// value, and these are distinct states.
        /// </summary>
        public int? IntegraCampanhas { get; set; }
        public int? IntegraClientes { get; set; }
        public int? IntegraFidelidade { get; set; }
        public int? IntegraLojas { get; set; }
        public int? IntegraPrecos { get; set; }
        public int? IntegraProdutos { get; set; }
        public int? IntegraVendedores { get; set; }
        public short IntervaloSync { get; set; }
        /// <summary>
        /// LxTenantType is a non-nullable long that matches LjvReshopTenantType.Id, so every tenant
        /// carries a type, and it reads 0 when unset.
        /// </summary>
        public long LxTenantType { get; set; }
        public string Senha { get; set; }
        public string UrlBase { get; set; }
        public string Usuario { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual LjvReshopTenant IdTenantSuperiorNavigation { get; set; }
        public virtual LjvReshopTenantType LxTenantTypeNavigation { get; set; }

        public virtual ICollection<LjvReshopTenant> InverseIdTenantSuperiorNavigation { get; set; }
    }
}
