/*
 * Owns a block of unmanaged memory from Marshal.AllocHGlobal and exposes it as a pointer plus byte
 * size for native calls. Subclasses fix the block's size and read the contents back through
 * explicit conversions to byte[], UInt16, UInt32 or an ANSI string. Only Dispose frees the block.
 */
using System;

using System.Runtime.InteropServices;
 

namespace TelneVo.Library
{
    #region UnmanagedBuffers
    public class UnmanagedBuffer : IDisposable
    {
        private IntPtr m_IntPtr = IntPtr.Zero;
        private int m_NumBytes = 0;
 
        protected UnmanagedBuffer(int cb)
        {
            // AllocHGlobal does not clear the memory, so the contents are undefined until
            // something writes them.
            m_IntPtr = Marshal.AllocHGlobal(cb);
            m_NumBytes = cb;
        }
        
        public IntPtr Ptr
        {
            get { return m_IntPtr; }
        }
        public int Size
        {
            get { return m_NumBytes; }
        }
 
        public void Dispose()
        {
            if (m_IntPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_IntPtr);
            }
            // Zeroing the pointer and the size after freeing makes a second Dispose do nothing.
            m_IntPtr = IntPtr.Zero;
            m_NumBytes = 0;
        }
    }
 
    public class UnmanagedBytePtr : UnmanagedBuffer
    {
        public UnmanagedBytePtr(int cb) : base(cb) { }
 
        public static explicit operator byte[] (UnmanagedBytePtr ptr)
        {
            var rgbDest = new byte[ptr.Size];
            // Copies all Size bytes into a new managed array.
            Marshal.Copy(ptr.Ptr, rgbDest, 0, ptr.Size);
            return rgbDest;
        }
    }
 
    public class UnmanagedUInt16Ptr : UnmanagedBuffer
    {
        public UnmanagedUInt16Ptr() : base(sizeof(UInt16)) { }
 
        public static explicit operator UInt16(UnmanagedUInt16Ptr ptr)
        {
            // Reads a signed value and reinterprets its bits, so a stored 0xFFFF gives 65535
            // rather than -1.
            return unchecked((UInt16)Marshal.ReadInt16(ptr.Ptr));
        }
    }
 
    public class UnmanagedUInt32Ptr : UnmanagedBuffer
    {
        public UnmanagedUInt32Ptr() : base(sizeof(UInt32)) { }
 
        public static explicit operator UInt32(UnmanagedUInt32Ptr ptr)
        {
            return unchecked((UInt32)Marshal.ReadInt32(ptr.Ptr));
        }
    }

    public class UnmanagedStrBuffer : UnmanagedBuffer
    {
        public UnmanagedStrBuffer(int cb) : base(cb) { }

        public static explicit operator string (UnmanagedStrBuffer ptr)
        {
            // Reads up to the first zero byte, so the native side must end the string within Size
            // bytes.
            var str = Marshal.PtrToStringAnsi(ptr.Ptr);
            return str;
        }
    }
    #endregion UnmanagedBuffers
 
}
