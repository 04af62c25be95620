/*
 * Declares fixed-size value types that stand in for native C++ structures and classes, so managed
 * code can hold, embed and pass them by address without seeing their members. Each opaque type
 * gets its byte count only from StructLayout Size, and its single private field sets alignment and
 * nothing else. Types nested inside tagVARIANT and tagPROPVARIANT are declarations, not fields, so
 * they add no bytes to their holders. NativeCppClass marks each opaque type as a native C++ type,
 * and UnsafeValueType marks those treated as holding an unmanaged array that can overflow. Only
 * BridgeTestInnerClass_M and ManagedExpVal expose public fields, which managed code reads and
 * writes directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr.interop.details
{
    /// <summary>
    /// Reserves 8 bytes at 8-byte alignment from its long field; StructLayout Size only pads
    /// upward, so a Size below 8 would be ignored rather than shrink the struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct InteropRefCounter
    {
        /// <summary>
        /// The field is private and never read here; it exists to give the struct a long's
        /// alignment, not to hold a value managed code can use.
        /// </summary>
        private long _opaque;
    }
}

namespace msclr.interop.details
{
    /// <summary>
    /// Same 8-byte, 8-aligned shape as InteropRefCounter, yet a separate type, so one cannot be
    /// passed where the other is expected without an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct InteropHandleTag
    {
        private long _opaque;
    }
}

/// <summary>
/// With a short field the alignment is 2, and 1490 is even, so the size stays exactly 1490 with no
/// tail padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=1490)]
[UnsafeValueType]
[NativeCppClass]
internal struct tagPROP_MAP_IDX
{
    /// <summary>
    /// Covers only the first 2 of the 1490 bytes; the remaining 1488 exist only through Size, with
    /// no managed member naming them.
    /// </summary>
    private short _opaque;
}

namespace SharedTypes_Managed
{
    /// <summary>
    /// Default sequential layout puts i at offset 0 and j at offset 4, 8 bytes in all; both fields
    /// are int, so the struct is blittable and copies to and from native memory byte for byte.
    /// </summary>
    public struct BridgeTestInnerClass_M
    {
        public int i;
        public int j;
    }
}

namespace SharedTypes_Managed
{
    /// <summary>
    /// On a 64-bit process, natural alignment gives attr at 0, blobContentType at 1, six padding
    /// bytes, data at 8, isNull at 16, three padding bytes and len at 20, 24 bytes in all; on
    /// 32-bit data sits at 4, isNull at 8 and len at 12, 16 bytes in all. Reordering the fields
    /// changes these offsets.
    /// </summary>
    public struct ManagedExpVal
    {
        public sbyte attr;
        public sbyte blobContentType;
        /// <summary>
        /// Copying the struct copies only this address; nothing in the struct copies or frees the
        /// memory behind it.
        /// </summary>
        public IntPtr data;
        /// <summary>
        /// A byte rather than bool keeps the field one byte wide and the struct blittable; a bool
        /// field would marshal as a 4-byte value by default.
        /// </summary>
        public byte isNull;
        /// <summary>
        /// Signed int, so a length above 2,147,483,647 cannot be stored here.
        /// </summary>
        public int len;
    }
}

namespace SharedTypes_UnManaged
{
    /// <summary>
    /// The int field gives 4-byte alignment, so of the 8 bytes only the first 4 are covered by the
    /// field and the last 4 come from Size alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct UnmangedDNCollectionKey
    {
        private int _opaque;
    }
}

namespace SharedTypes_UnManaged
{
    /// <summary>
    /// 32 bytes at 8-byte alignment, four times the 8 bytes of BridgeTestInnerClass_M, so one
    /// cannot be copied over the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct BridgeTestClass_U
    {
        private long _opaque;
    }
}

namespace SharedTypes_UnManaged
{
    /// <summary>
    /// The 24 bytes equal ManagedExpVal's size on a 64-bit process, but with no fields exposed
    /// here, equal size says nothing about matching offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=24)]
    [NativeCppClass]
    internal struct UnmanagedExpVal
    {
        private long _opaque;
    }
}

namespace staticPDF
{
    /// <summary>
    /// Each of the three staticPDF types reserves 8 bytes at 8-byte alignment and exposes no
    /// members.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct CanvasState
    {
        private long _opaque;
    }
}

namespace staticPDF
{
    /// <summary>
    /// Same 8-byte shape as CanvasState; only the type name keeps the two apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct PageOperation
    {
        private long _opaque;
    }
}

namespace staticPDF
{
    /// <summary>
    /// Same 8-byte shape as PageOperation; the Size gives no hint of how many operations it holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct PageOperationCollection
    {
        private long _opaque;
    }
}

/// <summary>
/// 24 bytes at 8-byte alignment, a multiple of 8, so no rounding is added.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=24)]
[NativeCppClass]
[UnsafeValueType]
internal struct type_info
{
    private long _opaque;
}

/// <summary>
/// The int field keeps alignment at 4; a long field here would raise it to 8 and could shift this
/// struct's offset inside any struct that embeds it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct __s_GUID
{
    private int _opaque;
}

/// <summary>
/// OpaqueRef and OpaqueHandle have identical 8-byte layouts; keeping them as distinct types lets
/// the compiler reject mixing them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct OpaqueRef
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct OpaqueHandle
{
    private long _opaque;
}

namespace c
{
    /// <summary>
    /// 8 bytes at 8-byte alignment, with no members exposed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8)]
    [NativeCppClass]
    internal struct LanguageSupport
    {
        private long _opaque;
    }
}

/// <summary>
/// 36 is a multiple of the int field's 4-byte alignment but not of 8; with a long field the size
/// would be rounded up to 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=36)]
[NativeCppClass]
[UnsafeValueType]
internal struct _s__CatchableType
{
    private int _opaque;
}

/// <summary>
/// Same 36-byte, 4-aligned shape as _s__CatchableType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=36)]
[NativeCppClass]
[UnsafeValueType]
internal struct _s__RTTIBaseClassDescriptor2
{
    private int _opaque;
}

/// <summary>
/// 20 bytes, a multiple of the int field's 4-byte alignment, so no rounding is added.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=20)]
[NativeCppClass]
internal struct _s__RTTIClassHierarchyDescriptor
{
    private int _opaque;
}

/// <summary>
/// 36 bytes at 4-byte alignment, the same shape as _s__RTTIBaseClassDescriptor2 but without
/// UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=36)]
[NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
    private int _opaque;
}

/// <summary>
/// 28 bytes, again a multiple of 4 but not of 8, consistent with its int field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=28)]
[NativeCppClass]
internal struct _s__ThrowInfo
{
    private int _opaque;
}

/// <summary>
/// 64 bytes at 8-byte alignment, marked as holding an unmanaged array that can overflow.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=64)]
[NativeCppClass]
[UnsafeValueType]
internal struct tagMAP_DETAIL
{
    private long _opaque;
}

/// <summary>
/// 8 bytes at 4-byte alignment from its int field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct tagDEF_OBJ_DETAIL
{
    private int _opaque;
}

/// <summary>
/// 40 bytes, a multiple of the long field's 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
internal struct tagPROP_DETAIL
{
    private long _opaque;
}

/// <summary>
/// 36 bytes at 4-byte alignment, marked UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=36)]
[NativeCppClass]
[UnsafeValueType]
internal struct TimeParts
{
    private int _opaque;
}

/// <summary>
/// 20 bytes at 4-byte alignment; a long field would round it to 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=20)]
[NativeCppClass]
[UnsafeValueType]
internal struct _tagpropertykey
{
    private int _opaque;
}

/// <summary>
/// 24 bytes in all, set by Size; the nine VariantSlot types below are nested declarations only, and
/// since _opaque is the sole field, they add nothing to this size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=24)]
[NativeCppClass]
internal struct tagVARIANT
{
    private long _opaque;

    /// <summary>
    /// Explicit layout with one long at offset 0, covering bytes 0 to 7 of 24; any further field
    /// given offset 0 would overlap it, as union members do.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct VariantSlotA
    {
        [FieldOffset(0)]
        private long _opaque;

        /// <summary>
        /// Nested in VariantSlotA by name only, not as a field, so its own 24 bytes do not enlarge
        /// VariantSlotA.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotAExt
        {
            private long _opaque;

            /// <summary>
            /// Explicit 16-byte layout; its long at offset 0 covers the first 8 bytes.
            /// </summary>
            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotAInner
            {
                [FieldOffset(0)]
                private long _opaque;

                /// <summary>
                /// The innermost level, 16 bytes, reached only by address like every level above
                /// it.
                /// </summary>
                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotALeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same four-level shape as VariantSlotA: 24, 24, 16 and 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct VariantSlotB
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotBExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotBInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotBLeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same four-level shape as VariantSlotA; differences in attribute order have no effect on
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct VariantSlotC
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotCExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotCInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotCLeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same 24, 24, 16, 16 byte shape as the other slots.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct VariantSlotD
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotDExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotDInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotDLeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same shape again; only the type names distinguish slots A through I.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct VariantSlotE
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotEExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotEInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotELeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same four-level shape as VariantSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct VariantSlotF
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotFExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotFInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotFLeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same four-level shape as VariantSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct VariantSlotG
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotGExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotGInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotGLeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same four-level shape as VariantSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct VariantSlotH
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotHExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotHInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotHLeaf
                {
                    private long _opaque;
                }
            }
        }
    }

    /// <summary>
    /// Same four-level shape as VariantSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct VariantSlotI
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct VariantSlotIExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct VariantSlotIInner
            {
                [FieldOffset(0)]
                private long _opaque;

                [StructLayout(LayoutKind.Sequential, Size=16)]
                [NativeCppClass]
                internal struct VariantSlotILeaf
                {
                    private long _opaque;
                }
            }
        }
    }
}

/// <summary>
/// Same 24-byte outer shape as tagVARIANT, but each PropSlot nests only three levels, ending at a
/// 16-byte explicit Inner with no Leaf type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=24)]
[NativeCppClass]
internal struct tagPROPVARIANT
{
    private long _opaque;

    /// <summary>
    /// Explicit 24 bytes with a long at offset 0; like the VariantSlot types, nesting adds no bytes
    /// to the holder.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct PropSlotA
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotAExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotAInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA: 24, 24 and 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotB
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotBExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotBInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotC
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotCExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotCInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotD
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotDExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotDInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotE
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotEExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotEInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct PropSlotF
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotFExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotFInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotG
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotGExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotGInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotH
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotHExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotHInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }

    /// <summary>
    /// Same three-level shape as PropSlotA.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct PropSlotI
    {
        [FieldOffset(0)]
        private long _opaque;

        [StructLayout(LayoutKind.Sequential, Size=24)]
        [NativeCppClass]
        internal struct PropSlotIExt
        {
            private long _opaque;

            [StructLayout(LayoutKind.Explicit, Size=16)]
            [NativeCppClass]
            internal struct PropSlotIInner
            {
                [FieldOffset(0)]
                private long _opaque;
            }
        }
    }
}

/// <summary>
/// 16 bytes at 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct tagWindowInfo
{
    private long _opaque;
}

/// <summary>
/// 48 bytes at 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=48)]
[NativeCppClass]
internal struct tagMSG
{
    private long _opaque;
}

/// <summary>
/// 16 bytes at 4-byte alignment from its int field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct tagRECT
{
    private int _opaque;
}

/// <summary>
/// 56 bytes at 4-byte alignment; 56 is also a multiple of 8, but the int field keeps alignment at
/// 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=56)]
[NativeCppClass]
[UnsafeValueType]
internal struct tagTEXTMETRICA
{
    private int _opaque;
}

/// <summary>
/// FileStat and _stat64i32 share a 48-byte size and 8-byte alignment, but nothing here makes one
/// convertible to the other.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=48)]
[NativeCppClass]
[UnsafeValueType]
internal struct FileStat
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=48)]
[NativeCppClass]
[UnsafeValueType]
internal struct _stat64i32
{
    private long _opaque;
}

/// <summary>
/// 16 bytes at 8-byte alignment, with no members exposed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct __std_exception_data
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct __std_type_info_data
{
    private long _opaque;
}

/// <summary>
/// 8 bytes at 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct _iobuf
{
    private long _opaque;
}

/// <summary>
/// 8 bytes at 4-byte alignment, since the field is an int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct _ldiv_t
{
    private int _opaque;
}

/// <summary>
/// Twice _ldiv_t's 8 bytes, and the long field raises alignment to 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _lldiv_t
{
    private long _opaque;
}

/// <summary>
/// 152 bytes, a multiple of 8, so the long field adds no rounding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=152)]
[NativeCppClass]
internal struct lconv
{
    private long _opaque;
}

/// <summary>
/// _timespec64 and timespec share a 16-byte, 8-aligned shape but stay separate types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _timespec64
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct timespec
{
    private long _opaque;
}

/// <summary>
/// 16 bytes at 4-byte alignment, marked UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[UnsafeValueType]
internal struct tagMG_BOX
{
    private int _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct tagLEN_STR
{
    private long _opaque;
}

/// <summary>
/// 72 bytes at 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=72)]
[NativeCppClass]
internal struct tagDATA_CTRL_DATA
{
    private long _opaque;
}

/// <summary>
/// 32 bytes at 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=32)]
[NativeCppClass]
internal struct tagMG_COOKIE
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=24)]
[NativeCppClass]
internal struct tagWCN_COM_PARARMS
{
    private long _opaque;
}

/// <summary>
/// 64 bytes at 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=64)]
[NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V1
{
    private long _opaque;
}

/// <summary>
/// 8 bytes larger than _TP_CALLBACK_ENVIRON_V1; any copy sized by the V1 struct would drop these
/// last 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=72)]
[NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V3
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct __crt_locale_data_public
{
    private long _opaque;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
internal struct __crt_locale_pointers
{
    private long _opaque;
}

/// <summary>
/// The native bridge object behind CoreExecutorGateway: 8 bytes, as ReleaseBridge frees it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
[NativeCppClass]
internal struct CoreExecutorBridge
{
    /// <summary>
    /// Sets 8-byte alignment; the struct has no other member.
    /// </summary>
    private long _opaque;
}

/// <summary>
/// The level of a line written to the engine log.
/// </summary>
internal enum MESSAGE_TYPE
{
    /// <summary>
    /// No values are given, so the members are 0, 1 and 2 in declared order; inserting a member
    /// shifts the numbers of those after it, which matters wherever these values cross to native
    /// code.
    /// </summary>
    MESSAGE_TYPE_ERROR,
    MESSAGE_TYPE_WARNING,
    MESSAGE_TYPE_DEBRIEF
}
