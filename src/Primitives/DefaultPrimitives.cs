/*
 * Keeps a shared default render primitive and sound primitive, each created once, plus a writable
 * counter.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Linq;
using Microsoft.FSharp.NativeInterop;
using Microsoft.FSharp.Quotations;
using static AlroLia;

namespace Primitives
{
    internal static class DefaultPrimitives
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly RenderPrimitive DefaultRenderPrimitive;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly SoundPrimitive DefaultSoundPrimitive;
        /// <summary>
        /// Not readonly; it starts at zero and nothing in this class changes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int PrimitiveCounter;
        /// <summary>
        /// Runs once, before the class is first used, so both defaults are set by then.
        /// </summary>
        static DefaultPrimitives()
        {
            // Both defaults take -1 as their first argument, and the render one sets its other
            // eight to zero.
            DefaultRenderPrimitive = new RenderPrimitive(-1, 0, 0, 0, 0, 0, 0, 0, 0);
            DefaultSoundPrimitive = new SoundPrimitive(-1);
        }
    }
}
