// Stands in for DirectDraw (ddraw.dll), the Windows renderer this machine lacks. DirectDrawCreate
// makes an object that keeps the last decoded picture as a Bitmap, paints it on the window its
// DDraw belongs to, and hands it out as an HBITMAP for a still capture.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public struct _GUID
{
}

public struct IUnknown
{
}

/// <summary>
/// The DirectDraw object in unmanaged memory: a GCHandle of its DirectDrawStandIn.
/// </summary>
public struct IDirectDraw
{
    public IntPtr handle;
}

internal class DirectDrawStandIn
{
    private Bitmap frame;
    private bool paintPending;

    internal static unsafe DirectDrawStandIn From(IDirectDraw* directDraw)
    {
        return (DirectDrawStandIn)GCHandle.FromIntPtr(directDraw->handle).Target;
    }

    internal static unsafe void Release(IDirectDraw* directDraw)
    {
        GCHandle handle = GCHandle.FromIntPtr(directDraw->handle);
        DirectDrawStandIn standIn = (DirectDrawStandIn)handle.Target;
        handle.Free();
        Marshal.FreeHGlobal((IntPtr)directDraw);
        lock (standIn)
        {
            if (standIn.frame != null)
                standIn.frame.Dispose();
            standIn.frame = null;
        }
    }

    /// <summary>
    /// Keeps the picture (taking ownership) and paints it on the window through its UI thread.
    /// </summary>
    internal void Show(Bitmap picture, IntPtr hwnd)
    {
        Bitmap old;
        lock (this)
        {
            old = frame;
            frame = picture;
            if (paintPending)
                hwnd = IntPtr.Zero;
            else
                paintPending = hwnd != IntPtr.Zero;
        }
        if (old != null)
            old.Dispose();
        if (hwnd == IntPtr.Zero)
            return;

        Control window = Control.FromHandle(hwnd);
        if (window == null || !window.IsHandleCreated)
        {
            paintPending = false;
            return;
        }
        try
        {
            window.BeginInvoke((MethodInvoker)delegate { Paint(window); });
        }
        catch (InvalidOperationException)
        {
            paintPending = false;
        }
    }

    private void Paint(Control window)
    {
        lock (this)
        {
            paintPending = false;
            if (frame == null || window.IsDisposed || !window.IsHandleCreated)
                return;
            using (Graphics g = window.CreateGraphics())
                g.DrawImage(frame, window.ClientRectangle);
        }
    }

    internal IntPtr GetHbitmap()
    {
        lock (this)
        {
            if (frame != null)
                return frame.GetHbitmap();
        }
        using (Bitmap black = new Bitmap(352, 240))
        {
            using (Graphics g = Graphics.FromImage(black))
                g.Clear(Color.Black);
            return black.GetHbitmap();
        }
    }
}

internal partial class Module1
{
    public static unsafe int DirectDrawCreate(_GUID* guid, IDirectDraw** directDraw, IUnknown* outer)
    {
        IDirectDraw* created = (IDirectDraw*)Marshal.AllocHGlobal(sizeof(IDirectDraw));
        created->handle = GCHandle.ToIntPtr(GCHandle.Alloc(new DirectDrawStandIn()));
        *directDraw = created;
        return 0;
    }
}
