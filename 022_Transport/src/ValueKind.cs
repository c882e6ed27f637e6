/// <summary>
/// Kind of a register value. The framed protocol (FrameCodec), the RTU form (ProtocolCodec) and
/// NTXPort2020CS name the same three kinds in their own way; the names of one kind share a value.
/// </summary>
public enum ValueKind
{
    IDX_INT = 0,
    IDX_UINT = 1,
    IDX_Float = 2,
    Int32 = IDX_INT,
    UInt32 = IDX_UINT,
    Float = IDX_Float,
    FD_INDEX_TYPE = IDX_INT,
    FD5PT_INDEX_TYPE = IDX_UINT,
    FD_REAL_TYPE = IDX_Float
}
