/*
 * Wraps access to a named device driver through an injected INativeMethodsWrapper. The constructor
 * probes the driver once by opening and closing a handle and records the outcome in IsValid.
 * DeviceIoControl then opens a fresh handle for each call under a lock, forwards the request and
 * closes the handle again. IsDriverHandleValid runs a separate probe through the overlapped open
 * path. No handle is kept between calls, so the dispose pattern has no handle to release.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace BravaRex.Common
{
    public class DriverWrapper : IDriverWrapper, IDisposable
    {
        private INativeMethodsWrapper wrapper;
        private string driverName;

        public DriverWrapper(string driverName)
            : this(driverName, IoC.Resolve<INativeMethodsWrapper>())
        {
        }

        /// <summary>
        /// Runs only when Dispose() was not called, because Dispose suppresses finalization.
        /// </summary>
        ~DriverWrapper()
        {
            Dispose(false);
        }

        public DriverWrapper(string driverName, INativeMethodsWrapper wrapper) 
        {
            // This check returns before wrapper is checked, so an empty name with a null wrapper
            // does not throw.
            if (String.IsNullOrEmpty(driverName))
            {
                Log.LogInformation("Null or empty driver name provided; DriverWrapper marked as invalid");
                this.IsValid = false;
                return;
            }

            // A null wrapper raises InvalidOperationException through Contract, not
            // ArgumentNullException.
            Contract.Assert(wrapper != null, "wrapper must not be null");

            this.driverName = driverName;
            this.wrapper = wrapper;

            // As a side effect of construction, the calling thread's principal is replaced with
            // one for the process's current Windows identity.
            System.Threading.Thread.CurrentPrincipal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());

            Log.LogImportant("Initializing DriverWrapper for driver {0}", String.IsNullOrEmpty(driverName) ? "<NullOrEmptyDriverName>" : driverName);
            // IsValid reflects only whether a handle opened at construction time and is never
            // rechecked.
            this.IsValid = this.TryInitialize();
        }

        public bool IsValid { get; private set; }

        /// <summary>
        /// Serializes DeviceIoControl calls on one instance; IsDriverHandleValid does not take this
        /// lock.
        /// </summary>
        private object synchLock = new object();

        public long DeviceIoControl(uint function, byte[] inputBuffer, uint inputBufferSize, ref byte[] outBuffer, uint outBufferSize, ref uint bytesReturned, IntPtr overlapped)
        {
            long retVal = 0;

            try
            {
                lock (synchLock)
                {
                    // TryOpenHandle returns null on failure, and that null is passed on to the
                    // wrapper unchanged.
                    using (SafeFileHandle handle = TryOpenHandle())
                    {
                        retVal = wrapper.DeviceIoControl(handle, function, inputBuffer, inputBufferSize, ref outBuffer, outBufferSize, ref bytesReturned, overlapped);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogError("Exception encountered during DeviceIoControl for {0}", driverName);
                Log.LogError(ex.ToString());
                // The exception is rethrown with its original stack trace after being logged.
                throw;
            }

            // outBuffer is passed by ref and may be replaced by the wrapper; a null result is only
            // logged, and retVal is still returned.
            if (outBuffer == null)
            {
                Log.LogInformation("DeviceIoControl 0x{0:X8} for {1}: Output buffer was null", function, driverName);
            }

            return retVal;
        }

        public bool IsDriverHandleValid()
        {
            SafeFileHandle handle = null;
            bool result = false;
            try
            {
                // This probe uses OpenDriverForOverlapped rather than OpenDriver, so its result
                // can differ from IsValid.
                handle = wrapper.OpenDriverForOverlapped(driverName);
                if (handle != null &&
                    !handle.IsInvalid &&
                    !handle.IsClosed)
                {
                    result = true;
                    handle.Dispose();
                    // Clearing the reference stops the finally block from disposing the handle a
                    // second time; the finally block still disposes a returned handle that is
                    // invalid or closed.
                    handle = null;
                }
            }
            catch (Exception ex)
            {
                Log.LogError("Unexpected error encountered opening driver handle for {0}", driverName);
                Log.LogError(ex.ToString());
            }
            finally
            {
                if (handle != null)
                {
                    handle.Dispose();
                    handle = null;
                }
            }

            return result;
        }

        #region IDisposable pattern
        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only marks the object as disposed; there are no held resources to release.
                this.disposed = true;
            }
        }
        #endregion

        private bool TryInitialize()
        {
            bool result;
            using (SafeFileHandle handle = TryOpenHandle())
            {
                // A non-null handle has already passed the validity checks and is closed at once,
                // because it only proves the driver can be opened.
                result = handle != null;
            }

            return result;
        }

        private SafeFileHandle TryOpenHandle()
        {
            SafeFileHandle outHandle = null;
            SafeFileHandle retHandle = null;
            try
            {
                outHandle = wrapper.OpenDriver(driverName);
                if (outHandle != null &&
                    !outHandle.IsInvalid &&
                    !outHandle.IsClosed)
                {
                    // Moving the handle to retHandle and clearing outHandle transfers ownership to
                    // the caller, so the finally block disposes only rejected handles; any
                    // exception yields null.
                    retHandle = outHandle;
                    outHandle = null;
                }
            }
            catch (Exception ex)
            {
                Log.LogError("Unexpected error encountered opening driver handle for {0}", driverName);
                Log.LogError(ex.ToString());
            }
            finally
            {
                if (outHandle != null)
                {
                    outHandle.Dispose();
                    outHandle = null;
                }
            }

            return retHandle;
        }
    }
}
