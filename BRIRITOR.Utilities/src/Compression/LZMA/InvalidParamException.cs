/*
 * Exception type that always carries the fixed message "Invalid Parameter".
 */
using System;

namespace BRIRITOR.Utilities.Compression.LZMA
{
    class InvalidParamException : ApplicationException
    {
		public InvalidParamException()
            : base ("Invalid Parameter")
        {
        }
    }
}
