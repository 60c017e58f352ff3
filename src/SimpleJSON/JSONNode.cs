/*
 * JSON output modes and node kinds; kinds number from 1, with Custom at 255.
 */
using System;

namespace SimpleJSON
{
    public enum JSONTextMode
    {
        Compact,
        Indent
    }

    public enum JSONNodeType
    {
        Array   = 1,
        Object,
        String,
        Number,
        NullValue,
        Boolean,
        None,
        Custom  = 0xFF
    }
}
