using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace BravaRex.Common
{
    /// <summary>
    /// Class for wrapping buffers generically and which garantees releasing pinned objects even in 
    /// the case of asynchronous exceptions
    /// </summary>
    public class SafePinnedObject : SafeHandleZeroOrMinusOneIsInvalid
    {
        private GCHandle pinnedHandle;

        public SafePinnedObject(object obj)
            : base(true)
        {
            // A null object leaves the handle zero, so it counts as invalid: Target returns null,
            // Size returns 0 and BufferAddr returns zero.
            if (obj == null) 
                return;
            // Non-array types with automatic layout are rejected before pinning. Arrays skip this
            // check.
            if (!obj.GetType().IsArray
                && obj.GetType().IsAutoLayout)
                throw new ArgumentException(
                    "obj must not be auto layout");
            pinnedHandle =
                GCHandle.Alloc(obj, GCHandleType.Pinned);
            SetHandle(pinnedHandle.AddrOfPinnedObject());
        }

        /// <summary>
        /// Returns wrapped (pinned) object or null
        /// </summary>
        public object Target
        {
            get
            {
                if (!IsInvalid)
                    return pinnedHandle.Target;
                return null;
            }
        }

        /// <summary>
        /// Returns the size of the wrapped object. 
        /// </summary>
        /// <remarks>
        /// <para>If the wrapped object is null 0 is returned otherwise the size returned by Marshal.SizeOf
        /// is returned. Please notice that the size Marshal.SizeOf returns for a type is somewhat 
        /// interpretable. In case the type is a Array all elements size are added.</para>
        /// </remarks>
        public int Size
        {
            get
            {
                var target = Target;
                if (target == null)
                    return 0;
                if (!target.GetType().IsArray) 
                    return Marshal.SizeOf(target);

                var array = (Array)target;
                // Element count times the marshalled element size. Example: an int[10] gives 10 *
                // 4 = 40.
                return array.Length * Marshal.SizeOf(
                    array.GetType().GetElementType());
            }
        }

        /// <summary>
        /// Returns ptr to pinned memory.
        /// </summary>
        /// <remarks>Please notice that the handle returned 
        /// by AddrOfPinnedObject cannot not be used as a out parameter. Nor can the handle be used to 
        /// point to associated structures (like non blittable members of structures). In those cases the 
        /// BufferAddr must be recalulated.</remarks>
        public IntPtr BufferAddr
        {
            get { return Addr(pinnedHandle); }
        }

        /// <summary>
        /// Release the handle to the object. Called by the Garbage Collector
        /// </summary>
        /// <returns>
        /// Always true since this is the only way to release the GCHandle and the GC cannot throw exceptions.
        /// </returns>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        [SuppressMessage("Microsoft.Security", "CA2135:SecurityRuleSetLevel2MethodsShouldNotBeProtectedWithLinkDemandsFxCopRule", 
            Justification="Suppress Code analyzer issue during framework upgrade")]
        protected override bool ReleaseHandle()
        {
            // The handle is cleared and then the GCHandle freed; returning true reports the
            // release as successful.
            SetHandle(IntPtr.Zero);
            pinnedHandle.Free();
            return true;
        }

        /// <summary>
        /// Returns the address of the pinned memory
        /// </summary>
        private static IntPtr Addr(GCHandle h)
        {
            // Zero when nothing was pinned, instead of calling AddrOfPinnedObject on an
            // unallocated handle.
            if (!h.IsAllocated)
                return IntPtr.Zero;
            return h.AddrOfPinnedObject();
        }
    }
}
