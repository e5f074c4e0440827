/*
 * An empty static method and an empty constructor, both marked NoInlining so each call stays a
 * real call.
 */
using System.Runtime.CompilerServices;

namespace Probes
{
	internal class JitProbe
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Touch()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JitProbe()
		{
		}
    }
}
