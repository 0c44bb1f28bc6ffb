/*
 * Builds a list of trusted certificates from raw certificate bytes. Each entry is parsed into an
 * X509Certificate2 and kept only if Verify passes, while entries that fail verification are traced
 * and skipped. A null collection leaves the list empty, and a null entry or unparseable bytes
 * throws ArgumentException. If every supplied entry fails verification, the constructor throws as
 * well.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Linq;

namespace BravaRex.Common.TrustVerification
{
    /// <summary>
    /// SoftwareTrustVerification is a helper class that takes in a set of certificates represented as 
    /// byte[] and verifies their validaty.
    /// </summary>
    public class SoftwareTrustVerification
    {
        /// <summary>
        /// List of the trusted certificates
        /// </summary>
        private readonly List<X509Certificate2> trustedCertificatesData = new List<X509Certificate2>();

        /// <summary>
        /// Constructor
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Suppress Code analyzer issue during framework upgrade")]
        public SoftwareTrustVerification(IEnumerable<byte[]> trustedCertificatesData)
        {
            if (trustedCertificatesData != null)
            {
                // The count is taken before the loop so that empty input can be told apart from
                // input that all failed. Three entries that all fail give 0 kept and 3 supplied,
                // which throws. Empty input gives 0 and 0, which does not throw.
                var initialCertificateCount = trustedCertificatesData.Count();

                // first let us create some X509Certificate2

                foreach (var certData in trustedCertificatesData)
                {
                    if (certData == null)
                        throw new System.ArgumentException("Certificate data must be non-null", "trustedCertificatesData");

                    X509Certificate2 cert = null;

                    try
                    {
                        // The parsing exception is wrapped as the inner exception of an
                        // ArgumentException, so the cause is kept.
                        cert = new X509Certificate2(certData);
                    }
                    catch (System.Exception e)
                    {
                        throw new System.ArgumentException(
                            "Provided certificate data must represent valid certificates", 
                            "trustedCertificatesData", e);
                    }
                    // A certificate that fails Verify is skipped, not rejected, so the remaining
                    // entries are still processed.
                    if (!cert.Verify())
                    {
                        Trace.WriteLine(
                            string.Format(
                                "Could not verify trusted cert {0} - It can not be considered as trusted",
                                     cert.FriendlyName));
                        continue;
                    }
                    this.trustedCertificatesData.Add(cert);
                }

                if (this.trustedCertificatesData.Count == 0 && initialCertificateCount > 0)
                {
                    throw new System.ArgumentException("All provided certificate data failed certificate verification",
                        "trustedCertificatesData");
                }
            }
        }
    }
}
