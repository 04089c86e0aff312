/*
 * Declares a COM-imported interface whose properties reach a native selector tool's drag,
 * chart-resize, handle-size, brush and pen settings through dispatch IDs 201 to 205, with each
 * accessor implemented by the runtime rather than in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeChart {
    [TypeLibType((short)4160)]
    [Guid("7305B4DE-DAC1-4ADB-8D64-FED9D05B7041")]
    [ComImport]
    public interface ISelectorTool {
        /// <summary>
        /// Getter and setter repeat the property's dispatch ID, so both address the same COM
        /// member.
        /// </summary>
        [DispId(201)]
        bool AllowDrag { [MethodImpl(MethodImplOptions.InternalCall), DispId(201)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(201)] [param: In] set; }

        [DispId(202)]
        bool AllowResizeChart { [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(202)] [param: In] set; }

        /// <summary>
        /// Brush has no setter, so this interface cannot replace the brush object; the getter
        /// returns it marshaled as a COM interface pointer.
        /// </summary>
        [DispId(203)]
        IBrush Brush { [MethodImpl(MethodImplOptions.InternalCall), DispId(203)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(204)]
        int HandleSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(204)] [param: In] set; }

        /// <summary>
        /// Like Brush, Pen is read-only here and comes back as a COM interface.
        /// </summary>
        [DispId(205)]
        IPen Pen { [MethodImpl(MethodImplOptions.InternalCall), DispId(205)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
