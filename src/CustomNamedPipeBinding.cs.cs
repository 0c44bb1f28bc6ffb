using System;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BravaRex.Common
{
    /// <summary>
    /// A custom named pipe binding that enables RPC calls between IPC on the same machine.  It uses the same named pipe
    /// transfer protocol as the NetNamedPipeBinding, except that it uses <see cref="Common.CustomNamedPipeTransportBindingElement"/>
    /// instead of <see cref="System.ServiceModel.Channels.NamedPipeTransportBindingElement" />.
    /// </summary>
    public class CustomNamedPipeBinding : CustomBinding
    {
        /// <summary>
        /// Constructor.  Builds its binding elements from those of a <see cref="NetNamedPipeBinding"/>.
        /// </summary>
        public CustomNamedPipeBinding()
        {
            // Starting from Transport security mode carries over the standard named-pipe security
            // elements. Only the transport element is swapped for the custom one.
            NetNamedPipeBinding npb = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
            foreach (BindingElement be in npb.CreateBindingElements())
            {
                // Elements are added in the order NetNamedPipeBinding produced them, which keeps
                // the transport element last as a WCF binding stack requires.
                if (be is NamedPipeTransportBindingElement)
                {
                    CustomNamedPipeTransportBindingElement cnpbe = new CustomNamedPipeTransportBindingElement(be as NamedPipeTransportBindingElement);
                    this.Elements.Add(cnpbe);
                }
                else
                {
                    this.Elements.Add(be);
                }
            }
        }

        /// <summary>
        /// Adds an allowed user/group SID to the <see cref="CustomNamedPipeTransportBindingElement"/>'s AllowedUsers list
        /// as long as it doesn't already exist by the same SID.
        /// </summary>
        /// <param name="sid">The SID that represents the user/group to add as a service access.</param>
        public void AddUserOrGroup(SecurityIdentifier sid)
        {
            // Every custom transport element in the binding receives the SID.
            for (int i = 0; i < Elements.Count; i++)
            {
                if (Elements[i] is CustomNamedPipeTransportBindingElement)
                {
                    //If there isn't a list of allowed users, or the SID doesn't already exist in the list, add it
                    CustomNamedPipeTransportBindingElement bindingElement = (CustomNamedPipeTransportBindingElement)Elements[i];
                    // SecurityIdentifier compares by value, so adding the same SID twice leaves a
                    // single entry.
                    if (bindingElement.AllowedUsers == null || !bindingElement.AllowedUsers.Contains(sid))
                    {
                        bindingElement.AddAllowedUser(sid);
                    }
                }
            }
        }
    }
}
