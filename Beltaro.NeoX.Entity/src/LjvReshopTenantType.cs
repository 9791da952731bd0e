/*
 * Lookup row for tenant types, keyed by the long Id, whose collection lists the tenants with a
 * matching LxTenantType; the constructor starts it empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_RESHOP_TENANT_TYPE.
    /// </summary>
    public partial class LjvReshopTenantType
    {
        public LjvReshopTenantType()
        {
            LjvReshopTenants = new HashSet<LjvReshopTenant>();
        }

        public long Id { get; set; }
        public string DescType { get; set; }

        public virtual ICollection<LjvReshopTenant> LjvReshopTenants { get; set; }
    }
}
