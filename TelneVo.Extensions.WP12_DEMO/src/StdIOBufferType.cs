// Kinds of entry in a StdIOBuffer: stdin, stdout and stderr, combinable to select or clear
// several kinds at once.
using System;

namespace TelneVo.Library {
	[Flags]
	public enum StdIOBufferType {
		None = 0,
		In = 1,
		Out = 2,
		Err = 4,
		OutAndErr = Out | Err,
		All = In | Out | Err
	}
}
