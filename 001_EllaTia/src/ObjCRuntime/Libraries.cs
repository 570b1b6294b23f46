/*
 * Opens the running program itself, so symbols linked into it can be looked up.
 */
using System;
using System.Runtime.CompilerServices;

namespace ObjCRuntime {
	[CompilerGenerated]
	static partial class Libraries {
		static public class __Internal {
			static public readonly IntPtr Handle = Dlfcn.dlopen (null, 0);
		}
	}
}
