using System;
using System.Collections.Generic;

namespace Helpers
{
    public static class ArgsWrangler
    {
        // Joins a program's arguments, each already quoted where needed, with single spaces.
        public static string FormatArgs(List<string> args)
        {
            return String.Join(" ", args.ToArray());
        }
    }
}
