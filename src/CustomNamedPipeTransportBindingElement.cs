using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Principal;
using System.ServiceModel.Channels;

namespace BravaRex.Common
{
    /// <summary>
    /// A named pipe transport element that carries a list of users and groups allowed to open the
    /// service's pipe. Clone keeps the list, so the copies WCF makes while building a channel
    /// stack keep it too.
    /// </summary>
    public class CustomNamedPipeTransportBindingElement : NamedPipeTransportBindingElement
    {
        /// <summary>
        /// Takes over the settings of the given element, and its allowed users when it is a
        /// custom element itself.
        /// </summary>
        public CustomNamedPipeTransportBindingElement(NamedPipeTransportBindingElement elementToBeCloned)
            : base(elementToBeCloned)
        {
            CustomNamedPipeTransportBindingElement custom = elementToBeCloned as CustomNamedPipeTransportBindingElement;
            if (custom != null && custom.AllowedUsers != null)
            {
                foreach (SecurityIdentifier sid in custom.AllowedUsers)
                {
                    AddAllowedUser(sid);
                }
            }
        }

        /// <summary>
        /// The users and groups allowed to access the pipe; null until the first one is added.
        /// </summary>
        public List<SecurityIdentifier> AllowedUsers { get; private set; }

        public void AddAllowedUser(SecurityIdentifier sid)
        {
            if (AllowedUsers == null)
            {
                AllowedUsers = new List<SecurityIdentifier>();
            }

            AllowedUsers.Add(sid);

            // The pipe's access list is built from AllowedSecurityIdentifiers where the framework
            // has that property (.NET Framework 4.7.1 and later); other runtimes lack it.
            var property = typeof(NamedPipeTransportBindingElement).GetProperty("AllowedSecurityIdentifiers");
            var accessList = property == null ? null : (Collection<SecurityIdentifier>)property.GetValue(this, null);
            if (accessList != null && !accessList.Contains(sid))
            {
                accessList.Add(sid);
            }
        }

        public override BindingElement Clone()
        {
            return new CustomNamedPipeTransportBindingElement(this);
        }
    }
}
