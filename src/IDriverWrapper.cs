/*
 * Declares a WCF service contract for sending device I/O control requests to a driver and for
 * checking whether its handle is valid.
 */
using System;
using System.ServiceModel;

namespace BravaRex.Common
{
    [ServiceContract]
    public interface IDriverWrapper
    {
        [OperationContract]
        long DeviceIoControl(uint function, byte[] inputBuffer, uint inputBufferLength, ref byte[] outBuffer, uint outBufferLength, ref uint bytesReturned, IntPtr overlapped);

        [OperationContract]
        bool IsDriverHandleValid();

        bool IsValid { [OperationContract] get; }
    }
}
