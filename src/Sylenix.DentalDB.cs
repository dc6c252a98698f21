/*
 * Seven sealed wrapper classes each hold a pointer to a native set object and expose it through
 * IDisposable. Public Dispose calls Dispose(true) and then SuppressFinalize; Dispose(true) sets
 * the pointer to null. Five classes do this through ReleaseInstance, which also calls a Module1
 * routine after clearing the pointer. BlankColorSchemeSet and CategoryMappingSet clear the pointer
 * inline and make no Module1 call. CategoryMappingSet also forwards two queries to Module1,
 * passing its pointer and an enum cast to the native enum type.
 */
using System;
using System.Runtime.InteropServices;

namespace Sylenix.DentalDB
{
    /// <summary>
    /// Represents a collection of <see cref="BarProfile"/> objects.
    /// </summary>
    public sealed class BarProfileSet : IDisposable
    {
        /// <summary>
        /// Native pointer for this wrapper; a null value marks it as released.
        /// </summary>
        private unsafe mellanor.barProfileSet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            // Because of the null check, a second Dispose finds null and skips Module1.qec, so the
            // routine runs at most once per instance.
            if (mpInstance != null)
            {
                // The field is cleared before Module1.qec is called, so it is already null while
                // that call runs.
                mpInstance = null;
                Module1.qec();
            }
            // GC.KeepAlive keeps this wrapper reachable until the end of the method, including the
            // earlier native call.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing false nothing happens; only the explicit Dispose() path reaches
        /// ReleaseInstance.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once it has been disposed.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Disposing clears the native pointer inline and calls no Module1 routine.
    /// </summary>
    public sealed class BlankColorSchemeSet : IDisposable
    {
        private unsafe mellanor.blankColorSchemeSet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            if (mpInstance != null)
            {
                mpInstance = null;
            }
        }

        protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Repeated Dispose calls are harmless because the pointer is only cleared when it
                // is not already null.
                if (mpInstance != null)
                {
                    mpInstance = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Represents a collection of <see cref="Color"/> objects.
    /// </summary>
    public sealed class ColorSet : IDisposable
    {
        private unsafe mellanor.colorSet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            if (mpInstance != null)
            {
                mpInstance = null;
                // The same pattern as BarProfileSet, with Module1.qoc as the call made after the
                // pointer is cleared.
                Module1.qoc();
            }
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Represents a collection of <see cref="BlankGeometry"/> objects.
    /// </summary>
    public sealed class BlankGeometrySet : IDisposable
    {
        private unsafe mellanor.blankGeometrySet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            if (mpInstance != null)
            {
                mpInstance = null;
                // The same release order, with Module1.qji in place of qec.
                Module1.qji();
            }
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Represents a collection of <see cref="BlankGeometryGroup"/> objects.
    /// </summary>
    public sealed class BlankGeometryGroupSet : IDisposable
    {
        private unsafe mellanor.blankGeometryGroupSet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            if (mpInstance != null)
            {
                mpInstance = null;
                // The same release order, with Module1.qlp in place of qec.
                Module1.qlp();
            }
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Represents a collection of <see cref="BlankType"/> objects.
    /// </summary>
    public sealed class BlankTypeSet : IDisposable
    {
        private unsafe mellanor.blankTypeSet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            if (mpInstance != null)
            {
                mpInstance = null;
                // The same release order, with Module1.qmc in place of qec.
                Module1.qmc();
            }
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public sealed class CategoryMappingSet : IDisposable
    {
        private unsafe mellanor.categoryMappingSet* mpInstance;

        private unsafe void ReleaseInstance()
        {
            if (mpInstance != null)
            {
                mpInstance = null;
            }
        }

        /// <summary>
        /// Passes the pointer, the mapping type and startingFrom to Module1.qnp and returns its int
        /// unchanged; the enum cast keeps the member's numeric value.
        /// </summary>
        public unsafe int GetNextFreeNumber(CategoryMappingType mappingType, int startingFrom)
        {
            int result = Module1.qnp(mpInstance, (mellanor.categoryMappingType.eCategoryMappingType)mappingType, startingFrom);
            // Keeps the wrapper reachable until qnp has returned, since that call works on
            // mpInstance.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The bool result is marshaled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasMapping(CategoryMappingType mappingType)
        {
            // Returns Module1.qnq's answer for the given mapping type as is, after the same enum
            // cast used by GetNextFreeNumber.
            bool result = Module1.qnq(mpInstance, (mellanor.categoryMappingType.eCategoryMappingType)mappingType);
            GC.KeepAlive(this);
            return result;
        }

        protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // As in BlankColorSchemeSet, the pointer is cleared inline and no native routine is
            // called.
            if (disposing)
            {
                if (mpInstance != null)
                {
                    mpInstance = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
