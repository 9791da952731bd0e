/*
 * Holds an identity that stays null until SetAuthenticated creates one, so IsAuthenticated reports
 * false before that call and the identity's own flag afterwards.
 */
using System.Security.Principal;

namespace Beltaro.Engine.Security
{
    /// <summary>
    /// Informal IPrincipal implementation (no Claims, for now)
    /// </summary>
    public class BeltaroPrincipal : IBeltaroPrincipal
    {
        private GenericIdentity identity = null;

        IIdentity IPrincipal.Identity => identity;

        public bool IsAuthenticated() => identity?.IsAuthenticated ?? false;

        public bool IsInRole(string role)
        {
            // Every role check fails, whatever role is passed.
            return false;
        }

        public void SetAuthenticated(string name, string type)
        {
            this.identity = new GenericIdentity(name, type);
        }
    }
}
