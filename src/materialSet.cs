/*
 * Holds a native material-set pointer behind the dispose pattern, where Dispose clears the
 * pointer, calls Module1.riw once, then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Sylenix.DentalDB;

public sealed class MaterialSet : IDisposable
{
    private unsafe fmdentaldb.materialSet* mpInstance = default;

    private unsafe void ReleaseInstance()
    {
        if (this.mpInstance != null)
        {
            // The pointer is cleared first, so a repeated Dispose sees null and skips Module1.riw.
            this.mpInstance = default;
            Module1.riw();
        }

        GC.KeepAlive(this);
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing false, nothing is released.
        if (disposing)
        {
            this.ReleaseInstance();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
