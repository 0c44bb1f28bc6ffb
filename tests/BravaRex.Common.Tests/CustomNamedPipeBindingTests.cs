/*
 * Checks that CustomNamedPipeBinding adds a given user or group to its transport element only
 * once, that cloning the element keeps that list, and that a ServiceHost can open an endpoint on
 * the binding.
 */
using System;
using System.IO.Pipes;
using System.Security.Principal;
using System.ServiceModel;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class CustomNamedPipeBindingTests
    {
        [ServiceContract]
        public interface IEcho
        {
            [OperationContract]
            string Echo(string text);
        }

        public class EchoService : IEcho
        {
            public string Echo(string text)
            {
                return text;
            }
        }

        [Fact]
        public void AddsEachUserOnceAndCopiesKeepThem()
        {
            var binding = new CustomNamedPipeBinding();
            var administrators = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
            binding.AddUserOrGroup(administrators);
            // A second SecurityIdentifier object with the same value is not added again, so
            // AllowedUsers still holds one entry.
            binding.AddUserOrGroup(new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null));

            var transport = binding.Elements.Find<CustomNamedPipeTransportBindingElement>();
            Assert.Equal(new[] { administrators }, transport.AllowedUsers);
            // The clone is a separate element that carries the same allowed users.
            var copy = (CustomNamedPipeTransportBindingElement)transport.Clone();
            Assert.NotSame(transport, copy);
            Assert.Equal(new[] { administrators }, copy.AllowedUsers);
        }

        [Fact]
        public void ServiceHostOpensOnTheBinding()
        {
            var binding = new CustomNamedPipeBinding();
            binding.AddUserOrGroup(new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null));
            // A fresh GUID in "N" form (32 hex digits with no hyphens) gives a pipe name that no
            // other run or test shares.
            string pipeName = Guid.NewGuid().ToString("N");
            var host = new ServiceHost(typeof(EchoService));
            host.AddServiceEndpoint(typeof(IEcho), binding, "net.pipe://localhost/" + pipeName);
            host.Open();
            try
            {
                Assert.Equal(CommunicationState.Opened, host.State);
            }
            finally
            {
                host.Close();

                // Mono's listener leaves its last wait for a client pending after Close; a client
                // ends it, so that no thread is left waiting when the test domain unloads.
                using (var client = new NamedPipeClientStream(".", pipeName))
                {
                    try
                    {
                        // Connect waits at most 1000 ms; a TimeoutException means no wait was left
                        // pending, and it is ignored so that cleanup cannot fail the test.
                        client.Connect(1000);
                    }
                    catch (TimeoutException)
                    {
                    }
                }
            }
        }
    }
}
