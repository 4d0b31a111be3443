using System;
using System.Runtime.InteropServices;

/// <summary>
/// The decoder block Module1 lays out by offset (64-bit pointers): file 0, codec context 8, codec 16,
/// DDraw 24, the rendering flags and counters StreamMC reads 32-40, packet 48 and frame 56,
/// timestamp 96, header manager 120, file index 128, flags 136-138, ints 140 and 144.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
public unsafe struct Decoder
{
    [FieldOffset(0)] public _iobuf* file;
    [FieldOffset(32)] public bool isRender;
    [FieldOffset(33)] public bool IFrameOnly;
    [FieldOffset(36)] public int renderedFrame;
    [FieldOffset(40)] public int droppedFrame;
    [FieldOffset(96)] public long uTimeStamp;
}

/// <summary>
/// A DirectDraw renderer for one window: its DirectDraw object first, then the window it paints on.
/// Module1 reads ints at 24, 28, 32 and a pointer at 56.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct DDraw
{
    [FieldOffset(0)] public DDrawHelper helper;
    [FieldOffset(8)] public IntPtr hwnd;
}

public unsafe struct DDrawHelper
{
    public IDirectDraw* directDraw;
}

/// <summary>
/// Writes SPS/PPS headers into its bit stream, a pointer at 8 of a 16-byte block.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct CH264StreamHeaderManager
{
}

/// <summary>
/// A bit writer: buffer, its capacity, and the bits written so far at 16 (AlignBitStream reads it).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CH264BitStream
{
    [FieldOffset(0)] public byte* buffer;
    [FieldOffset(8)] public int capacity;
    [FieldOffset(16)] public int bits;
}

/// <summary>
/// Download file index: buffer pointer at 8, size at 16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct CMPEG4FileIdx
{
}

/// <summary>
/// C runtime FILE, only handled by pointer.
/// </summary>
public struct _iobuf
{
}

/// <summary>
/// libavcodec's codec and codec context, only handled by pointer.
/// </summary>
public struct AVCodec
{
}

public struct AVCodecContext
{
}

public enum CodecID
{
    CODEC_ID_H264 = 27,
}

public enum DesEorD_
{
    Encipher,
    Decipher,
}
