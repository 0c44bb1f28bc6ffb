/*
 * Copies structs to and from byte arrays through an unmanaged scratch buffer of Marshal.SizeOf
 * bytes. RawSerialize marshals a struct out to bytes, and RawDeserialize rebuilds a T from bytes
 * starting at a given offset.
 */
using System.Runtime.InteropServices;

namespace BravaRex.Common
{
    public class StructSerializer
    {
        public static T RawDeserialize<T>(byte[] rawData, int position)
        {
            var rawsize = Marshal.SizeOf(typeof(T));
            Contract.Assert(rawData != null, "Input data buffer was null");
            // Example: a 16-byte struct read at position 8 of a 20-byte array leaves only 12
            // bytes, so default(T) is returned.
            if (rawData == null || rawData.Length - position < rawsize)
            {
                return default(T);
            }
            var handle = Marshal.AllocHGlobal(rawsize);

            Marshal.Copy(rawData, position, handle, rawsize);

            var rc = Marshal.PtrToStructure(handle, typeof(T));

            // PtrToStructure has already copied the data into a managed object, so the buffer can
            // be freed.
            Marshal.FreeHGlobal(handle);

            return (T)rc;
        }

        public static byte[] RawSerialize(object anything)
        {
            var rawsize = Marshal.SizeOf(anything);
            var rawdatas = new byte[rawsize];
            var handle = Marshal.AllocHGlobal(rawsize);
            Marshal.StructureToPtr(anything, handle, false);
            Marshal.Copy(handle, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(handle);
            return rawdatas;
        }
    }
}
